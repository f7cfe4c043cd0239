/*
 * Answer of GrantAccess with a success flag and a message. Both are DataMember properties, set
 * through the constructor and serialized under the DataContract.
 */
using System.Runtime.Serialization;

namespace Quarimex.Pos.Contracts.Data
{
    [DataContract]
    public class GrantAccessResult
    {
        public GrantAccessResult(bool success, string message)
        {
            Success = success;
            Message = message;
        }

        [DataMember]
        public bool Success { get; set; }
        [DataMember]
        public string Message { get; set; }
    }
}

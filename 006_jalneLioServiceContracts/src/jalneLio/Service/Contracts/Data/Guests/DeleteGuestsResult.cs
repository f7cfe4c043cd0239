/*
 * Result of a guest deletion holding either a count or an error text, each set by its own
 * constructor.
 */
using System.Runtime.Serialization;
using JetBrains.Annotations;
using ProtoBuf;

namespace jalneLio.Service.Contracts.Data.Guests {
    [DataContract]
    [ProtoContract]
    public class DeleteGuestsResult {
        public DeleteGuestsResult() {
        }

        public DeleteGuestsResult(int count) {
            Count = count;
        }

        /// <summary>
        /// Sets only Exception, so Count stays 0; a zero Count alone does not tell a failure from
        /// nothing deleted.
        /// </summary>
        public DeleteGuestsResult([NotNull] string exception) {
            Exception = exception;
        }

        [DataMember]
        [ProtoMember(1)]
        public int Count { get; private set; }

        [DataMember]
        [ProtoMember(2)]
        [CanBeNull]
        public string Exception { get; private set; }
    }
}

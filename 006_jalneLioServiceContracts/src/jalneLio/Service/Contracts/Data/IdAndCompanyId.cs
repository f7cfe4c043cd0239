/*
 * An id paired with a short company id, sent under the contract name "idAndCompanyId" with both
 * members required.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract(Name = "idAndCompanyId")]
    public class IdAndCompanyId
    {
        /// <summary>
        /// Protected, so outside code must use the two-value constructor while derived types can
        /// still start empty.
        /// </summary>
        protected IdAndCompanyId()
        {
        }

        public IdAndCompanyId(Guid id, short companyId)
        {
            this.Id = id;
            this.CompanyId = companyId;
        }

        [DataMember(Name = "id", IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(Name = "companyId", IsRequired = true)]
        public short CompanyId { get; set; }
    }
}

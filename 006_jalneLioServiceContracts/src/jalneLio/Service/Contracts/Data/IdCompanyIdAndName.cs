/*
 * Adds a short CompanyId to IdNameEntity. The constructor hands id and name to the base and sets
 * only CompanyId itself.
 */
using System;
using System.Runtime.Serialization;
using jalneLio.Service.Contracts.Data.UserGroup;

namespace jalneLio.Service.Contracts.Data
{
    public class IdCompanyIdAndName : IdNameEntity
    {
        protected IdCompanyIdAndName() { }

        public IdCompanyIdAndName(Guid id, short companyId, string name) : base(id, name)
        {
            this.CompanyId = companyId;
        }

        [DataMember]
        public short CompanyId { get; set; }
    }
}

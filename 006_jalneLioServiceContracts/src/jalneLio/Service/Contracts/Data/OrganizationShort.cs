/*
 * A read-only organization summary: values are fixed by the constructor and the setters are
 * private.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
    [DataContract]
    public class OrganizationShort
    {
        /// <summary>
        /// The only public way to build one. Name and AdministratorEmail are not checked, so null
        /// passes through.
        /// </summary>
        public OrganizationShort(Guid id, string name, string administratorEmail, string crmId)
        {
            this.Id = id;
            this.Name = name;
            this.AdministratorEmail = administratorEmail;
            this.CrmId = crmId;
        }

        /// <summary>
        /// The data contract serializer can still fill private setters when reading a message,
        /// without running this constructor.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; private set; }

        [DataMember(IsRequired = true)]
        public string Name { get; private set; }

        [DataMember(IsRequired = false)]
        public string AdministratorEmail { get; private set; }

        [DataMember(IsRequired = false)]
        public string CrmId { get; private set; }
    }
}

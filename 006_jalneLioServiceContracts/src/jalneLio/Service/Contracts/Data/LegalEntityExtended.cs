/*
 * Legal entity with a collection of CRM ids, which the constructor starts as an empty list.
 */
using System.Collections.Generic;

namespace jalneLio.Service.Contracts.Data
{
    public class LegalEntityExtended : LegalEntity
    {
        public LegalEntityExtended()
        {
            this.CrmIds = new List<string>();
        }

        public ICollection<string> CrmIds { get; set; }
    }
}

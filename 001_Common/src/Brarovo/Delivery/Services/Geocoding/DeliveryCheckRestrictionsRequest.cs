/*
 * A request for checking whether a delivery is allowed. It adds department, optional terminal,
 * call-center and check-disabling fields, plus an optional duration override, to the base
 * restrictions request. It also offers a filter over restriction items and extends the base hash
 * with the override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brarovo.Common.Services.DeliveryServices.Restrictions;
using Brarovo.Data;

namespace Brarovo.Delivery.Services.Geocoding
{
    public class DeliveryCheckRestrictionsRequest : DeliveryRestrictionsRequest
    {
        public bool IsCallCenter { get; set; }
        public Guid DepartmentId { get; set; }
        public Guid? DeliveryTerminalId { get; set; }
        public bool DisableCheckRestrictions { get; set; }

        public long? OverrideTerminalDeliveryDurationInMinutes { get; set; }

        /// <summary>
        /// Keeps only the items whose own Restrict returns true for this request's DepartmentId and
        /// DeliveryTerminalId. The result is evaluated lazily, each time it is enumerated.
        /// </summary>
        public IEnumerable<IDeliveryRestrictionItem> Restrict(IEnumerable<IDeliveryRestrictionItem> items)
        {
            return items.Where(i => i.Restrict(DepartmentId, DeliveryTerminalId));
        }

        /// <summary>
        /// The override is appended only when it has a value, so a request without one builds the
        /// same text as the base hash. With an override of 45, the base text is followed by "45".
        /// </summary>
        public override StringBuilder StringBuilderHash()
        {
            var builder = base.StringBuilderHash();

            if (OverrideTerminalDeliveryDurationInMinutes.HasValue)
            {
                builder.Append(OverrideTerminalDeliveryDurationInMinutes);
            }

            return builder;
        }
    }
}

/*
 * Adds to the base delivery restrictions request an optional delivery duration override in minutes
 * for each Guid key.
 */
using System;
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.Delivery.Services.Geocoding
{
    public class AssignDeliveryToTerminalRequest: DeliveryRestrictionsRequest
    {
        public IDictionary<Guid, long?> OverrideTerminalDeliveryDurationsInMinutes { get; set; }
    }
}

/*
 * Holds the stored tariff settings: a save timestamp, a minute count per product id and a penalty
 * product id per product id.
 */
using System;
using System.Collections.Generic;

namespace LormeDor.Back.Tariffic.Settings
{
    public class CoreSettings
    {
        public DateTime LastRevision { get; set; }
        public Dictionary<Guid, int> TimeRelations { get; set; }
        public Dictionary<Guid, Guid> PenaltyRelations { get; set; }
    }
}

/*
 * Implements the delivery-restrictions IResources text set by forwarding each property to the
 * same-named entry of Common.Properties.Resources. Nothing is cached: every read goes back to that
 * resource class.
 */
using Brarovo.Common.DeliveryRestrictions;

namespace Brarovo.Delivery.Services.Geocoding
{
    public class DeliveryRestrictionsResources : IResources
    {
        /// <summary>
        /// Each getter depends on a resource entry's name, so renaming an entry in
        /// Common.Properties.Resources must be mirrored here.
        /// </summary>
        public string DeliveryRegionsMapAddressWithoutBuildingGeocodingFormat => Common.Properties.Resources.DeliveryRegionsMapAddressWithoutBuildingGeocodingFormat;

        public string DeliveryRegionsMapAddressWithBuildingGeocodingFormat => Common.Properties.Resources.DeliveryRegionsMapAddressWithBuildingGeocodingFormat;

        public string MakeReplicationForGettingDeliveryRestrictions => Common.Properties.Resources.MakeReplicationForGettingDeliveryRestrictions;

        public string GeocodingError => Common.Properties.Resources.GeocodingError;

        public string AddressIsIncorrect => Common.Properties.Resources.AddressIsIncorrect;

        public string CommunicationWithServerLostAttention => Common.Properties.Resources.CommunicationWithServerLostAttention;

        public string CannotFindDeliveryTerminalByDeliveryZone => Common.Properties.Resources.CannotFindDeliveryTerminalByDeliveryZone;

        public string DeliveryExternalAssignationServiceError => Common.Properties.Resources.DeliveryExternalAssignationServiceError;

		/// <summary>
		/// Reads an entry with a different name: AddressIsNotCoveredByZone is backed by
		/// AddressIsNotCoveredByRestarauntZone.
		/// </summary>
		public string AddressIsNotCoveredByZone => Common.Properties.Resources.AddressIsNotCoveredByRestarauntZone;

		public string CannotFindSuitableDeliveryTerminal => Common.Properties.Resources.CannotFindSuitableDeliveryTerminal;

		public string DeliveryTimeIsUnacceptableToRestrictionItem => Common.Properties.Resources.DeliveryTimeIsUnacceptableToRestrictionItem;

		public string DeliveryCostCannotBeApplied => Common.Properties.Resources.DeliveryCostCannotBeApplied;

		public string DayOfTheWeekIsUnacceptable => Common.Properties.Resources.DayOfTheWeekIsUnacceptable;

		public string DeliveryTimeIsUnacceptable => Common.Properties.Resources.DeliveryTimeIsUnacceptable;

		public string SumIsLessThenMinimum => Common.Properties.Resources.SumIsLessThenMinimum;
	}
}

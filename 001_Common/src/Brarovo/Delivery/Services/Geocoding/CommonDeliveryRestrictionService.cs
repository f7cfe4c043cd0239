/*
 * A static entry point that converts local request types to the shared restriction models, calls
 * one lazily built shared restriction service, and converts the results back. The shared service
 * is created on first use, together with a log wrapper, a resource set, and clients for external
 * assignation and order geocoding that share a ten-second timeout. Call InitializeCustom before
 * any other member if a custom server-availability check is needed. Once the instance exists,
 * later calls reuse it and never rebuild it.
 */
using System;
using System.Collections.Generic;
using Brarovo.Common.DeliveryRestrictions;
using Brarovo.Common.Services.DeliveryServices.Restrictions;
using Brarovo.Data;

namespace Brarovo.Delivery.Services.Geocoding
{
    public static class CommonDeliveryRestrictionService
    {
        public static string GetAddressForGeocoding(string cityName, string streetName, string house, string building, string index, string geocodeFormat)
        {
            return GetCommonDeliveryRestrictionService().GetAddressForGeocoding(cityName, streetName, house, building, index, geocodeFormat);
        }

        public static bool IsExternalAssignationEnabled()
        {
            return GetCommonDeliveryRestrictionService().IsExternalAssignationEnabled();
        }

        public static Brarovo.Data.CheckConditionResult CheckIfDeliveryAllowed(DeliveryCheckRestrictionsRequest request)
        {
            // Converts in both directions. A null request fails inside ConvertTo with
            // ArgumentNullException before the shared service is called.
            return GetCommonDeliveryRestrictionService().CheckIfDeliveryAllowed(request.ConvertTo()).ConvertFrom();
        }

        public static DeliveryRestrictionsResponse GetAllowedRestrictions(AssignDeliveryToTerminalRequest request)
        {
            // The conversion copies the base restriction fields into the model request. An order
            // item collection that is null throws ArgumentNullException here.
            var convertedRequest = request.ConvertTo();
            return GetCommonDeliveryRestrictionService().GetAllowedRestrictions(convertedRequest).ConvertFrom();
        }

        public static bool HousesRangeIncludes(Brarovo.Data.HousesRangeType type, IEnumerable<string> specificNumbers, bool isUnlimitedRange, int startingNumber, int maxNumber, string houseNumber)
        {
            // type.ConvertTo() throws on null and on any value other than ALL, EVEN, ODD or
            // SPECIFIC_NUMBERS, so the range check is never reached for those.
            return GetCommonDeliveryRestrictionService().HousesRangeIncludes(type.ConvertTo(), specificNumbers, isUnlimitedRange, startingNumber, maxNumber, houseNumber);
        }

        /// <summary>
        /// Null until the first call to EnsureInstanceCreated, and then kept for the life of the
        /// process.
        /// </summary>
        private static Brarovo.Common.DeliveryRestrictions.CommonDeliveryRestrictionService commonDeliveryRestrictionService = null;
        /// <summary>
        /// Passed to both the external assignation client and the geocode client in CreateInstance.
        /// </summary>
        public static readonly TimeSpan GeocodingTimeout = TimeSpan.FromSeconds(10);
        private static readonly log4net.ILog Log = Brarovo.Framework.Common.LogFactory.Instance.GetLogger(typeof(CommonDeliveryRestrictionService));

        /// <summary>
        /// This only takes effect while no instance exists. If any other member ran first, the
        /// instance was built with the default check that always returns true, and the delegate
        /// given here is ignored.
        /// </summary>
        public static void InitializeCustom(Func<bool> isServerAvailable)
        {
            EnsureInstanceCreated(isServerAvailable);
        }

        /// <summary>
        /// The resources and log wrapper are created once and shared by the assignation client, the
        /// geocode client and the service itself. Each client also gets the same availability
        /// delegate.
        /// </summary>
        private static Brarovo.Common.DeliveryRestrictions.CommonDeliveryRestrictionService CreateInstance(Func<bool> isServerAvailable)
        {
            var resources = new DeliveryRestrictionsResources();
            var log = new DeliveryRestrictionsLog(Log);
            var deliveryRestrictionsExternalAssignationService =
                new DeliveryRestrictionsExternalAssignationService(ServiceClientFactory.DeliveryExternalAssignationService, GeocodingTimeout, log, resources, isServerAvailable);
            var deliveryRestrictionsOrderGeocodeService =
                new DeliveryRestrictionsOrderGeocodeService(ServiceClientFactory.DeliveryOrderGeocodeService,
                    GeocodingTimeout, log, isServerAvailable);
            return new Brarovo.Common.DeliveryRestrictions.CommonDeliveryRestrictionService(
                log, deliveryRestrictionsExternalAssignationService, deliveryRestrictionsOrderGeocodeService, resources);
        }

        private static void EnsureInstanceCreated(Func<bool> isServerAvailable = null)
        {
            if (commonDeliveryRestrictionService != null)
            {
                return;
            }
            // A missing delegate is replaced with one that always returns true, so the clients
            // treat the server as always available.
            commonDeliveryRestrictionService = CreateInstance(isServerAvailable ?? (() => true));
        }

        private static Brarovo.Common.DeliveryRestrictions.CommonDeliveryRestrictionService GetCommonDeliveryRestrictionService()
        {
            // Called with no argument, so lazy creation from here always uses the default
            // availability check.
            EnsureInstanceCreated();
            return commonDeliveryRestrictionService;
        }
    }
}

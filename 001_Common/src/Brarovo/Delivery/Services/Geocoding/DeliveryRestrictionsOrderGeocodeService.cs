/*
 * Wraps the data-layer delivery-zone lookup as the delivery-restrictions
 * IDeliveryOrderGeocodeService and waits synchronously within a fixed timeout. FindDeliveryZones
 * first checks the availability delegate. It then copies the optional point into the data model,
 * waits for the service and converts the reply. An unavailable server and a
 * BrarovoServiceConnectionException both surface as ServiceConnectionException. Other service
 * failures are logged and yield a DeliveryGeocodeResponse constructed with true.
 */
using System;
using Brarovo.Data;
using Brarovo.Common.DeliveryRestrictions;
using Brarovo.Common.DeliveryRestrictions.Models;
using Brarovo.Common.DeliveryRestrictions.Models.Exceptions;
using Brarovo.Common.DeliveryRestrictions.Models.Geocode;
using IDeliveryOrderGeocodeService = Brarovo.Common.DeliveryRestrictions.IDeliveryOrderGeocodeService;
using ILog = Brarovo.Common.DeliveryRestrictions.ILog;
using DeliveryZonePoint = Brarovo.Common.DeliveryRestrictions.Models.DeliveryZonePoint;
using DeliveryRestrictions = Brarovo.Common.DeliveryRestrictions.Models.DeliveryRestrictions;
using DeliveryGeocodeResponse = Brarovo.Common.DeliveryRestrictions.Models.Geocode.DeliveryGeocodeResponse;

namespace Brarovo.Delivery.Services.Geocoding
{
    /// <summary>
    /// Обертка для сервиса геолокации, предоставляющая внешнему коду более удобный интерфейс для выполнения проверок ограничений
    /// </summary>
    public sealed class DeliveryRestrictionsOrderGeocodeService : IDeliveryOrderGeocodeService
    {
        private readonly Data.IDeliveryOrderGeocodeService service;
        private readonly TimeSpan geocodingTimeout;
        private readonly ILog log;
        private readonly Func<bool> isServerAvailable;

		public DeliveryRestrictionsOrderGeocodeService(
            Data.IDeliveryOrderGeocodeService service,
            TimeSpan geocodingTimeout,
			ILog log,
			Func<bool> isServerAvailable)
        {
			this.service = service ?? throw new ArgumentNullException(nameof(service));
            this.geocodingTimeout = geocodingTimeout;
			this.log = log ?? throw new ArgumentNullException(nameof(log));
			this.isServerAvailable = isServerAvailable ?? throw new ArgumentNullException(nameof(isServerAvailable));
		}

        #region IDeliveryOrderGeocodeService

        public DeliveryGeocodeResponse FindDeliveryZones(string deliveryAddress, DeliveryZonePoint deliveryAddressPoint, DeliveryRestrictions restrictions)
        {
            if (!isServerAvailable())
            {
                // An unavailable server is raised as an exception, matching the connection-failure
                // path, instead of producing a response.
                throw new ServiceConnectionException("Server is not available");
            }
            try
            {
                // A null point is passed on as null; otherwise its X and Y are copied into a new
                // data-layer point.
                return DeliveryRestrictionsConverter.ConvertTo(service.FindDeliveryZones(deliveryAddress,
						deliveryAddressPoint != null
							? new Data.DeliveryZonePoint(deliveryAddressPoint.X, deliveryAddressPoint.Y)
							: null)
					.CallSync(geocodingTimeout));
            }
            catch (BrarovoServiceConnectionException ex)
            {
                // Keeps the original error as the inner exception, so callers see one exception
                // type for every connectivity problem.
                throw new ServiceConnectionException("Couldn't connect to server", ex);
			}
            catch (BrarovoServiceException ex)
            {
                // Logs any other service error in full and swallows it, so the caller receives a
                // response rather than an exception.
                log.Error(ex.ToString());
                return new DeliveryGeocodeResponse(true);
            }
        }

		#endregion
	}
}

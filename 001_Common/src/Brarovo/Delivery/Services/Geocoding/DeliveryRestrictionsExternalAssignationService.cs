/*
 * Adapts the data-layer external assignation service to the delivery-restrictions interface by
 * making each remote call synchronous. Neither public method lets a BrarovoServiceException
 * escape. Both methods first ask the injected availability delegate. When it returns false, they
 * give a negative result without calling the service. IsEnabled answers false on failure.
 * AssignDeliveryToTerminal converts the request, calls the service and converts the reply back; on
 * failure it substitutes an unsuccessful response carrying the localized assignation error text.
 */
using System;
using Brarovo.Data;
using Brarovo.Common.DeliveryRestrictions;
using Brarovo.Common.DeliveryRestrictions.Models.DeliveryExternalAssignation;
using Brarovo.Common.Properties;
using DataDeliveryZoneAddressBinding = Brarovo.Data.DeliveryZoneAddressBinding;
using DataDeliveryZonePoint = Brarovo.Data.DeliveryZonePoint;
using ILog = Brarovo.Common.DeliveryRestrictions.ILog;
using IDeliveryExternalAssignationService = Brarovo.Common.DeliveryRestrictions.IDeliveryExternalAssignationService;

namespace Brarovo.Delivery.Services.Geocoding
{
	public class DeliveryRestrictionsExternalAssignationService : IDeliveryExternalAssignationService
	{
		private readonly Data.IDeliveryExternalAssignationService service;
		/// <summary>
		/// Passed only to the IsEnabled call; the assignation call waits through CallSync without
		/// an explicit timeout.
		/// </summary>
		private readonly TimeSpan geocodingTimeout;
		private readonly ILog log;
		private readonly IResources resources;
		/// <summary>
		/// Consulted before each remote call, so no request is attempted while it reports false.
		/// </summary>
		private readonly Func<bool> isServerAvailable;

		public DeliveryRestrictionsExternalAssignationService(Data.IDeliveryExternalAssignationService service,
			TimeSpan geocodingTimeout,
			ILog log,
			IResources resources,
			Func<bool> isServerAvailable)
		{
			this.service = service ?? throw new ArgumentNullException(nameof(service));
			this.geocodingTimeout = geocodingTimeout;
			this.log = log ?? throw new ArgumentNullException(nameof(log));
			this.resources = resources ?? throw new ArgumentNullException(nameof(resources));
			this.isServerAvailable = isServerAvailable ?? throw new ArgumentNullException(nameof(isServerAvailable));
		}

		public bool IsEnabled()
		{
			if (!isServerAvailable())
			{
				log.Debug("Skip checking whether delivery assignation service is enable: server is not available.");
				return false;
			}

			try
			{
				return service.IsEnabled().CallSync(geocodingTimeout);
			}
			catch (BrarovoServiceException ex)
			{
				log.Error("Couldn't get whether delivery assignation service is available.", ex);
				return false;
			}
		}

		public AssignationResponse AssignDeliveryToTerminal(AssignationRequest request)
		{
			// Shared by the unavailable-server path and the exception path, so both give the same
			// unsuccessful response with the localized error text.
			AssignationResponse CreateFallbackResponse()
			{
				return new AssignationResponse(false, resources.DeliveryExternalAssignationServiceError);
			}

			if (!isServerAvailable())
			{
				return CreateFallbackResponse();
			}

			try
			{
				// Converts the request to the data-layer model, waits for the service reply, then
				// converts that reply back to the restrictions model.
				return DeliveryRestrictionsConverter.ConvertTo(service.AssignDeliveryToTerminal(DeliveryRestrictionsConverter.ConvertFrom(request)).CallSync());
			}
			catch (BrarovoServiceException)
			{
				return CreateFallbackResponse();
			}
		}
	}
}

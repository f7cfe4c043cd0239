/*
 * Builds single-line diagnostic text through extension methods for restriction-check requests,
 * check results and their nested models. Each Full variant starts with its Short variant and then
 * appends the heavier fields. Composite formatters turn collections into per-item ToLogString
 * output joined by AsText. Most nested objects are read through ?., so a missing part prints as
 * empty text. OrderItems, zone Coordinates and order-item Modifiers are enumerated directly and
 * must be non-null.
 */
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;
using DataDeliveryZoneAddressBinding = Brarovo.Data.DeliveryZoneAddressBinding;
using DataDeliveryZonePoint = Brarovo.Data.DeliveryZonePoint;
using IDeliveryZone = Brarovo.Data.IDeliveryZone;
using IDeliveryZoneAddressBinding = Brarovo.Data.IDeliveryZoneAddressBinding;
using IDeliveryZonePoint = Brarovo.Data.IDeliveryZonePoint;

namespace Brarovo.Delivery.Services.Geocoding
{
	public static class DeliveryRestrictionsLoggingHelper
	{
		/// <summary>
		/// Holds the light fields: terminal, override flags, date, sums, order type and
		/// coordinates. Address, items and restrictions are left to ToFullLogString.
		/// </summary>
		public static string ToShortLogString(this DeliveryCheckRestrictionsRequest request)
		{
			return 
				$"{nameof(request.DeliveryTerminalId)}: {request.DeliveryTerminalId}, " +
				$"{nameof(request.DisableCheckRestrictions)}: {request.DisableCheckRestrictions}, " +
				$"{nameof(request.OverrideTerminalDeliveryDurationInMinutes)}: {request.OverrideTerminalDeliveryDurationInMinutes}, " +
				$"{nameof(request.IsCourierDelivery)}: {request.IsCourierDelivery}, " +
				$"{nameof(request.DeliveryDate)}: {request.DeliveryDate}, " +
				$"{nameof(request.DeliverySum)}: {request.DeliverySum}, " +
				$"{nameof(request.OrderTypeId)}: {request.OrderTypeId}, " +
				$"{nameof(request.DiscountSum)}: {request.DiscountSum}, " +
				$"{nameof(request.SelfServiceDeliveryDuration)}: {request.SelfServiceDeliveryDuration}, " +
				$"OrderLocation: {request.OrderLocation?.ToLogString()}";
		}

		/// <summary>
		/// Starts with the short form so both log levels share the same leading layout. OrderItems
		/// is projected without a null guard, so it must be set.
		/// </summary>
		public static string ToFullLogString(this DeliveryCheckRestrictionsRequest request)
		{
			return 
				$"{request.ToShortLogString()}, " +
				$"{nameof(request.IsCallCenter)}: {request.IsCallCenter}, " +
				$"{nameof(request.DepartmentId)}: {request.DepartmentId}, " +
				$"{nameof(request.IsReplicationConfigured)}: {request.IsReplicationConfigured}, " +
				$"DeliveryAddress: {request.DeliveryAddress?.ToLogString()}, " +
				$"OrderItems: {request.OrderItems.Select(item => item.ToLogString()).AsText()}, " +
				$"DeliveryRestrictions: {request.DeliveryRestrictions?.ToLogString()}";
		}

		/// <summary>
		/// Uses the same layering for results: the short part first, then the terminal id, the
		/// default duration and the full allowed-item dump.
		/// </summary>
		public static string ToFullLogString(this CheckConditionResult result)
		{
			return 
				$"{result.ToShortLogString()}, " +
				$"{nameof(result.DeliveryTerminalId)}: {result.DeliveryTerminalId}, " +
				$"{nameof(result.DefaultTerminalDeliveryDurationInMinutes)}: {result.DefaultTerminalDeliveryDurationInMinutes}, " +
				$"AllowedItem: {result.AllowedItem?.ToLogString()}";
		}

		/// <summary>
		/// Prints only the Zone text of AllowedItem, with line feeds replaced by spaces to keep the
		/// entry on one log line; a zone "A\nB" logs as "A B". A null AllowedItem or Zone prints as
		/// empty.
		/// </summary>
		public static string ToShortLogString(this CheckConditionResult result)
		{
			return
				$"{nameof(result.Allow)}: {result.Allow}, " +
				$"Error: {result.Error}" +
				$", Attention: {result.Attention}" +
				$", AllowedItem: {result.AllowedItem?.Zone?.Replace('\n', ' ')}" +
				$", {nameof(result.DeliveryDurationInMinutes)}: {result.DeliveryDurationInMinutes}, " +
				$"Location: {result.Location?.ToLogString()}" +
				$", DeliveryRestrictionsRequestHash: {result.DeliveryRestrictionsRequestHash}, " +
				$"{nameof(result.AddressExternalId)}: {result.AddressExternalId}";
		}

		#region Restrictions

		/// <summary>
		/// Dumps every restriction setting, then each zone through the zone overload. The id lists
		/// and DeliveryZones print as empty when null.
		/// </summary>
		public static string ToLogString(this IDeliveryRestrictions restrictions)
		{
			return 
				$"{nameof(restrictions.DefaultDeliveryDurationInMinutes)}: {restrictions.DefaultDeliveryDurationInMinutes}, " +
				$"{nameof(restrictions.UseSameDeliveryDuration)}: {restrictions.UseSameDeliveryDuration}, " +
				$"{nameof(restrictions.RejectOnGeocodingError)}: {restrictions.RejectOnGeocodingError}, " +
				$"{nameof(restrictions.UseSameMinSum)}: {restrictions.UseSameMinSum}, " +
				$"{nameof(restrictions.DefaultMinSum)}: {restrictions.DefaultMinSum}, " +
				$"{nameof(restrictions.DefaultFrom)}: {restrictions.DefaultFrom}, " +
				$"{nameof(restrictions.UseSameWorkTimeInterval)}: {restrictions.UseSameWorkTimeInterval}, " +
				$"{nameof(restrictions.DefaultTo)}: {restrictions.DefaultTo}, " +
				$"{nameof(restrictions.UseSameRestrictionsOnAllWeek)}: {restrictions.UseSameRestrictionsOnAllWeek}, " +
				$"{nameof(restrictions.AddDeliveryServiceCost)}: {restrictions.AddDeliveryServiceCost}, " +
				$"{nameof(restrictions.UseSameDeliveryServiceProduct)}: {restrictions.UseSameDeliveryServiceProduct}, " +
				$"{nameof(restrictions.DefaultDeliveryServiceProductId)}: {restrictions.DefaultDeliveryServiceProductId}, " +
				$"{nameof(restrictions.UseExternalAssignationService)}: {restrictions.UseExternalAssignationService}, " +
				$"DeliveryCostProductIds: {restrictions.DeliveryCostProductIds?.AsText()}, " +
				$"OrderTypesToAddDeliveryServiceCost: {restrictions.OrderTypesToAddDeliveryServiceCost?.AsText()}, " +
				$"{nameof(restrictions.TrustLastCheck)}: {restrictions.TrustLastCheck}, " +
				$"{nameof(restrictions.RequireExactAddressForGeocoding)}: {restrictions.RequireExactAddressForGeocoding}, " +
				$"ZonesMode: {restrictions.ZonesMode._Value}, " +
				$"{nameof(restrictions.DeliveryGeocodeServiceType)}: {restrictions.DeliveryGeocodeServiceType}, " +
				$"DeliveryZones: {restrictions.DeliveryZones?.Select(zone => zone.ToLogString()).AsText()}";
		}

		/// <summary>
		/// Prints Zone as its raw value, so unlike the short result form, any line feeds in it are
		/// kept.
		/// </summary>
		public static string ToLogString(this IDeliveryRestrictionItem item)
		{
			return $"{nameof(item.MinSum)}: {item.MinSum}, " +
					$"{nameof(item.DeliveryTerminalId)}: {item.DeliveryTerminalId}, " +
					$"{nameof(item.DepartmentId)}: {item.DepartmentId}, " +
					$"Zone: {item.Zone}, " +
					$"{nameof(item.WeekMap)}: {item.WeekMap}, " +
					$"{nameof(item.From)}: {item.From}, " +
					$"{nameof(item.To)}: {item.To}, " +
					$"{nameof(item.Priority)}: {item.Priority}, " +
					$"{nameof(item.DeliveryDurationInMinutes)}: {item.DeliveryDurationInMinutes}, " +
					$"{nameof(item.DeliveryServiceProductId)}: {item.DeliveryServiceProductId}";
		}

		/// <summary>
		/// Lists the address parts in a fixed order: geocode, city, street name and id, house,
		/// building, index.
		/// </summary>
		public static string ToLogString(this RestrictionsAddress address)
		{
			return
				$"Geocode: {address.Geocode}, " +
				$"City: {address.City}, " +
				$"StreetName: {address.StreetName}, " +
				$"{nameof(address.StreetId)}: {address.StreetId}, " +
				$"House: {address.House}, " +
				$"Building: {address.Building}, " +
				$"Index: {address.Index}";
		}

		/// <summary>
		/// Formats each modifier with the modifier overload and joins them with AsText; Modifiers
		/// must be non-null.
		/// </summary>
		public static string ToLogString(this RestrictionsOrderItem orderItem)
		{
			return
				$"{nameof(orderItem.Id)}: {orderItem.Id}, " +
				$"Product: {orderItem.Product}, " +
				$"{nameof(orderItem.Amount)}: {orderItem.Amount}, " +
				$"Modifiers: {orderItem.Modifiers.Select(modifier => modifier.ToLogString()).AsText()}";
		}

		/// <summary>
		/// Prints only latitude and longitude; the request formatters reach it through
		/// OrderLocation.
		/// </summary>
		public static string ToLogString(this Common.Services.DeliveryServices.Restrictions.OrderLocation location)
		{
			return
				$"{nameof(location.Latitude)}: {location.Latitude}, " +
				$"{nameof(location.Longitude)}: {location.Longitude}";
		}

		/// <summary>
		/// A null Addresses prints as empty, but Coordinates is enumerated directly and must be
		/// non-null.
		/// </summary>
		public static string ToLogString(this IDeliveryZone zone)
		{
			return
				$"Name: {zone.Name}, " +
				$"Addresses: {zone.Addresses?.Select(address => address.ToLogString()).AsText()}, " +
				$"Coordinates: {zone.Coordinates.Select(coordinate => coordinate.ToLogString()).AsText()}, " +
				$"{nameof(zone.IsDeleted)}: {zone.IsDeleted}";
		}

		public static string ToLogString(this IDeliveryZonePoint point)
		{
			return $"{nameof(point.X)}: {point.X}, {nameof(point.Y)}: {point.Y}";
		}

		/// <summary>
		/// Houses is interpolated directly, so its text comes from its own ToString rather than
		/// from the IHousesRange overload below.
		/// </summary>
		public static string ToLogString(this IDeliveryZoneAddressBinding addressBinding)
		{
			return $"{nameof(addressBinding.StreetId)}: {addressBinding.StreetId}, Index: {addressBinding.Index}, " +
				   $"{nameof(addressBinding.Houses)}: {addressBinding.Houses}";
		}

		/// <summary>
		/// Prints the type, start, maximum and unlimited flag, with SpecificNumbers written at both
		/// the second and the last position.
		/// </summary>
		public static string ToLogString(this IHousesRange houseRange)
		{
			return $"{nameof(houseRange.Type)}: {houseRange.Type}, " +
				   $"{nameof(houseRange.SpecificNumbers)}: {houseRange.SpecificNumbers}, " +
				   $"{nameof(houseRange.StartingNumber)}: {houseRange.StartingNumber}, " +
				   $"{nameof(houseRange.MaxNumber)}: {houseRange.MaxNumber}, " +
				   $"{nameof(houseRange.IsUnlimitedRange)}: {houseRange.IsUnlimitedRange}, " +
				   $"{nameof(houseRange.SpecificNumbers)}: {houseRange.SpecificNumbers}";
		}

		/// <summary>
		/// Mirrors the order-item form but has no nested list.
		/// </summary>
		public static string ToLogString(this RestrictionsOrderItemModifier modifier)
		{
			return
				$"{nameof(modifier.Id)}: {modifier.Id}, " +
				$"Product: {modifier.Product}, " +
				$"{nameof(modifier.Amount)}: {modifier.Amount}";
		}
		
		#endregion
	}
}

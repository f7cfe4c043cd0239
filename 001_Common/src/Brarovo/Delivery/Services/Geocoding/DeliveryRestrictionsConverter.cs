/*
 * Extension methods that map this layer's delivery restriction types to the
 * Common.DeliveryRestrictions.Models types (ConvertTo) and map model types back (ConvertFrom).
 * Nested data is converted by calling the matching overload. A request converts its address, order
 * items, restrictions and location. Restrictions convert their items, zones, geocode service type
 * and zones mode. Zones convert their points and address bindings, and bindings convert their
 * house ranges. Every overload throws ArgumentNullException on a null argument. Optional members
 * are skipped with ?. at the call site, while collections called without ?. make the conversion
 * throw when they are null. The type and mode mappings throw InvalidEnumArgumentException for
 * values they do not list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Brarovo.Common.DeliveryRestrictions.Models;
using Brarovo.Common.Services.DeliveryServices.Restrictions;
using Brarovo.Data;
using Brarovo.Framework.Common;
using CheckConditionResult = Brarovo.Data.CheckConditionResult;
using DeliveryGeocodeServiceType = Brarovo.Common.DeliveryRestrictions.Models.DeliveryGeocodeServiceType;
using DeliveryRestrictionItem = Brarovo.Common.DeliveryRestrictions.Models.DeliveryRestrictionItem;
using DeliveryRestrictionsMode = Brarovo.Common.DeliveryRestrictions.Models.DeliveryRestrictionsMode;
using HousesRangeType = Brarovo.Common.DeliveryRestrictions.Models.HousesRangeType;
using OrderLocation = Brarovo.Common.Services.DeliveryServices.Restrictions.OrderLocation;

namespace Brarovo.Delivery.Services.Geocoding
{
    public static class DeliveryRestrictionsConverter
    {
        public static HousesRangeType ConvertTo(this Brarovo.Data.HousesRangeType type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            // The type is compared with == against each static value of the data type in turn, and
            // the model value of the same name is returned.
            if (type == Brarovo.Data.HousesRangeType.ALL)
            {
                return HousesRangeType.ALL;
            }

            if (type == Brarovo.Data.HousesRangeType.EVEN)
            {
                return HousesRangeType.EVEN;
            }

            if (type == Brarovo.Data.HousesRangeType.ODD)
            {
                return HousesRangeType.ODD;
            }

            if (type == Brarovo.Data.HousesRangeType.SPECIFIC_NUMBERS)
            {
                return HousesRangeType.SPECIFIC_NUMBERS;
            }

            // This overload reports the unmatched value's Id. The other two mappings put the
            // value's text into the message instead.
            throw new InvalidEnumArgumentException(nameof(type), type.Id, typeof(Brarovo.Data.HousesRangeType));
        }

        public static DeliveryGeocodeServiceType ConvertTo(this Brarovo.Data.DeliveryGeocodeServiceType type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            if (type == Brarovo.Data.DeliveryGeocodeServiceType.YANDEX)
            {
                return DeliveryGeocodeServiceType.YANDEX;
            }

            if (type == Brarovo.Data.DeliveryGeocodeServiceType.GOOGLE)
            {
                return DeliveryGeocodeServiceType.GOOGLE;
            }

            if (type == Brarovo.Data.DeliveryGeocodeServiceType.OPENSTREETMAP)
            {
                return DeliveryGeocodeServiceType.OPENSTREETMAP;
            }

            if (type == Brarovo.Data.DeliveryGeocodeServiceType.TWOGIS)
            {
                return DeliveryGeocodeServiceType.TWOGIS;
            }

            // Any geocode service value other than the four listed ends up here, including one
            // added later to the data type but not mapped above.
            throw new InvalidEnumArgumentException(
                $"unknown {nameof(Brarovo.Data.DeliveryGeocodeServiceType)} value ={type}");
        }

        public static DeliveryRestrictionsMode ConvertTo(this Brarovo.Data.DeliveryRestrictionsMode mode)
        {
            if (mode == null)
            {
                throw new ArgumentNullException(nameof(mode));
            }

            if (mode == Brarovo.Data.DeliveryRestrictionsMode.DO_NOT_USE)
            {
                return DeliveryRestrictionsMode.DO_NOT_USE;
            }

            if (mode == Brarovo.Data.DeliveryRestrictionsMode.MANUALLY_DEFINED)
            {
                return DeliveryRestrictionsMode.MANUALLY_DEFINED;
            }

            if (mode == Brarovo.Data.DeliveryRestrictionsMode.MAP_POLYGONS)
            {
                return DeliveryRestrictionsMode.MAP_POLYGONS;
            }

            throw new InvalidEnumArgumentException(
                $"unknown {nameof(Brarovo.Data.DeliveryRestrictionsMode)} value ={mode}");
        }


        public static Common.DeliveryRestrictions.Models.AssignDeliveryToTerminalRequest ConvertTo(
            this Delivery.Services.Geocoding.AssignDeliveryToTerminalRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // The arguments are positional and must stay in the model constructor's order.
            // Address, restrictions and location may be null and stay null. OrderItems has no ?.,
            // so a null collection throws ArgumentNullException from the order-item overload.
            return new Common.DeliveryRestrictions.Models.AssignDeliveryToTerminalRequest(
                request.IsCourierDelivery,
                request.DeliveryAddress?.ConvertTo(),
                request.DeliveryDate,
                request.OrderItems.ConvertTo(),
                request.DeliverySum,
                request.DiscountSum,
                request.DeliveryRestrictions?.ConvertTo(),
                request.SelfServiceDeliveryDuration,
                request.OrderLocation?.ConvertTo(),
                request.IsReplicationConfigured);
        }


        public static Common.DeliveryRestrictions.Models.DeliveryCheckRestrictionsRequest ConvertTo(
            this Delivery.Services.Geocoding.DeliveryCheckRestrictionsRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // The first ten arguments match the assign-to-terminal conversion. DepartmentId,
            // DeliveryTerminalId and DisableCheckRestrictions are appended after them.
            return new Common.DeliveryRestrictions.Models.DeliveryCheckRestrictionsRequest(
                request.IsCourierDelivery,
                request.DeliveryAddress?.ConvertTo(),
                request.DeliveryDate,
                request.OrderItems.ConvertTo(),
                request.DeliverySum,
                request.DiscountSum,
                request.DeliveryRestrictions?.ConvertTo(),
                request.SelfServiceDeliveryDuration,
                request.OrderLocation?.ConvertTo(),
                request.IsReplicationConfigured,
                request.DepartmentId,
                request.DeliveryTerminalId,
                request.DisableCheckRestrictions);
        }

        /// <summary>
        /// Here OrderLocation means the Services.DeliveryServices.Restrictions type, through the
        /// using alias at the top. The method copies only latitude and longitude.
        /// </summary>
        public static Common.DeliveryRestrictions.Models.OrderLocation ConvertTo(this OrderLocation orderLocation)
        {
            if (orderLocation == null)
            {
                throw new ArgumentNullException(nameof(orderLocation));
            }

            return new Common.DeliveryRestrictions.Models.OrderLocation(orderLocation.Latitude, orderLocation.Longitude);
        }

        public static Common.DeliveryRestrictions.Models.DeliveryRestrictions ConvertTo(
            this IDeliveryRestrictions deliveryRestrictions)
        {
            if (deliveryRestrictions == null)
            {
                throw new ArgumentNullException(nameof(deliveryRestrictions));
            }

            // DefaultFrom and DefaultTo are passed as their Minutes values, or null when they are
            // missing. The ConvertFrom for items rebuilds such values with new DayTime(minutes).
            // Restrictions, DeliveryCostProductIds, DeliveryZones, DeliveryGeocodeServiceType and
            // ZonesMode are not null-guarded, so a missing one throws. DeliveryCostProductIds is
            // copied into a new array.
            return new Common.DeliveryRestrictions.Models.DeliveryRestrictions(
                deliveryRestrictions.Restrictions.ConvertTo(),
                deliveryRestrictions.UseSameMinSum,
                deliveryRestrictions.UseSameWorkTimeInterval,
                deliveryRestrictions.DefaultMinSum,
                deliveryRestrictions.DefaultFrom?.Minutes,
                deliveryRestrictions.DefaultTo?.Minutes,
                deliveryRestrictions.UseSameRestrictionsOnAllWeek,
                deliveryRestrictions.RejectOnGeocodingError,
                deliveryRestrictions.UseSameDeliveryDuration,
                deliveryRestrictions.DefaultDeliveryDurationInMinutes,
                deliveryRestrictions.AddDeliveryServiceCost,
                deliveryRestrictions.UseSameDeliveryServiceProduct,
                deliveryRestrictions.DefaultDeliveryServiceProductId,
                deliveryRestrictions.DeliveryCostProductIds.ToArray(),
                deliveryRestrictions.UseExternalAssignationService,
                deliveryRestrictions.TrustLastCheck,
                deliveryRestrictions.DeliveryZones.ConvertTo(),
                deliveryRestrictions.DeliveryGeocodeServiceType.ConvertTo(),
                deliveryRestrictions.RequireExactAddressForGeocoding,
                deliveryRestrictions.ZonesMode.ConvertTo());
        }

        public static Common.DeliveryRestrictions.Models.RestrictionsAddress ConvertTo(
            this RestrictionsAddress address)
        {
            if (address == null)
            {
                throw new ArgumentNullException(nameof(address));
            }

            // A field-by-field positional copy that includes StreetId and Geocode as they are.
            // Changing the model constructor's parameter order means changing this list too.
            return new Common.DeliveryRestrictions.Models.RestrictionsAddress(
                address.City,
                address.StreetId,
                address.StreetName,
                address.House,
                address.Building,
                address.Index,
                address.Geocode);
        }

        public static Common.DeliveryRestrictions.Models.DeliveryZone[] ConvertTo(
            this IEnumerable<IDeliveryZone> zones)
        {
            if (zones == null)
            {
                throw new ArgumentNullException(nameof(zones));
            }

            // Each zone's Coordinates and Addresses go through the point and address-binding
            // overloads. A zone with either of them null throws ArgumentNullException.
            return zones.Select(zone =>

                    new Common.DeliveryRestrictions.Models.DeliveryZone(
                        zone.Name,
                        zone.Coordinates.ConvertTo(),
                        zone.Addresses.ConvertTo()))

                .ToArray();
        }

        public static Common.DeliveryRestrictions.Models.DeliveryZonePoint[] ConvertTo(
            this IEnumerable<IDeliveryZonePoint> points)
        {
            if (points == null)
            {
                throw new ArgumentNullException(nameof(points));
            }

            // Each point becomes a model point with the same X and Y. ToArray runs the projection
            // now, so later changes to the source do not show up.
            return points
                .Select(point =>
                    new Common.DeliveryRestrictions.Models.DeliveryZonePoint(point.X, point.Y)
                ).ToArray();
        }

        public static Common.DeliveryRestrictions.Models.DeliveryZoneAddressBinding[] ConvertTo(this IEnumerable<IDeliveryZoneAddressBinding> addressBindings)
        {
            if (addressBindings == null)
            {
                throw new ArgumentNullException(nameof(addressBindings));
            }
            // Each binding keeps StreetId and Index, and its Houses go through the IHousesRange
            // overload. A null Houses, or a Houses entry with an unmapped Type, throws.
            return addressBindings.Select(address =>
                    new Common.DeliveryRestrictions.Models.DeliveryZoneAddressBinding(
                        address.StreetId,
                        address.Index,
                        address.Houses.ConvertTo())
                ).ToArray();
        }

        public static Common.DeliveryRestrictions.Models.HousesRange ConvertTo(this IHousesRange housesRange)
        {
            if (housesRange == null)
            {
                throw new ArgumentNullException(nameof(housesRange));
            }

            // The Type goes through the range-type mapping. SpecificNumbers is copied into an
            // array and must not be null, because LINQ ToArray throws ArgumentNullException on a
            // null source.
            return new Common.DeliveryRestrictions.Models.HousesRange(
                housesRange.Type.ConvertTo(),
                housesRange.StartingNumber,
                housesRange.MaxNumber,
                housesRange.IsUnlimitedRange,
                housesRange.SpecificNumbers.ToArray());
        }
        public static DeliveryRestrictionItem[] ConvertTo(this IEnumerable<IDeliveryRestrictionItem> restrictionItems)
        {
            if (restrictionItems == null)
            {
                throw new ArgumentNullException(nameof(restrictionItems));
            }

            // From and To are reduced to their Minutes values, and null stays null. Zone and
            // WeekMap are passed through unchanged.
            return restrictionItems
                .Select(item =>
                    new Common.DeliveryRestrictions.Models.DeliveryRestrictionItem(
                        item.MinSum,
                        item.DeliveryTerminalId,
                        item.DepartmentId,
                        item.Zone,
                        item.WeekMap,
                        item.From?.Minutes,
                        item.To?.Minutes,
                        item.Priority,
                        item.DeliveryDurationInMinutes,
                        item.DeliveryServiceProductId)
                ).ToArray();
        }

        public static Common.DeliveryRestrictions.Models.RestrictionsOrderItem[] ConvertTo(
            this ICollection<RestrictionsOrderItem> orderItems)
        {
            if (orderItems == null)
            {
                throw new ArgumentNullException(nameof(orderItems));
            }

            // Each order item is copied together with its modifiers, and the modifiers are
            // projected into their own model array. An item whose Modifiers is null throws.
            return orderItems
                .Select(item =>
                    new Common.DeliveryRestrictions.Models.RestrictionsOrderItem(
                        item.Id,
                        item.Product,
                        item.Amount,
                        item.Modifiers
                            .Select(mod => 
                                new Common.DeliveryRestrictions.Models.RestrictionsOrderItemModifier(
                                    mod.Id, 
                                    mod.Product, 
                                    mod.Amount)).ToArray()
                    )
                ).ToArray();
        }

        public static Common.DeliveryRestrictions.Models.DeliveryExternalAssignation.AssignationResponse ConvertTo(
            this Brarovo.Data.AssignationResponse response)
        {
            if (response == null)
            {
                throw new ArgumentNullException(nameof(response));
            }

            // Copies the external assignation answer into the model, including the terminal, the
            // address id and the coordinates.
            return new Common.DeliveryRestrictions.Models.DeliveryExternalAssignation.AssignationResponse(
                response.IsAllowed,
                response.RejectCause,
                response.DeliveryDurationInMinutes,
                response.DeliveryTerminalId,
                response.AddressId,
                response.Latitude,
                response.Longitude);
        }

        public static Common.DeliveryRestrictions.Models.Geocode.DeliveryGeocodeResponse ConvertTo(
            this Brarovo.Data.DeliveryGeocodeResponse response)
        {
            if (response == null)
            {
                throw new ArgumentNullException(nameof(response));
            }

            // Latitude and longitude are copied, and Zones is copied into a new array. A null
            // Zones throws.
            return new Common.DeliveryRestrictions.Models.Geocode.DeliveryGeocodeResponse(
                response.Latitude,
                response.Longitude,
                response.Zones.ToArray());
        }

        public static OrderLocation ConvertFrom(
            this Common.DeliveryRestrictions.Models.OrderLocation orderLocation)
        {
            if (orderLocation == null)
            {
                throw new ArgumentNullException(nameof(orderLocation));
            }
            // The inverse of the OrderLocation ConvertTo above. It builds the Services
            // OrderLocation again from latitude and longitude.
            return new OrderLocation(orderLocation.Latitude, orderLocation.Longitude);
        }

        public static IDeliveryRestrictionItem ConvertFrom(
            this Common.DeliveryRestrictions.Models.DeliveryRestrictionItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            // From and To come back as DayTime values built from their minute counts, and a
            // missing value stays null. For example, a From of 600 becomes new DayTime(600).
            return new Brarovo.Data.DeliveryRestrictionItem()
            {
                MinSum = item.MinSum,
                DeliveryTerminalId = item.DeliveryTerminalId,
                DepartmentId = item.DepartmentId,
                Zone = item.Zone,
                WeekMap = item.WeekMap,
                From = item.From.HasValue ? new DayTime(item.From.Value) : null,
                To = item.To.HasValue ? new DayTime(item.To.Value) : null,
                Priority = item.Priority,
                DeliveryDurationInMinutes = item.DeliveryDurationInMinutes,
                DeliveryServiceProductId = item.DeliveryServiceProductId
            };
        }

        public static DeliveryRestrictionsResponse ConvertFrom(
            this Common.DeliveryRestrictions.Models.DeliveryRestrictionsResponse result)
        {
            if (result == null)
            {
                throw new ArgumentNullException(nameof(result));
            }

            // Location and AllowedItems are converted only when they are present, so a response
            // without them keeps them null.
            return new DeliveryRestrictionsResponse
            {
                IsAllowed = result.IsAllowed,
                RejectCause = result.RejectCause,
                Location = result.Location?.ConvertFrom(),
                AddressExternalId = result.AddressExternalId,
                AllowedItems = result.AllowedItems?.ConvertFrom()
            };
        }

        public static CheckConditionResult ConvertFrom(
            this Common.DeliveryRestrictions.Models.CheckConditionResult result)
        {
            if (result == null)
            {
                throw new ArgumentNullException(nameof(result));
            }

            // The model's AddressExternalId is passed to the named addressId parameter. Location
            // and AllowedItem are converted only when they are not null.
            return new CheckConditionResult(
                result.Allow,
                result.Error,
                result.Attention,
                result.DeliveryDurationInMinutes,
                result.Location?.ConvertFrom(),
                result.AllowedItem?.ConvertFrom(),
                result.DeliveryTerminalId,
                result.DeliveryRestrictionsRequestHash,
                addressId: result.AddressExternalId);
        }

        public static AllowedItemWithDuration[] ConvertFrom(
            this IList<Common.DeliveryRestrictions.Models.AllowedItemWithDuration> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }
            // Each allowed item keeps only its terminal id and delivery duration.
            return
                items.Select(item => new AllowedItemWithDuration(item.DeliveryTerminalId, item.DeliveryDurationInMinutes))
                    .ToArray();
        }

        public static Brarovo.Data.AssignationRequest ConvertFrom(
            this Common.DeliveryRestrictions.Models.DeliveryExternalAssignation.AssignationRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }
            // The date is written with a custom format in which the backslashes make the slash and
            // colon literal, so the output keeps '/' and ':' whatever the current culture uses.
            // The result is year/month/day, a space, 24-hour hours:minutes, a space, and a signed
            // offset such as +03:00. A missing date becomes an empty string, and missing sums
            // become 0.
            var result = new Brarovo.Data.AssignationRequest(
                request.IsCourierDelivery, 
                request.DeliveryDate?.ToString("yyyy\\/MM\\/dd HH\\:mm zzz") ?? String.Empty, 
                request.DeliverySum ?? default(decimal),
                request.DiscountSum ?? default(decimal),
                request.ForVerifying
                )
            {
                DeliveryAddress = request.DeliveryAddress?.ConvertFrom(),
                SelectedDeliveryTerminalId = request.SelectedDeliveryTerminalId
            };
            // The order items are loaded through Set after construction because the constructor
            // takes none. A null OrderItems array throws ArgumentNullException from the array
            // overload.
            result.OrderItems.Set(request.OrderItems.ConvertFrom());
            return result;
        }

        public static ICollection<AssignationOrderItem> ConvertFrom(
            this Common.DeliveryRestrictions.Models.DeliveryExternalAssignation.AssignationOrderItem[] items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            // Modifiers are not constructor arguments, so each order item is built first and its
            // Modifiers collection is then filled with Set. An item whose Modifiers is null
            // throws.
            return items.Select(item =>
            {
                var orderItem = new AssignationOrderItem(item.Id, item.Product, item.Amount);
                orderItem.Modifiers.Set(item.Modifiers.Select(modifier =>
                                                                  new AssignationOrderItemModifier(
                                                                  modifier.Id, 
                                                                  modifier.Product, 
                                                                  modifier.Amount)));
                return orderItem;
            }).ToArray();
        }

        public static AssignationAddress ConvertFrom(
            this Common.DeliveryRestrictions.Models.DeliveryExternalAssignation.AssignationAddress 
                assignationAddress)
        {
            if (assignationAddress == null)
            {
                throw new ArgumentNullException(nameof(assignationAddress));
            }
            // Copies the raw address text together with the city, street, house and building
            // parts.
            return new AssignationAddress
            {
                Raw = assignationAddress.Raw,
                City = assignationAddress.City,
                Street = assignationAddress.Street,
                House = assignationAddress.House,
                Building = assignationAddress.Building
            };
        }
    }
}

/*
 * Tests whether a restriction item belongs to a department and, when one is given, to a terminal.
 */
using System;
using Brarovo.Common.Extensions;
using IDeliveryRestrictionItem = Brarovo.Common.DeliveryRestrictions.IDeliveryRestrictionItem;

namespace Brarovo.Delivery.Services.Geocoding
{
	public static class IDeliveryRestrictionItemExtentions
	{
		public static bool Restrict(this IDeliveryRestrictionItem item, Guid departmentId, Guid? deliveryTerminalId)
		{
			if (deliveryTerminalId == null)
			{
				return item.DepartmentId.GetValueOrFakeDefault().Equals(departmentId);
			}

			if (item.DepartmentId.GetValueOrFakeDefault() == departmentId)
			{
				// An item without a terminal matches any requested terminal of its department; an
				// item (D, null) checked against (D, T) returns true.
				if (item.DeliveryTerminalId != null)
				{
					return item.DeliveryTerminalId.Value.Equals(deliveryTerminalId);
				}
				return true;
			}

			return false;
		}
	}
}

/*
 * Stored organization settings: identity, culture, currency and rounding values, the guest
 * check-in, sync and mask modes, encryption flags, external pay desk use and time zone ids. Every
 * property is virtual, which NHibernate needs in order to map them.
 */
using System;
using jalneLio.Common.Domain.BO.DB;
using jalneLio.Common.Enums;

namespace Quarimex.Pos.Domain.BO
{
	/// <summary>
	/// The organization's settings imported from Main (a singleton).
	/// </summary>
	public class OrganizationSettings : BaseEntity
	{
		public virtual Guid OrganizationId { get; set; }
		public virtual string Name { get; set; }
		public virtual string CultureName { get; set; }
		public virtual string CurrencyIsoName { get; set; }
		public virtual decimal MinimumDenomination { get; set; }
		public virtual int DecimalPartLength { get; set; }
		public virtual GuestsCheckinMode GuestsCheckinMode { get; set; }
		public virtual PosSyncMode PosSyncMode { get; set; }
		public virtual GuestCategoryMasksMode GuestCategoryMasksMode { get; set; }
		public virtual bool EncryptionEnabled { get; set; }
		public virtual bool LocalDataEncrypted { get; set; }
		public virtual bool UseExternalPayDesk { get; set; }
		public virtual string OrganizationTimeZoneId { get; set; }
		public virtual string PatternOrganizationTimeZoneId { get; set; }
	}
}

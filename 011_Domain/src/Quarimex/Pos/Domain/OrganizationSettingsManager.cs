/*
 * Keeps the single OrganizationSettings row of a session: it reads the row, creates or overwrites
 * it from a new settings object, and answers one mode question from it. UpdateSettings first reads
 * the stored row. It logs the differences against the new object when a logger is given, then
 * either adds the new object or copies its fields onto the stored one through UpdateFromBo.
 * GetSettings turns a missing row into an exception, while TryGetSettings hands back null. Every
 * method works within the session the caller passes.
 */
using System;
using System.Globalization;
using System.Text;
using Quarimex.Pos.Domain.BO;
using jalneLio.Common.Hibernate;
using jalneLio.Common.Logging;
using NHibernate;

namespace Quarimex.Pos.Domain
{
	public static class OrganizationSettingsManager
    {
		public static OrganizationSettings GetSettings(ISession session)
        {
			// Throws rather than returning null, so callers such as UsesCategoriesMasks can read
			// fields directly; the message tells the operator to run POS synchronization first.
			return TryGetSettings(session) ?? throw new InvalidOperationException("OrganizationSettings does not exist. You need to run POS synchronization at first.");
        }

		public static OrganizationSettings TryGetSettings(ISession session)
		{
			return session.TryGetSingleton<OrganizationSettings>();
		}

		public static void UpdateSettings(ISession session, OrganizationSettings newSettings, ILog log = null)
        {
			// Logging happens before the write so the comparison still sees the stored values;
			// after UpdateFromBo the old object would already hold the new ones.
			var oldSettings = TryGetSettings(session);
			if (log != null)
			{
				LogSettingsChange(log, oldSettings, newSettings);
			}

			if (oldSettings == null)
			{
				// With no stored row, the caller's object itself becomes the stored entity instead
				// of a copy.
				oldSettings = newSettings;
				Repositories.OrganizationSettings.Add(session, oldSettings);
			}
			else
			{
				// An existing row keeps its identity; only its fields are overwritten before it is
				// passed to Update.
				oldSettings.UpdateFromBo(newSettings);
				Repositories.OrganizationSettings.Update(session, oldSettings);
			}
        }

		public static bool UsesCategoriesMasks(ISession session)
		{
			// Throws through GetSettings when no row exists; any mode other than Enabled counts as
			// false.
			return GetSettings(session).GuestCategoryMasksMode == GuestCategoryMasksMode.Enabled;
		}

		/// <summary>
		/// Builds one line for each listed field whose new value differs from the old one and
		/// writes them in a single Debug entry. When oldSettings is null every comparison with null
		/// fails, so a first insert logs every listed field.
		/// </summary>
		private static void LogSettingsChange(ILog log, OrganizationSettings oldSettings, OrganizationSettings newSettings)
		{
			var sb = new StringBuilder();
			// Equals is called on the new value, so a null old object or a null old name counts as
			// a change.
			if (!newSettings.Name.Equals(oldSettings?.Name))
			{
				sb.Append("Organization name changed to ").AppendLine(newSettings.Name);
			}

			if (!newSettings.CultureName.Equals(oldSettings?.CultureName))
			{
				sb.Append("Organization culture name changed to ").AppendLine(newSettings.CultureName);
			}

			if (!newSettings.CurrencyIsoName.Equals(oldSettings?.CurrencyIsoName))
			{
				sb.Append("Organization currency changed to ").AppendLine(newSettings.CurrencyIsoName);
			}

			// For value-typed fields the nullable old value is boxed; a null old object makes
			// Equals return false, so the line is written.
			if (!newSettings.EncryptionEnabled.Equals(oldSettings?.EncryptionEnabled))
			{
				sb.Append("Organization encryption enabled changed to ").AppendLine(newSettings.EncryptionEnabled.ToString());
			}

			if (!newSettings.LocalDataEncrypted.Equals(oldSettings?.LocalDataEncrypted))
			{
				sb.Append("Organization local data encrypted changed to ").AppendLine(newSettings.LocalDataEncrypted.ToString());
			}

			if (!newSettings.UseExternalPayDesk.Equals(oldSettings?.UseExternalPayDesk))
			{
				sb.Append("Organization use external pay desk changed to ").AppendLine(newSettings.UseExternalPayDesk.ToString());
			}

			if (!newSettings.GuestCategoryMasksMode.Equals(oldSettings?.GuestCategoryMasksMode))
			{
				sb.Append("Organization guest categories masks mode changed to ").AppendLine(newSettings.GuestCategoryMasksMode.ToString());
			}

			if (!newSettings.PosSyncMode.Equals(oldSettings?.PosSyncMode))
			{
				sb.Append("Organization pos sync mode changed to ").AppendLine(newSettings.PosSyncMode.ToString());
			}

			if (!newSettings.GuestsCheckinMode.Equals(oldSettings?.GuestsCheckinMode))
			{
				sb.Append("Organization guest checkin mode changed to ").AppendLine(newSettings.GuestsCheckinMode.ToString());
			}

			if (!newSettings.MinimumDenomination.Equals(oldSettings?.MinimumDenomination))
			{
				// Invariant culture keeps the decimal separator in the log independent of the
				// machine culture, e.g. 0.01 rather than 0,01.
				sb.Append("Organization minimum denomination changed to ").AppendLine(newSettings.MinimumDenomination.ToString(CultureInfo.InvariantCulture));
			}

			// The last three fields use != instead of Equals, so no method is called on the new
			// value and a null time zone id does not throw.
			if (newSettings.OrganizationTimeZoneId != oldSettings?.OrganizationTimeZoneId)
			{
				sb.Append("Organization time zone id changed to ").AppendLine(newSettings.OrganizationTimeZoneId);
			}
			
			if (newSettings.PatternOrganizationTimeZoneId != oldSettings?.PatternOrganizationTimeZoneId)
			{
				sb.Append("Pattern organization time zone id changed to ").AppendLine(newSettings.PatternOrganizationTimeZoneId);
			}
			
			if (newSettings.OrganizationId != oldSettings?.OrganizationId)
			{
				sb.Append("Organization id changed to ").AppendLine(newSettings.OrganizationId.ToString());
			}

			// Nothing is logged when no listed field changed; the header is put in front only once
			// there is content.
			if (sb.Length > 0)
			{
				sb.Insert(0, "OrganizationSettings updated:" + Environment.NewLine);
				log?.Debug(sb.ToString());
			}
		}

		/// <summary>
		/// Extension method that copies the listed fields from newSettings onto the stored entity;
		/// both arguments must be non-null. Fields not listed here keep their stored values.
		/// </summary>
		public static void UpdateFromBo(this OrganizationSettings oldSettings, OrganizationSettings newSettings)
		{
			if (oldSettings == null) throw new ArgumentNullException("oldSettings");
			if (newSettings == null) throw new ArgumentNullException("newSettings");
			oldSettings.OrganizationId = newSettings.OrganizationId;
			oldSettings.Name = newSettings.Name;
			oldSettings.CultureName = newSettings.CultureName;
			oldSettings.CurrencyIsoName = newSettings.CurrencyIsoName;
			oldSettings.MinimumDenomination = newSettings.MinimumDenomination;
			oldSettings.DecimalPartLength = newSettings.DecimalPartLength;
			oldSettings.GuestsCheckinMode = newSettings.GuestsCheckinMode;
			oldSettings.PosSyncMode = newSettings.PosSyncMode;
			oldSettings.GuestCategoryMasksMode = newSettings.GuestCategoryMasksMode;
			oldSettings.EncryptionEnabled = newSettings.EncryptionEnabled;
			oldSettings.UseExternalPayDesk = newSettings.UseExternalPayDesk;
			oldSettings.OrganizationTimeZoneId = newSettings.OrganizationTimeZoneId;
			oldSettings.PatternOrganizationTimeZoneId = newSettings.PatternOrganizationTimeZoneId;
		}
	}
}

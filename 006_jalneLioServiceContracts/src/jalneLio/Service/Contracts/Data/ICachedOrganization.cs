/*
 * Exposes read-only identity, legal entity, time zone and currency fields of an organization, with
 * a short CompanyId alongside its Guid Id.
 */
using System;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data
{
	public interface ICachedOrganization
	{
		Guid Id { get; }
		string Name { get; }
		string CrmId { get; }
		string TimeZoneId { get; }
		Guid LegalEntityId { get; }
		string CurrencyIsoName { get; }
		string ExternalId { get; }
		short CompanyId { get; }
		TransitionStatus TransitionStatus { get; }
	}
}

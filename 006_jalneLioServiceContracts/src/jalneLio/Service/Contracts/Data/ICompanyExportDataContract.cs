/*
 * Minimum contract for exported records: a Guid identity and a long revision.
 */
using System;

namespace jalneLio.Service.Contracts.Data
{
	public interface ICompanyExportDataContract
	{
		Guid Id { get; }
		long Revision { get; }
	}
}

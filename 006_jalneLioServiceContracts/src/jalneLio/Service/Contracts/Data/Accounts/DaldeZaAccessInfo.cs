/*
 * Describes one account's access rights as a data contract: identity fields plus a collection of
 * access scopes, from which two read-only views are derived on demand. Both views are computed on
 * first read and cached in private fields, so they reflect AccessScope as it was at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.Accounts
{
	[DataContract]
	public class DaldeZaAccessInfo
	{
		/// <summary>
		/// Идентификатор аккаунта, которому принадлежат данные права доступа
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid Id { get; protected set; }
		/// <summary>
		/// Внутреннее имя гостя в системе (логин)
		/// Максимальная длина 256 символов
		/// Данное поле регистронезависимо 
		/// </summary>
		[DataMember(IsRequired = true)]
		public string UserName { get; protected set; }
		/// <summary>
		/// Отображаемое имя гостя
		/// Максимальная длина 64 символа
		/// </summary>
		[DataMember(IsRequired = true)]
		public string Name { get; protected set; }
		[DataMember(IsRequired = true)]
		public string CultureName { get; protected set; }
		[DataMember(IsRequired = true)]
		public DaldeZaGlobalRoles GlobalRoles { get; protected set; }
		[DataMember(IsRequired = true)]
		public bool IsDeleted { get; protected set; }
		[DataMember(IsRequired = true)]
		public ICollection<AccessScopeInfo> AccessScope { get; protected set; }
		[DataMember(IsRequired = true)]
		public int PasswordVersion { get; protected set; }

		DaldeZaPermissions? globalSitePermissions;
		/// <summary>
		/// ORs the SitePermissions of every scope, starting from None; an empty scope list yields
		/// None. Example: scopes holding ViewReports and Guests give ViewReports | Guests.
		/// </summary>
		public DaldeZaPermissions GlobalSitePermissions => globalSitePermissions ??
			(globalSitePermissions = AccessScope.Aggregate(DaldeZaPermissions.None, (accum, curr) => accum | curr.SitePermissions)).Value;

		IReadOnlyDictionary<Guid, AccessScopeInfo> accessScopeByOrganizationIds;
		/// <summary>
		/// Indexes scopes by OrganizationId and skips those with Guid.Empty; ToDictionary throws if
		/// two scopes share a non-empty OrganizationId.
		/// </summary>
		public IReadOnlyDictionary<Guid, AccessScopeInfo> AccessScopeByOrganizationIds => accessScopeByOrganizationIds
			?? (accessScopeByOrganizationIds = AccessScope.Where(x => x.OrganizationId != Guid.Empty).ToDictionary(x => x.OrganizationId));

		/// <summary>
		/// Starts with an empty scope so both derived views still work, giving None and an empty
		/// dictionary.
		/// </summary>
		protected DaldeZaAccessInfo()
		{
			AccessScope = Array.Empty<AccessScopeInfo>();
		}

		public DaldeZaAccessInfo(Guid id, string userName, string name, string cultureName, bool isDeleted,
			ICollection<AccessScopeInfo> accessScope, DaldeZaGlobalRoles globalRoles, int passwordVersion)
		{
			Id = id;
			UserName = userName;
			Name = name;
			CultureName = cultureName;
			IsDeleted = isDeleted;
			AccessScope = accessScope;
			PasswordVersion = passwordVersion;
			GlobalRoles = globalRoles;
		}

		/// <summary>
		/// Copies every field of accessInfo but takes the new scope list; the caches start empty,
		/// so both views are rebuilt from that list.
		/// </summary>
		public DaldeZaAccessInfo(DaldeZaAccessInfo accessInfo, ICollection<AccessScopeInfo> accessScope) : this(
			accessInfo.Id, accessInfo.UserName, accessInfo.Name, accessInfo.CultureName, accessInfo.IsDeleted, accessScope, accessInfo.GlobalRoles, accessInfo.PasswordVersion
		) { }
	}
}

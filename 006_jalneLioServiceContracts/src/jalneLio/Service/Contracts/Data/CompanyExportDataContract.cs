/*
 * Base data contract for company export rows, carrying Id and Revision. Derived types expose
 * properties by name through the virtual name, type and value members, which ToString uses to
 * print every property.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace jalneLio.Service.Contracts.Data
{
	#region CompanyExportDataProvider

	[Serializable]
	[DataContract]
	public abstract class CompanyExportDataContract : ICompanyExportDataContract
	{
		/// <summary>
		/// An unknown name throws ArgumentOutOfRangeException. A derived class that adds names to
		/// GetPropertyNames must handle them here too, or ToString throws.
		/// </summary>
		public virtual object GetPropertyValue(string propName)
		{
			switch (propName)
			{
				case nameof(Id):
					return Id;
				case nameof(Revision):
					return Revision;
				default:
					throw new ArgumentOutOfRangeException(nameof(propName), propName, @"Unknown property " + propName + @" for " + GetType().Name + @" contract.");
			}
		}

		public virtual string[] GetPropertyNames()
		{
			return PropertyNames;
		}

		public virtual System.Collections.Generic.IReadOnlyDictionary<string, System.Type> GetPropertyTypes()
		{
			return PropertyTypes;
		}

		[DataMember]
		public Guid Id { get; set; }

		[DataMember]
		public long Revision { get; set; }

		/// <summary>
		/// Falls back to the property name itself when the map is empty or has no entry, so here
		/// "Revision" gives "Revision".
		/// </summary>
		public string GetPropertyDbColumnName(string propertyName)
		{
			if (PropertyDbColumnNames.Count == 0)
			{
				return propertyName;
			}

			if (!PropertyDbColumnNames.TryGetValue(propertyName, out var columnName))
			{
				return propertyName;
			}

			return columnName;
		}

		/// <summary>
		/// Derived classes override this to map properties to differently named columns.
		/// </summary>
		protected virtual System.Collections.Generic.IReadOnlyDictionary<string, string> PropertyDbColumnNames =>
			PropertyDbColumnNamesInner;

		/// <inheritdoc />
		public override string ToString()
		{
			var sb = new StringBuilder(GetType().Name).Append(@": ");

			var propertyNames = GetPropertyNames();

			foreach (var name in propertyNames)
			{
				sb.Append(name).Append(@": '");

				var lowerName = name.ToLowerInvariant();

				// The check is case-insensitive: "ApiKey" or "PasswordHash" prints as **** and its
				// value is never read.
				if (lowerName.Contains(@"password") || lowerName.Contains(@"hash") || lowerName.Contains(@"key") ||
				    lowerName.Contains(@"json"))
				{
					sb.Append(@"****");
				}
				else
				{
					sb.Append(GetPropertyValue(name));
				}

				sb.Append(@"', ");
			}

			// Replaces the trailing ", " with a period, giving for example "Row: Id: 'x',
			// Revision: '5'."
			if (PropertyNames.Length > 0)
			{
				sb.Remove(sb.Length - 2, 2).Append(@".");
			}

			return sb.ToString();
		}

		private static readonly string[] PropertyNames = 
		{
			nameof(Id), nameof(Revision)
		};

		private static readonly System.Collections.Generic.IReadOnlyDictionary<string, System.Type> PropertyTypes =
			new System.Collections.Generic.Dictionary<string, System.Type>
			{
				[nameof(Id)] = typeof(System.Guid),
				[nameof(Revision)] = typeof(long)
			};

		private static readonly System.Collections.Generic.IReadOnlyDictionary<string, string>
			PropertyDbColumnNamesInner =
				new System.Collections.Generic.Dictionary<string, string>();
	}

    #endregion
}

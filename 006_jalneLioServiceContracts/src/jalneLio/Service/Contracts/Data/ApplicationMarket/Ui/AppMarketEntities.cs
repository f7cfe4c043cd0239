/*
 * Groups an app market product with its application and CRM product into one contract whose three
 * members are all required.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.ApplicationMarket.Ui
{
	[DataContract]
	public class AppMarketEntities
	{

		/// <summary>
		/// Leaves all three members null for a serializer or initializer to fill.
		/// </summary>
		public AppMarketEntities(){} 
		/// <summary>
		/// Rejects any null argument with an ArgumentNullException naming it, so instances built
		/// this way start with all three parts present.
		/// </summary>
		public AppMarketEntities(AppMarketProduct appMarketProduct, Application application, CrmProduct crmProduct)
		{
			AppMarketProduct = appMarketProduct ?? throw new ArgumentNullException(nameof(appMarketProduct));
			Application = application ?? throw new ArgumentNullException(nameof(application));
			CrmProduct = crmProduct ?? throw new ArgumentNullException(nameof(crmProduct));
		}

		[DataMember(IsRequired = true)]
		public AppMarketProduct AppMarketProduct { get; set; }

		[DataMember(IsRequired = true)]
		public Application Application { get; set; }

		[DataMember(IsRequired = true)]
		public CrmProduct CrmProduct { get; set; }
	}
}

/*
 * WCF configuration element that lets a config file attach ApiAuthorizationInspector; the behavior
 * it creates receives null as its constructor argument.
 */
using System;
using System.ServiceModel.Configuration;

namespace Quarimex.Pos.Host
{
	public sealed class ApiAuthorizationHandlingElement : BehaviorExtensionElement
	{
		protected override object CreateBehavior()
		{
			return new ApiAuthorizationInspector(null);
		}

		public override Type BehaviorType
		{
			get { return typeof(ApiAuthorizationInspector); }
		}
	}
}

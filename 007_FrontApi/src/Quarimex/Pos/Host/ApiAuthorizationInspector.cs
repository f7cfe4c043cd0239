/*
 * Authenticates incoming WCF HTTP requests by checking an access token from the request headers.
 * It records the caller's terminal data in per-thread storage for the handling that follows. As an
 * endpoint behavior, it attaches a new inspector instance, built with a token service from the
 * service locator, to each endpoint dispatcher it is applied to. That inspector then runs before
 * each request is dispatched. Requests to getAccessToken skip the token check and only record the
 * client address and user agent.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using daldeZa.Auth.Security;
using jalneLio.Common.Exceptions;
using jalneLio.Common.Logging;
using jalneLio.Service.Contracts.Front.Exceptions;
using midaRex.Pos.Common;

namespace Quarimex.Pos.Host
{
	public class ApiAuthorizationInspector : IDispatchMessageInspector, IEndpointBehavior
	{
		private readonly IAccessTokenService<IAccessTokenData, IAccessToken> apiAccessTokenService;

		public ApiAuthorizationInspector(
			IAccessTokenService<IAccessTokenData, IAccessToken> apiAccessTokenService)
		{
			this.apiAccessTokenService = apiAccessTokenService;
		}

		public object AfterReceiveRequest(ref Message request, IClientChannel channel,
			InstanceContext instanceContext)
		{
			HttpRequestMessageProperty property =
				(HttpRequestMessageProperty) request.Properties[HttpRequestMessageProperty.Name];

			// The token check is skipped only when both the URI path and the message action end
			// with the token endpoint name.
			if (request.Headers.To.AbsolutePath.EndsWith("/getAccessToken") && request.Headers.Action?.EndsWith("/GetAccessToken") == true)
			{
				// Falls back to the literal "undefined" when the message has no remote endpoint
				// property.
				string clientAddress = (request.Properties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty)?.Address ??
				                       "undefined";
				string clientUserAgent = property.Headers[HttpRequestHeader.UserAgent];
				ThreadLocalCollection.SetIfHasValue("clientAddress", clientAddress);
				ThreadLocalCollection.SetIfHasValue("clientUserAgent", clientUserAgent);

				// The returned value becomes the correlation state handed to BeforeSendReply,
				// which ignores it.
				return string.Empty;
			}

			// Runs only on the token-checked path, so getAccessToken calls never get a correlation
			// id generated here.
			ThroughCorrelationId.GenerateCorrelationIdIfEmpty();

			string accessToken = property.Headers["AccessToken"];

			// The `as` cast turns any result that is not a terminal token into null, so such a
			// token is rejected exactly like a failed check.
			ITerminalAccessToken token = apiAccessTokenService.DecryptAndCheck(accessToken) as ITerminalAccessToken;

			if (token == null)
			{
				throw new ApiException("Wrong access token", HttpStatusCode.Unauthorized);
			}

			ThreadLocalCollection.SetValue("terminalId", token.TerminalId);

			var terminalGroupIdFromHeader = property.Headers["terminalGroupId"];
			// The terminalGroupId header is stored as read, without comparing it to anything in
			// the token.
			ThreadLocalCollection.SetValue("terminalGroupId", terminalGroupIdFromHeader);

			return accessToken;
		}

		public void BeforeSendReply(ref Message reply, object correlationState)
		{
		}

		public void Validate(ServiceEndpoint endpoint)
		{
		}

		public void AddBindingParameters(ServiceEndpoint endpoint,
			BindingParameterCollection bindingParameters)
		{
		}

		public void ApplyDispatchBehavior(ServiceEndpoint endpoint,
			EndpointDispatcher endpointDispatcher)
		{
			// The attached inspector gets its token service from the service locator when the
			// dispatcher is set up, not from this instance's field.
			var apiAccessTokenService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IAccessTokenService<IAccessTokenData, IAccessToken>>();
			endpointDispatcher.DispatchRuntime.MessageInspectors.Add(
				new ApiAuthorizationInspector(apiAccessTokenService));
		}

		public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
		{
		}
	}
}

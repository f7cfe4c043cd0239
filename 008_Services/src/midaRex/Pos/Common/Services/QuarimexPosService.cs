/*
 * Exposes the order operations of the POS API and issues terminal access tokens. GetAccessToken
 * first stores the caller's terminal and client details in the per-call ThreadLocalCollection. It
 * then checks the login and password against the stored PosSettings inside a pipeline-wrapped
 * handler and returns an encrypted token that carries the terminal id. Every other operation is
 * forwarded to Main through ProcessOnMain under its own method name. The combo price queries,
 * whose requests are IPosCachedRequest, go through the cached wrapper; the rest go through the
 * plain one. The handler reads the terminal id back from the call values, so those values must be
 * set before the handler runs.
 */
using System;
using System.Net;
using daldeZa.Auth.Security;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Exceptions;
using jalneLio.Common.Hibernate;
using midaRex.Pos.Common.RequestPipeline;
using midaRex.Pos.Synchronization.Clients;
using midaRex.Pos.Synchronization.Services;
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Domain.BO;
using Quarimex.Pos.Host;

namespace midaRex.Pos.Common.Services
{
	/// <summary>
	/// The order API: access tokens are issued here, the order operations are processed by Main.
	/// </summary>
	public class QuarimexPosService : BaseQuarimexPosService, IQuarimexPosService
	{
		private readonly IPosApiPipelineBuilder pipelineBuilder;
		private readonly ISyncClientContainer syncClientContainer;
		private readonly QuarimexPosConfigurationService configurationService;
		private readonly IAccessTokenService<IAccessTokenData, IAccessToken> accessTokenService;

		public QuarimexPosService(ISessionManager sessionManager, UniformSynchronizeService syncService, IPosApiPipelineBuilder pipelineBuilder,
			ISyncClientContainer syncClientContainer, QuarimexPosConfigurationService configurationService,
			IAccessTokenService<IAccessTokenData, IAccessToken> accessTokenService)
			: base(sessionManager, syncService)
		{
			this.pipelineBuilder = pipelineBuilder;
			this.syncClientContainer = syncClientContainer;
			this.configurationService = configurationService;
			this.accessTokenService = accessTokenService;
		}

		public string GetAccessToken(string userName, string password, string terminalId = null, string clientProtocol = null, string clientType = null, string machineName = null, string rmsVersion = null)
		{
			// The terminal id is always set, falling back to the controller's default, because the
			// token is built from it. The other client details are stored only when non-empty, so
			// an empty argument leaves any value already set in the same flow untouched.
			ThreadLocalCollection.SetValue("terminalId", terminalId ?? QuarimexPosController.DefaultTerminalId);
			ThreadLocalCollection.SetIfHasValue("clientProtocol", clientProtocol);
			ThreadLocalCollection.SetIfHasValue("clientType", clientType);
			ThreadLocalCollection.SetIfHasValue("machineName", machineName);
			ThreadLocalCollection.SetIfHasValue("rmsVersion", rmsVersion);

			// The handler's input pairs a call context, which gives the session, with the user
			// name and password. Handle at the end receives only the credential pair, so the
			// wrapper built there supplies the context.
			var handler = new PosApiHandler<Tuple<CallContext, Tuple<string, string>>, string>(call =>
			{
				var check = configurationService.CheckLoginPassword(call.Item1.Session.TryGetSingleton<PosSettings>(), call.Item2.Item1, call.Item2.Item2);
				if (!check.Success)
				{
					// A failed check becomes an Unauthorized ApiException carrying the check's
					// message, and no token is issued.
					throw new ApiException(check.Message, HttpStatusCode.Unauthorized);
				}

				Log.Info($"Access token issued{TerminalIdForLog} to {ThreadLocalCollection.GetValue("clientAddress")} ({ThreadLocalCollection.GetValue("clientUserAgent")}, {machineName}, {clientType} {rmsVersion}).");
				// The token holds only the terminal id read back from the call values set at the
				// start of this method, so a call without terminalId gets a token for the default
				// terminal.
				return accessTokenService.Encrypt(new TerminalAccessToken { TerminalId = (string)ThreadLocalCollection.GetValue("terminalId") });
			});
			// Wrapped under the name "getAccessToken" with its own failure message. Unlike
			// Process, Handle here is given no method name.
			return pipelineBuilder.WrapHandler(handler, "getAccessToken", Resources.GetAccessTokenFailed).Handle(Tuple.Create(userName, password));
		}

		public CheckinResult Checkin(CheckinRequest request) => Process<CheckinRequest, CheckinResult>("checkin", request);

		public AuthorizeResult Authorize(AuthorizeRequest request) => Process<AuthorizeRequest, AuthorizeResult>("authorize", request);

		public void UnbindGuestFromOrder(UnbindGuestFromOrderRequest request) => Process<UnbindGuestFromOrderRequest, object>("unbindGuestFromOrder", request);

		public void UnbindAllCouponsFromOrder(UnbindAllCouponsFromOrderRequest request) => Process<UnbindAllCouponsFromOrderRequest, object>("unbindAllCouponsFromOrder", request);

		public CheckinResult UpdateOrder(UpdateOrderRequest request) => Process<UpdateOrderRequest, CheckinResult>("update", request);

		public OptimalCombosResult GetOptimalCombos(GetOptimalCombosRequest request) => Process<GetOptimalCombosRequest, OptimalCombosResult>("optimalCombos", request);

		public CheckinResult GetPayments(GetPaymentsRequest request) => Process<GetPaymentsRequest, CheckinResult>("getPayments", request);

		public void Pay(PayRequest request) => Process<PayRequest, object>("pay", request);

		public void CancelPay(CancelPayRequest request) => Process<CancelPayRequest, object>("cancelPay", request);

		public CloseResult Close(CloseRequest request) => Process<CloseRequest, CloseResult>("close", request);

		public RefundResult Refund(RefundRequest request) => Process<RefundRequest, RefundResult>("refund", request);

		public RefundResult RefundExternal(RefundExternalRequest request) => Process<RefundExternalRequest, RefundResult>("refundExternal", request);

		public void Reset(ResetRequest request) => Process<ResetRequest, object>("reset", request);

		public void Abort(AbortRequest request) => Process<AbortRequest, object>("abort", request);

		/// <summary>
		/// The combo price queries take the cached path. The IPosCachedRequest constraint on
		/// ProcessCached admits only requests of that kind.
		/// </summary>
		public decimal GetComboProductPrice(GetComboProductPriceRequest request) => ProcessCached<GetComboProductPriceRequest, decimal>("comboProductPrice", request);

		public decimal GetComboPrice(GetComboPriceRequest request) => ProcessCached<GetComboPriceRequest, decimal>("comboPrice", request);

		public CalculateComboPriceResult CheckAndGetComboPrice(GetComboPriceRequest request) => ProcessCached<GetComboPriceRequest, CalculateComboPriceResult>("comboCheckAndPrice", request);

		public void BindCertificate(BindCertificateRequest request) => Process<BindCertificateRequest, object>("bindCertificate", request);

		public void PostFrontMonitoringData(PostFrontMonitoringDataRequest request) => Process<PostFrontMonitoringDataRequest, object>("postFrontMonitoringData", request);

		/// <summary>
		/// The method name is sent to Main with no prefix, for example "checkin".
		/// </summary>
		private TResponse Process<TRequest, TResponse>(string method, TRequest request) =>
			pipelineBuilder.WrapHandler(ProcessOnMain<TRequest, TResponse>(syncClientContainer, method), method, Resources.ProcessRequestFailed).Handle(request, method);

		/// <summary>
		/// Same as Process, except that the handler is wrapped with WrapHandlerCached instead of
		/// WrapHandler.
		/// </summary>
		private TResponse ProcessCached<TRequest, TResponse>(string method, TRequest request) where TRequest : IPosCachedRequest =>
			pipelineBuilder.WrapHandlerCached(ProcessOnMain<TRequest, TResponse>(syncClientContainer, method), method, Resources.ProcessRequestFailed).Handle(request, method);
	}
}

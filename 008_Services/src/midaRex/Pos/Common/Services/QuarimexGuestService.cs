/*
 * Exposes the guest operations of the POS API by forwarding each request to Main under a "guests/"
 * path. Every public method passes its request type, response type and a method name to the
 * private Process. Process builds a handler with the inherited ProcessOnMain over the sync client
 * container, then wraps it through the pipeline builder together with the method name and a
 * failure message. Operations that return nothing use object as the response type and drop the
 * returned value.
 */
using jalneLio.Common.Domain.DAL;
using midaRex.Pos.Common.RequestPipeline;
using midaRex.Pos.Synchronization.Clients;
using midaRex.Pos.Synchronization.Services;
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Contracts.Data.Guests;

namespace midaRex.Pos.Common.Services
{
	/// <summary>
	/// The guests API: each operation is processed by Main.
	/// </summary>
	public class QuarimexGuestService : BaseQuarimexPosService, IQuarimexGuestService
	{
		private readonly IPosApiPipelineBuilder pipelineBuilder;
		private readonly ISyncClientContainer syncClientContainer;

		public QuarimexGuestService(ISessionManager sessionManager, UniformSynchronizeService syncService, IPosApiPipelineBuilder pipelineBuilder,
			ISyncClientContainer syncClientContainer)
			: base(sessionManager, syncService)
		{
			this.pipelineBuilder = pipelineBuilder;
			this.syncClientContainer = syncClientContainer;
		}

		public void BindCardToPhone(BindCardToPhoneRequest request) => Process<BindCardToPhoneRequest, object>("bindCardToPhone", request);

		public UserWalletsResult GetUserWallets(UserWalletsRequest request) => Process<UserWalletsRequest, UserWalletsResult>("userWallets", request);

		public CertificateInfoResult GetCertificateInfo(CertificateInfoRequest request) => Process<CertificateInfoRequest, CertificateInfoResult>("getCertificateInfo", request);

		public void RegisterGuest(RegisterGuestRequest request) => Process<RegisterGuestRequest, object>("registerGuest", request);

		public AuthorizeResult TryFindGuest(AuthData authData) => Process<AuthData, AuthorizeResult>("tryFindGuest", authData);

		public ReferrerInfo SetReferrer(SetReferrerRequest request) => Process<SetReferrerRequest, ReferrerInfo>("setReferrer", request);

		public ReferrerInfo GetReferrerInfo(AuthData request) => Process<AuthData, ReferrerInfo>("getReferrerInfo", request);

		public void ActivateCertificate(ActivateCertificateRequest request) => Process<ActivateCertificateRequest, object>("activateCertificate", request);

		/// <summary>
		/// Only the path sent to Main gets the "guests/" prefix, while the pipeline sees the short
		/// name; for example "userWallets" is wrapped and handled as "userWallets" but sent to Main
		/// as "guests/userWallets".
		/// </summary>
		private TResponse Process<TRequest, TResponse>(string method, TRequest request) =>
			pipelineBuilder.WrapHandler(ProcessOnMain<TRequest, TResponse>(syncClientContainer, "guests/" + method), method, Resources.ProcessRequestFailed).Handle(request, method);
	}
}

/*
 * Single-instance WCF endpoint for guest operations that forwards each call unchanged to the guest
 * service held by the base controller. Concurrency is Multiple and no synchronization context is
 * used, so calls can run in parallel on the one instance and the guest service must tolerate that.
 */
using System.ServiceModel;
using Quarimex.Pos.Contracts;
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Contracts.Data.Guests;
using midaRex.Pos.Common.Services;

namespace Quarimex.Pos.Host
{
	/// <summary>
	/// IncludeExceptionDetailInFaults is false, so unhandled exception details are not sent to
	/// clients.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = false,
		UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Multiple)]
	[CallbackBehavior(UseSynchronizationContext = false)]
	public class QuarimexPosGuestsController : BaseQuarimexController<IQuarimexGuestService>, IQuarimexGuestsService
	{
		public QuarimexPosGuestsController(IQuarimexGuestService service) : base(service) { }


		public void BindCardToPhone(BindCardToPhoneRequest request)
		{
			Service.BindCardToPhone(request);
		}

		public UserWalletsResult GetUserWallets(UserWalletsRequest request)
		{
			return Service.GetUserWallets(request);
		}

		public CertificateInfoResult GetCertificateInfo(CertificateInfoRequest request)
		{
			return Service.GetCertificateInfo(request);
		}

		public void RegisterGuest(RegisterGuestRequest request)
		{
			Service.RegisterGuest(request);
		}

		public AuthorizeResult TryFindGuest(AuthData authData)
		{
			return Service.TryFindGuest(authData);
		}

		public ReferrerInfo SetReferrer(SetReferrerRequest request)
		{
			return Service.SetReferrer(request);
		}

		public ReferrerInfo GetReferrerInfo(AuthData request)
		{
			return Service.GetReferrerInfo(request);
		}

		public void ActivateCertificate(ActivateCertificateRequest request)
		{
			Service.ActivateCertificate(request);
		}
	}
}

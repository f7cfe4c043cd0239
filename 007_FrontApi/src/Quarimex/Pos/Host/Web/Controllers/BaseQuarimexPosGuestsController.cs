/*
 * Defines the guest HTTP actions shared by the v1 and v2 guest controllers. Each action passes its
 * request unchanged to the IQuarimexGuestService given to the base class and returns that
 * service's result. The class has no route or authorization attribute of its own, so subclasses
 * supply the URL prefix and access rules, and each ActionName becomes the last path segment.
 */
using Quarimex.Pos.Contracts;
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Contracts.Data.Guests;
using midaRex.Pos.Common.Services;
using Microsoft.AspNetCore.Mvc;

namespace Quarimex.Pos.Host.Web.Controllers
{
    public class BaseQuarimexPosGuestsController : ApiBaseQuarimexController<IQuarimexGuestService>, IQuarimexGuestsService
    {
        public BaseQuarimexPosGuestsController(IQuarimexGuestService service)
            : base(service)
        {
        }

        [HttpPost, ActionName("bindCardToPhone")]
        public void BindCardToPhone(BindCardToPhoneRequest request)
        {
            Service.BindCardToPhone(request);
        }

        [HttpPost, ActionName("userWallets")]
        public UserWalletsResult GetUserWallets(UserWalletsRequest request)
        {
            return Service.GetUserWallets(request);
        }

        [HttpPost, ActionName("getCertificateInfo")]
        public CertificateInfoResult GetCertificateInfo(CertificateInfoRequest request)
        {
            return Service.GetCertificateInfo(request);
        }

        [HttpPost, ActionName("registerGuest")]
        public void RegisterGuest(RegisterGuestRequest request)
        {
            Service.RegisterGuest(request);
        }

        /// <summary>
        /// tryFindGuest and getReferrerInfo take AuthData directly instead of a dedicated request
        /// type.
        /// </summary>
        [HttpPost, ActionName("tryFindGuest")]
        public AuthorizeResult TryFindGuest(AuthData authData)
        {
            return Service.TryFindGuest(authData);
        }

        /// <summary>
        /// setReferrer returns a ReferrerInfo, the same type that getReferrerInfo returns.
        /// </summary>
        [HttpPost, ActionName("setReferrer")]
        public ReferrerInfo SetReferrer(SetReferrerRequest request)
        {
            return Service.SetReferrer(request);
        }

        [HttpPost, ActionName("getReferrerInfo")]
        public ReferrerInfo GetReferrerInfo(AuthData request)
        {
            return Service.GetReferrerInfo(request);
        }

        [HttpPost, ActionName("activateCertificate")]
        public void ActivateCertificate(ActivateCertificateRequest request)
        {
            Service.ActivateCertificate(request);
        }
    }
}

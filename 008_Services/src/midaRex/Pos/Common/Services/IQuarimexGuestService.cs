/*
 * A contract for guest operations: binding cards and activating certificates, reading wallets and
 * certificate info, registering and finding guests, and setting or reading referrers.
 */
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Contracts.Data.Guests;

namespace midaRex.Pos.Common.Services
{
    public interface IQuarimexGuestService
    {
        void BindCardToPhone(BindCardToPhoneRequest request);

        UserWalletsResult GetUserWallets(UserWalletsRequest request);

        CertificateInfoResult GetCertificateInfo(CertificateInfoRequest request);

        void RegisterGuest(RegisterGuestRequest request);

        AuthorizeResult TryFindGuest(AuthData authData);

        ReferrerInfo SetReferrer(SetReferrerRequest request);

        ReferrerInfo GetReferrerInfo(AuthData request);

        void ActivateCertificate(ActivateCertificateRequest request);
    }
}

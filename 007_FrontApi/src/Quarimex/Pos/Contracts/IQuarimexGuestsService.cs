/*
 * WCF contract for guest operations. Each operation takes one raw-JSON request and either returns
 * a raw-JSON result or nothing. TryFindGuest and GetReferrerInfo both take AuthData, while
 * SetReferrer and GetReferrerInfo both return ReferrerInfo.
 */
using System.ServiceModel;
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Contracts.Data.Guests;

namespace Quarimex.Pos.Contracts
{
    [ServiceContract]
    public interface IQuarimexGuestsService
    {
        [OperationContract]
        void BindCardToPhone(BindCardToPhoneRequest request);

        [OperationContract]
        UserWalletsResult GetUserWallets(UserWalletsRequest request);

        [OperationContract]
        CertificateInfoResult GetCertificateInfo(CertificateInfoRequest request);

        [OperationContract]
        void RegisterGuest(RegisterGuestRequest request);

        [OperationContract]
        AuthorizeResult TryFindGuest(AuthData authData);

        [OperationContract]
        ReferrerInfo SetReferrer(SetReferrerRequest request);

        [OperationContract]
        ReferrerInfo GetReferrerInfo(AuthData request);

        [OperationContract]
        void ActivateCertificate(ActivateCertificateRequest request);
    }
}

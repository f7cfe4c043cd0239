/*
 * WCF contract for the main front API. Most requests and results are RawJsonContent types, carried
 * as the JSON text the front sent. The rest are plain strings, decimals or small typed classes, as
 * with the three external-program operations.
 */
using System.ServiceModel;
using Quarimex.Pos.Contracts.Data;

namespace Quarimex.Pos.Contracts
{
    [ServiceContract]
    public interface IQuarimexService
    {
        /// <summary>
        /// C# callers of this interface may pass only userName and password. The other five
        /// parameters then arrive as null.
        /// </summary>
        [OperationContract]
        string GetAccessToken(string userName, string password, string terminalId = null, string clientProtocol = null, string clientType = null, string machineName = null, string rmsVersion = null);

        /// <summary>
        /// Checkin, UpdateOrder and GetPayments all answer with the same CheckinResult type.
        /// </summary>
        [OperationContract]
        CheckinResult Checkin(CheckinRequest request);

        [OperationContract]
        AuthorizeResult Authorize(AuthorizeRequest request);

        [OperationContract]
        void UnbindGuestFromOrder(UnbindGuestFromOrderRequest request);

        [OperationContract]
        void UnbindAllCouponsFromOrder(UnbindAllCouponsFromOrderRequest request);

        [OperationContract]
        CheckinResult UpdateOrder(UpdateOrderRequest request);

        [OperationContract]
        OptimalCombosResult GetOptimalCombos(GetOptimalCombosRequest request);

        [OperationContract]
        CheckinResult GetPayments(GetPaymentsRequest request);

        [OperationContract]
        void Pay(PayRequest request);

        [OperationContract]
        void CancelPay(CancelPayRequest request);

        [OperationContract]
        CloseResult Close(CloseRequest request);

        [OperationContract]
        RefundResult Refund(RefundRequest request);

        /// <summary>
        /// Refund and RefundExternal take different requests but return the same RefundResult type.
        /// </summary>
        [OperationContract]
        RefundResult RefundExternal(RefundExternalRequest request);

        [OperationContract]
        void Reset(ResetRequest request);

        [OperationContract]
        void Abort(AbortRequest request);

        [OperationContract]
        void Synchronize();

        [OperationContract]
        void SynchronizeOperational();

        [OperationContract]
        decimal GetComboProductPrice(GetComboProductPriceRequest request);

        /// <summary>
        /// GetComboPrice and CheckAndGetComboPrice take the same request type. The first returns a
        /// bare decimal, the second a raw-JSON CalculateComboPriceResult.
        /// </summary>
        [OperationContract]
        decimal GetComboPrice(GetComboPriceRequest request);

        [OperationContract]
        CalculateComboPriceResult CheckAndGetComboPrice(GetComboPriceRequest request);

        [OperationContract]
        void BindCertificate(BindCertificateRequest request);

        [OperationContract]
        void PostFrontMonitoringData(PostFrontMonitoringDataRequest request);

        /// <summary>
        /// The request holds a list of ExternalProgramData, each with its own JSON and an Id read
        /// from it. The answer is one revision number.
        /// </summary>
        [OperationContract]
        SaveProgramsResponse SaveExternalPrograms(SaveProgramsRequest request);

        [OperationContract]
        DeleteProgramsResponse DeleteAllExternalPrograms(DeleteProgramsRequest request);

        [OperationContract]
        GetProgramsMaxRevisionResponse GetExternalProgramsMaxRevision(GetProgramsMaxRevisionRequest request);
    }
}

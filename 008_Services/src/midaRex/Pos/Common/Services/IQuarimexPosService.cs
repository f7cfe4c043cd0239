/*
 * A contract for the POS server's front calls: getting an access token, checking in, authorizing
 * guests, changing orders, pricing combos, paying, closing, refunding, resetting or aborting
 * orders, binding certificates and posting monitoring data.
 */
using Quarimex.Pos.Contracts.Data;

namespace midaRex.Pos.Common.Services
{
    public interface IQuarimexPosService
    {
        /// <summary>
        /// Only the user name and password are required; the terminal, client protocol, client
        /// type, machine name and version default to null.
        /// </summary>
        string GetAccessToken(string userName, string password, string terminalId = null, string clientProtocol = null, string clientType = null, string machineName = null, string rmsVersion = null);

        CheckinResult Checkin(CheckinRequest request);

        AuthorizeResult Authorize(AuthorizeRequest request);

        void UnbindGuestFromOrder(UnbindGuestFromOrderRequest request);

        void UnbindAllCouponsFromOrder(UnbindAllCouponsFromOrderRequest request);

        CheckinResult UpdateOrder(UpdateOrderRequest request);

        OptimalCombosResult GetOptimalCombos(GetOptimalCombosRequest request);

        CheckinResult GetPayments(GetPaymentsRequest request);

        void Pay(PayRequest request);

        void CancelPay(CancelPayRequest request);

        CloseResult Close(CloseRequest request);

        RefundResult Refund(RefundRequest request);

        RefundResult RefundExternal(RefundExternalRequest request);

        void Reset(ResetRequest request);

        void Abort(AbortRequest request);

        decimal GetComboProductPrice(GetComboProductPriceRequest request);

        decimal GetComboPrice(GetComboPriceRequest request);

        CalculateComboPriceResult CheckAndGetComboPrice(GetComboPriceRequest request);

        void BindCertificate(BindCertificateRequest request);

        void PostFrontMonitoringData(PostFrontMonitoringDataRequest request);

    }
}

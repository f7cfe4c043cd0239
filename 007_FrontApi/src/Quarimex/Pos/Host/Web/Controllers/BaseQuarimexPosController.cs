/*
 * Defines the point-of-sale HTTP actions that the versioned controllers inherit, each a one-line
 * pass-through. Order, payment, refund, combo pricing, certificate and monitoring calls go to the
 * contract service held by the base class. Synchronization goes to the injected sync service, and
 * external-program storage goes to the programs service. The class has no route or authorization
 * attribute, so the URL prefix and whether a caller must authenticate come from the subclass; each
 * ActionName gives the last path segment.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using Quarimex.Pos.Contracts;
using Quarimex.Pos.Contracts.Data;
using midaRex.Pos.Common.Services;
using midaRex.Pos.Synchronization;
using midaRex.Pos.Synchronization.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace Quarimex.Pos.Host.Web.Controllers
{
    public class BaseQuarimexPosController : ApiBaseQuarimexController<IQuarimexPosService>, IQuarimexService
    {
        private readonly UniformSynchronizeService syncService;

        private readonly IProgramsService programsService;

        /// <summary>
        /// The contract service is passed to ApiBaseQuarimexController and read back through its
        /// Service property. The sync and programs services stay here for the few actions that
        /// Service does not handle.
        /// </summary>
        public BaseQuarimexPosController(UniformSynchronizeService syncService, IQuarimexPosService service, IProgramsService programsService)
            : base(service)
        {
            this.syncService = syncService;
            this.programsService = programsService;
        }

        /// <summary>
        /// A GET that takes the credentials and terminal details as query-string parameters.
        /// AllowAnonymous marks it as callable without authorization. In
        /// AccessTokenAuthorizationFilter, this path records the client address and user agent
        /// instead of checking a token. Omitted optional parameters arrive as null.
        /// </summary>
        [HttpGet, ActionName("getAccessToken"), AllowAnonymous]
        public string GetAccessToken(string userName, string password, string terminalId = null, string clientProtocol = null, string clientType = null, string machineName = null, string rmsVersion = null)
        {
            return Service.GetAccessToken(userName, password, terminalId, clientProtocol, clientType, machineName, rmsVersion);
        }

        [HttpPost, ActionName("checkin")]
        public CheckinResult Checkin(CheckinRequest request)
        {
            return Service.Checkin(request);
        }

        [HttpPost, ActionName("authorize")]
        public AuthorizeResult Authorize(AuthorizeRequest request)
        {
            return Service.Authorize(request);
        }

        [HttpPost, ActionName("unbindGuestFromOrder")]
        public void UnbindGuestFromOrder(UnbindGuestFromOrderRequest request)
        {
            Service.UnbindGuestFromOrder(request);
        }

        [HttpPost, ActionName("unbindAllCouponsFromOrder")]
        public void UnbindAllCouponsFromOrder(UnbindAllCouponsFromOrderRequest request)
        {
            Service.UnbindAllCouponsFromOrder(request);
        }

        [HttpPost, ActionName("update")]
        public CheckinResult UpdateOrder(UpdateOrderRequest request)
        {
            return Service.UpdateOrder(request);
        }

        [HttpPost, ActionName("optimalCombos")]
        public OptimalCombosResult GetOptimalCombos(GetOptimalCombosRequest request)
        {
            return Service.GetOptimalCombos(request);
        }

        /// <summary>
        /// Despite its name, getPayments returns a CheckinResult, the same type that checkin and
        /// update return.
        /// </summary>
        [HttpPost, ActionName("getPayments")]
        public CheckinResult GetPayments(GetPaymentsRequest request)
        {
            return Service.GetPayments(request);
        }

        [HttpPost, ActionName("pay")]
        public void Pay(PayRequest request)
        {
            Service.Pay(request);
        }

        [HttpPost, ActionName("cancelPay")]
        public void CancelPay(CancelPayRequest request)
        {
            Service.CancelPay(request);
        }

        [HttpPost, ActionName("close")]
        public CloseResult Close(CloseRequest request)
        {
            return Service.Close(request);
        }

        [HttpPost, ActionName("refund")]
        public RefundResult Refund(RefundRequest request)
        {
            return Service.Refund(request);
        }

        /// <summary>
        /// Returns the same RefundResult type as refund, but takes a RefundExternalRequest.
        /// </summary>
        [HttpPost, ActionName("refundExternal")]
        public RefundResult RefundExternal(RefundExternalRequest request)
        {
            return Service.RefundExternal(request);
        }

        [HttpPost, ActionName("reset")]
        public void Reset(ResetRequest request)
        {
            Service.Reset(request);
        }

        [HttpPost, ActionName("abort")]
        public void Abort(AbortRequest request)
        {
            Service.Abort(request);
        }

        /// <summary>
        /// Runs a synchronization through UniformSynchronizeService with the argument false and
        /// returns nothing. Because it is a GET, requesting the URL alone starts it.
        /// </summary>
        [HttpGet, ActionName("sync")]
        public void Synchronize()
        {
            syncService.Synchronize(false);
        }

        [HttpGet, ActionName("syncOperational")]
        public void SynchronizeOperational()
        {
        }

        /// <summary>
        /// comboProductPrice and comboPrice return a bare decimal. comboCheckAndPrice takes the
        /// same GetComboPriceRequest as comboPrice but returns a CalculateComboPriceResult.
        /// </summary>
        [HttpPost, ActionName("comboProductPrice")]
        public decimal GetComboProductPrice(GetComboProductPriceRequest request)
        {
            return Service.GetComboProductPrice(request);
        }

        [HttpPost, ActionName("comboPrice")]
        public decimal GetComboPrice(GetComboPriceRequest request)
        {
            return Service.GetComboPrice(request);
        }

        [HttpPost, ActionName("comboCheckAndPrice")]
        public CalculateComboPriceResult CheckAndGetComboPrice(GetComboPriceRequest request)
        {
            return Service.CheckAndGetComboPrice(request);
        }

        [HttpPost, ActionName("bindCertificate")]
        public void BindCertificate(BindCertificateRequest request)
        {
            Service.BindCertificate(request);
        }

        [HttpPost, ActionName("postFrontMonitoringData")]
        public void PostFrontMonitoringData(PostFrontMonitoringDataRequest request)
        {
            Service.PostFrontMonitoringData(request);
        }
        
        /// <summary>
        /// The three external-program actions go to programsService rather than to Service.
        /// </summary>
        [HttpPost, ActionName("saveExternalPrograms")]
        public SaveProgramsResponse SaveExternalPrograms(SaveProgramsRequest request)
        {
            return programsService.Save(request);
        }

        [HttpPost, ActionName("deleteAllExternalPrograms")]
        public DeleteProgramsResponse DeleteAllExternalPrograms(DeleteProgramsRequest request)
        {
            return programsService.DeleteAllPrograms();
        }

        [HttpPost, ActionName("getExternalProgramsMaxRevision")]
        public GetProgramsMaxRevisionResponse GetExternalProgramsMaxRevision(GetProgramsMaxRevisionRequest request)
        {
            return programsService.GetMaxRevision();
        }
    }
}

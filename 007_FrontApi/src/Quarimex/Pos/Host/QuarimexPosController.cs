/*
 * WCF facade for front-end POS calls. One shared instance answers calls concurrently and passes
 * most requests straight to the injected IQuarimexPosService. Synchronization goes to the
 * synchronize service, and external program storage goes to the programs service. Apart from two
 * null checks, request validation is left to the services behind it.
 */
using System;
using System.ServiceModel;
using Quarimex.Pos.Contracts;
using Quarimex.Pos.Contracts.Data;
using midaRex.Pos.Common.Services;
using midaRex.Pos.Synchronization.Services;

namespace Quarimex.Pos.Host
{
	/// <summary>
	/// Name sets the service name used in WCF metadata, so that name differs from the class name.
	/// </summary>
	[ServiceBehavior(
		Name = "QuarimexService",
		InstanceContextMode = InstanceContextMode.Single,
		UseSynchronizationContext = false,
		ConcurrencyMode = ConcurrencyMode.Multiple
		)]
	[System.ServiceModel.CallbackBehavior(UseSynchronizationContext = false)]
	public sealed class QuarimexPosController : BaseQuarimexController<IQuarimexPosService>, IQuarimexService
	{
		private readonly UniformSynchronizeService syncService;
		private readonly IProgramsService programsService;

		internal const string DefaultTerminalId = "unknown";

		/// <summary>
		/// All three dependencies are stored once and shared by every concurrent call.
		/// </summary>
		public QuarimexPosController(UniformSynchronizeService syncService, IQuarimexPosService service, IProgramsService programsService)
			: base(service)
		{
			this.syncService = syncService;
			this.programsService = programsService;
		}

		/// <summary>
		/// Получить токен доступа
		/// </summary>
		/// <param name="userName">Логин</param>
		/// <param name="password">Пароль</param>
		/// <param name="terminalId">Идентификатор кассового терминала или рабочей станции</param>
		/// <returns>Токен доступа (JWT-токен)</returns>
		public string GetAccessToken(
			string userName,
			string password,
			string terminalId = null,
			string clientProtocol = null,
			string clientType = null,
			string machineName = null,
			string rmsVersion = null)
		{
			// Optional values the caller leaves out reach the service as null.
			return Service.GetAccessToken(userName, password, terminalId, clientProtocol, clientType, machineName, rmsVersion);
		}

		public CheckinResult Checkin(CheckinRequest request)
		{
			return Service.Checkin(request);
		}

		/// <summary>
		/// Авторизация гостя
		/// </summary>
		public AuthorizeResult Authorize(AuthorizeRequest request)
		{
			return Service.Authorize(request);
		}

		/// <summary>
		/// Отвязать гостя от заказа
		/// </summary>
		/// <exception cref="ArgumentNullException"></exception>
		public void UnbindGuestFromOrder(UnbindGuestFromOrderRequest request)
		{
			// Unlike most methods here, this one rejects a null request before the service sees
			// it.
			if (request == null) throw new ArgumentNullException(nameof(request));

			Service.UnbindGuestFromOrder(request);
		}

		public void UnbindAllCouponsFromOrder(UnbindAllCouponsFromOrderRequest request)
		{
			if (request == null) throw new ArgumentNullException(nameof(request));

			Service.UnbindAllCouponsFromOrder(request);
		}

		public CheckinResult UpdateOrder(UpdateOrderRequest request)
		{
			return Service.UpdateOrder(request);
		}

        /// <summary>
        /// Получить оптимальные комбо
        /// </summary>
        public OptimalCombosResult GetOptimalCombos(GetOptimalCombosRequest request)
        {
            return Service.GetOptimalCombos(request);
        }

        /// <summary>
        /// Получить дополнительную информацию по заказу
        /// </summary>
        public CheckinResult GetPayments(GetPaymentsRequest request)
		{
			// Returns a CheckinResult, the same result type as Checkin and UpdateOrder.
			return Service.GetPayments(request);
		}

		public void Pay(PayRequest request)
		{
			Service.Pay(request);
		}

		public CloseResult Close(CloseRequest request)
		{
			return Service.Close(request);
		}

		public void CancelPay(CancelPayRequest request)
		{
			Service.CancelPay(request);
		}

		public RefundResult Refund(RefundRequest request)
		{
			return Service.Refund(request);
		}

		public RefundResult RefundExternal(RefundExternalRequest request)
		{
			return Service.RefundExternal(request);
		}

		public void Reset(ResetRequest request)
		{
			Service.Reset(request);
		}

		public void Abort(AbortRequest request)
		{
			Service.Abort(request);
		}

		public decimal GetComboProductPrice(GetComboProductPriceRequest request)
		{
			// Prices come back as plain decimals, with no result wrapper.
			return Service.GetComboProductPrice(request);
		}

		public decimal  GetComboPrice(GetComboPriceRequest request)
		{
			return Service.GetComboPrice(request);
		}

		/// <summary>
		/// Takes the same request type as GetComboPrice but returns a result object instead of a
		/// bare decimal.
		/// </summary>
		public CalculateComboPriceResult CheckAndGetComboPrice(GetComboPriceRequest request)
		{
			return Service.CheckAndGetComboPrice(request);
		}

		public void BindCertificate(BindCertificateRequest request)
		{
			Service.BindCertificate(request);
		}

		public void PostFrontMonitoringData(PostFrontMonitoringDataRequest request)
		{
			Service.PostFrontMonitoringData(request);
		}

		public void Synchronize()
		{
			// Goes to the synchronize service rather than the POS service, always passing false.
			syncService.Synchronize(false);
		}

		public void SynchronizeOperational()
		{
		}

		public SaveProgramsResponse SaveExternalPrograms(SaveProgramsRequest request)
		{
			return programsService.Save(request);
		}

		public DeleteProgramsResponse DeleteAllExternalPrograms(DeleteProgramsRequest request)
		{
			// The request argument is not read, and every external program is deleted.
			return programsService.DeleteAllPrograms();
		}

		public GetProgramsMaxRevisionResponse GetExternalProgramsMaxRevision(GetProgramsMaxRevisionRequest request)
		{
			// Also ignores its request and asks the programs service for the highest stored
			// revision.
			return programsService.GetMaxRevision();
		}
	}
}

using System.Runtime.Serialization;

namespace jalneLio.Common.Enums;

/// <summary>
/// Версия протокола подключения
/// </summary>
[DataContract(Name = "clientProtocol")]
public enum ClientProtocol
{
    /// <summary>
    /// Стабильный протокол
    /// </summary>
    [EnumMember]
    Basic = 1,

    /// <summary>
    /// Изменения протокола 10.04.2012
    /// </summary>
    /// <remarks>
    /// 1) CreateOrUpdateGuest всегда возвращается гость (так же как и upsertCustomer) <br/>
    /// 2) RemoveCoupon без &lt;c&gt;sum&lt;/c&gt; возвращает все купоны <br/>
    /// 3) ConfirmActionsPerformances имеет доп осн &lt;c&gt;transactionId&lt;/c&gt; и обратно &lt;c&gt;GuestWalletBalanceChange&lt;/c&gt;
    /// и возвращает гостя
    /// </remarks>
    [EnumMember]
    BasicV2 = 2,

    /// <summary>
    /// В protocol v2 (XBO-2376) в запрос на запись операции по картам лояльности добавлено поле <see cref="OperationAmount"/>.
    /// </summary>
    [EnumMember]
    V3LoyaltyOperationAmount = 3,

    /// <summary>
    /// Добавлено поле Size в FreeProduct. См. COR-1910
    /// </summary>
    [EnumMember]
    V4FreeProductSize = 4,

    /// <summary>
    /// Добавлено поле LastActivationDate в Guest
    /// XBO-2733: Время обновления записей в базе данных на POS
    /// </summary>
    [EnumMember]
    V5InternalDatabaseChanges = 5,

    /// <summary>
    /// XBO-2916: Добавлено поле Referrer в Delivery, DeliveryTerminal, OrdersToResolveRequest
    /// </summary>
    [EnumMember]
    V6DeliveryReferrer = 6,

    /// <summary>
    /// XBO-3030: Функция OptimalCombo. Добавлены запросы IncomingDiscounts, IncomingCombos.
    /// </summary>
    [EnumMember]
    V7OptimalComboFunction = 7,

    /// <summary>
    /// COR-430: IncomingUpdateRequest has new field HasBraratroCardDiscounts
    /// </summary>
    [EnumMember]
    V8UpdateRequestHasBraratroCardDiscounts = 8,

    /// <summary>
    /// XBO-4508
    /// </summary>
    [EnumMember]
    V9UpdateRequestDynamicDiscounts = 9,

    /// <summary>
    /// XBO-5050
    /// </summary>
    [EnumMember]
    V10AddedWelcomeBonus = 10,

    /// <summary>
    /// XBOH-289
    ///     POST api/2/wallet/getExchangeRates запрос и ответ
    ///     GET api/2/wallet/guest/{guestId}/getExchangeRates запрос
    ///     в GuestWalletBalances параметр WithdrawExchangeRate
    /// </summary>
    [EnumMember]
    V11AddedWithdrawExchangeRate = 11,

    /// <summary>
    /// XBOH-2573
    /// </summary>
    [EnumMember]
    V12AddedFrontMonitoring = 12,

    /// <summary>
    /// XBOH-3176
    /// </summary>
    [EnumMember]
    V13AddedOrderTypeId = 13,

    /// <summary>
    /// XBOH-4525 - в <see cref="IncomingOrderRequest"/> добавлены товары с информацией о купонах <br/>
    /// XBOH-4846 - в <see cref="IncomingOrderRequest"/> добавлен <see cref="Request.TerminalId"/> <br/>
    /// XBOH-5128 - в <see cref="IncomingDiscountRequest"/> добавлен <see cref="Request.TerminalId"/> <br/>
    /// XBOH-6879 - в <see cref="PaymentItem"/> добавлен <see cref="PaymentItem.ProviderData"/>
    /// </summary>
    [EnumMember]
    V14AddedCouponsAndTerminalIdAndTags = 14,

    /// <summary>
    /// Each version is one above the previous one, and none is 0. An unset value therefore is not a
    /// named member, and DataContract serialization rejects it.
    /// </summary>
    [EnumMember]
    V15AddedExternalCombo = 15,

    /// <summary>
    /// COR-11749
    /// </summary>
    [EnumMember]
    V16AddedSavingProgramsApi = 16,

    /// <summary>
    /// DataContract writes the member name, not the number. Renaming any member changes what goes
    /// over the wire, and peers using the old name fail to read it.
    /// </summary>
    [EnumMember]
    V17AddedUseWcf = 17,

    [EnumMember]
    V18ManualConditionCashierScreenApplicability = 18,

    [EnumMember]
    V19UnbindAllCouponsFromOrder = 19,

    /// <summary>
    /// A new version goes after this one with the next number, 21.
    /// </summary>
    [EnumMember]
    V20ComboSizeAddedToOrderItem = 20,
}

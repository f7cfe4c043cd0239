using System;
using System.Net;
using jalneLio.Common.Enums.Attributes;

#pragma warning disable 618

namespace jalneLio.Common.Enums;

/// <summary>
/// НЕ добавляйте сюда новых ошибок. Новые ошибки добавляйте в enum <see cref="jalneLio.Common.Exceptions.ErrorCodes"/>.
/// </summary>
[ErrorCodesContainer("Workflow")]
[Obsolete("COR-5733: Use jalneLio.Common.Exceptions.ErrorCodes instead")]
public enum LoyaltyError
{
    /// <summary>
    /// Неизвестная ошибка
    /// </summary>
    [ErrorCodeDescription("Unknown workflow error", HttpStatusCode.InternalServerError)]
    UnknownError = 0,

    /// <summary>
    /// Одновременно можно активировать только один купон
    /// </summary>
    [ErrorCodeDescription("Only one coupon is supported")]
    MultipleCoupons = 1,

    /// <summary>
    /// Не существует купона с таким номером
    /// </summary>
    [ErrorCodeDescription("Coupon is not found by number")]
    WrongCouponNumber = 2,

    /// <summary>
    /// Купон уже активирован
    /// </summary>
    [ErrorCodeDescription("Coupon is already activated")]
    CouponActivated = 3,

    /// <summary>
    /// Предложения с таким кодом не найдено
    /// </summary>
    [ErrorCodeDescription("Invalid marketing campaign action id")]
    WrongCampaignActionId = 4,

    /// <summary>
    /// Гость не найден
    /// </summary>
    [ErrorCodeDescription("Invalid guest phone")]
    InvalidPhone = 5,

    /// <summary>
    /// Купон был использован в заказе и отменен
    /// </summary>
    [ErrorCodeDescription("Coupon is already deleted")]
    CouponDeleted = 6,
}

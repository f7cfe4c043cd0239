/*
 * Kind of API client: Default, which is zero, or Delivery.
 */
namespace jalneLio.Common.Enums;

public enum ApiClientType
{
    Default = 0,
    Delivery = 1
}

/*
 * Access state of an API client, where Allowed is zero and the default.
 */
namespace jalneLio.Common.Enums;

public enum ApiClientState
{
    Allowed = 0,
    Banned = 1
}

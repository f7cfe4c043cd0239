/*
 * Global roles as bit flags, so one value holds several roles. The two composite members are masks
 * that HasAnyRole can test against.
 */
using System;

namespace jalneLio.Common.Enums;

[Flags]
public enum DaldeZaGlobalRoles
{
    None = 0,
    Users = 1 << 0,
    BraratroOperators = 1 << 1,
    BraratroAdmins = 1 << 2,
    BraratroSupport = 1 << 3,
    BraratroBetaTesters = 1 << 4,
    AdminOrSupport = BraratroAdmins | BraratroSupport, //12
    AdminOrSupportOrOperator = BraratroAdmins | BraratroSupport | BraratroOperators, //14
}

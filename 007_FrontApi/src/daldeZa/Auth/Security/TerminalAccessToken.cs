/*
 * Carries a terminal's identifier and the UTC moment its access ends.
 */
using System;

namespace daldeZa.Auth.Security
{
    public class TerminalAccessToken : ITerminalAccessToken
    {
        public string TerminalId { get; set; }

        public DateTime ExpiresUtc { get; set; }
    }
}

/*
 * Fixed English messages for POS server errors about the login, the protocol version, request
 * processing and access tokens; ProcessRequestFailed holds one format placeholder.
 */
namespace midaRex.Pos.Common
{
	public static class Resources
	{
		public const string LoginDiffersFromExisting = "The login differs from the one this POS server is registered with.";
		public const string PosClientProtocolVersionCantBeLower = "The POS server's client protocol version can't be lower than the terminal's: update the POS server.";
		public const string ProcessRequestFailed = "The POS server could not process the request '{0}'.";
		public const string GetAccessTokenFailed = "The POS server could not issue an access token.";
	}
}

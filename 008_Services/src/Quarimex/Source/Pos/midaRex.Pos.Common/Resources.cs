namespace midaRex.Pos.Common
{
	public static class Resources
	{
		public const string LoginDiffersFromExisting = "The login differs from the one this POS server is registered with.";
		public const string PosClientProtocolVersionCantBeLower = "The POS server's client protocol version can't be lower than the terminal's: update the POS server.";
	}
}

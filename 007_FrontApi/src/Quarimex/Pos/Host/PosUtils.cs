/*
 * Restarts the POS service by ending the process with exit code 0.
 */
using System;
using midaRex.Pos.Common;

namespace Quarimex.Pos.Host
{
	public class PosUtils : IPosUtils
	{
		public void PosServiceRestart()
		{
			Environment.Exit(0);
		}
	}
}

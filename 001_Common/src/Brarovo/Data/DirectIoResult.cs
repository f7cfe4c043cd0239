/*
 * Result type that adds an AgentDocument to what AgentOkDeviceResult holds. Its public constructor
 * passes its first eight arguments to the base in the same order and keeps only the document.
 */
using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("DirectIoResult")]
	public class DirectIoResult : AgentOkDeviceResult
	{
		private AgentDocument document;

		protected DirectIoResult()
		{
		}

		public DirectIoResult(Guid? agentId, long localTime, string name, Guid? taskId, bool success, string message, bool warnings, Guid? deviceId, AgentDocument document) : base(agentId, localTime, name, taskId, success, message, warnings, deviceId)
		{
			this.document = document;
		}

		public AgentDocument Document
		{
			get { return document; }
			set { document = value; }
		}
	}
}

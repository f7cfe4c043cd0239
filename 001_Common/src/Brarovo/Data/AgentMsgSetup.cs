using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	/// <summary>
	/// Сообщение от агента о том, что ему установили параметры. 
	/// </summary>
	[DataClass( "AgentMsgSetup" )]
	public class AgentMsgSetup : AgentMessage
	{
		/// <summary>
		/// Holds the reference passed in, unchecked; it may be null.
		/// </summary>
		private DeviceSettings settings;

		/// <summary>
		/// Конструктор для путников сквозь время и пространство.
		/// </summary>
		protected AgentMsgSetup()
		{
		}

		/// <summary>
		/// Конструктор.
		/// </summary>
		public AgentMsgSetup( bool success, Guid? id, Guid? deviceId, DeviceSettings settings )
			: base( success, id, deviceId )
		{
			this.settings = settings;
		}

		public DeviceSettings Settings
		{
			get
			{
				return settings;
			}
			set
			{
				this.settings = value;
			}
		}
	}
}

using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	/// <summary>
	/// Задача на конфигурирование агента, включающая удаление устройства.
	/// </summary>
	[DataClass( "RemoveDeviceTask" )]
	public class RemoveDeviceTask : AgentConfigTask
	{
		/// <summary>
		/// Nullable; the identifier is stored as passed, without validation, and may be null.
		/// </summary>
		private Guid? removeId;

		/// <summary>
		/// Конструктор для путников сквозь время и пространство.
		/// </summary>
		protected RemoveDeviceTask()
		{
		}

		/// <summary>
		/// Конструктор.
		/// </summary>
		public RemoveDeviceTask( bool success, Guid? id, Guid? deviceId, Guid? removeId )
			: base( success, id, deviceId )
		{
			this.removeId = removeId;
		}

		public Guid? RemoveId
		{
			get
			{
				return removeId;
			}
			set
			{
				removeId = value;
			}
		}
	}
}

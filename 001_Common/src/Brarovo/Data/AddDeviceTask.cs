using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	/// <summary>
	/// Задача на конфигурирование агента, включающая добавление устройства.
	/// </summary>
	[DataClass( "AddDeviceTask" )]
	public class AddDeviceTask : AgentConfigTask
	{
		/// <summary>
		/// Nullable so the task can carry no new device identifier. All three values are kept as
		/// passed, without validation.
		/// </summary>
		private Guid? newId;

		private string newModel;

		private DeviceSettings newSettings;

		/// <summary>
		/// Конструктор для путников сквозь время и пространство.
		/// </summary>
		protected AddDeviceTask()
		{
		}

		/// <summary>
		/// Конструктор.
		/// </summary>
		public AddDeviceTask( bool success, Guid? id, Guid? deviceId, Guid? newId, string newModel, DeviceSettings newSettings )
			: base( success, id, deviceId )
		{
			// Null arguments are accepted and stored as they are.
			this.newId = newId;
			this.newModel = newModel;
			this.newSettings = newSettings;
		}

		public Guid? NewId
		{
			get
			{
				return newId;
			}
			set
			{
				newId = value;
			}
		}

		public string NewModel
		{
			get
			{
				return newModel;
			}
			set
			{
				newModel = value;
			}
		}

		public DeviceSettings NewSettings
		{
			get
			{
				return newSettings;
			}
			set
			{
				newSettings = value;
			}
		}
	}
}

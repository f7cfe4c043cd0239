/*
 * Holds POS synchronization tuning values in memory and changes them from server commands. Each
 * value sits in a private field behind a property whose setter writes a warning with the old and
 * new value before storing it. ApplyCommand reads a JSON parameter object from a ServerCommand and
 * assigns only those values that are present and differ from the current ones, so unchanged
 * settings produce no log line. Nothing here persists the values; they last as long as the
 * instance.
 */
using System;
using Quarimex.Common;
using Quarimex.Server.Contracts.Data.Synchronize.ServerCommands;
using Quarimex.Server.Contracts.Data.Synchronize.ServerCommands.Parameters;
using jalneLio.Common;
using jalneLio.Common.Logging;

namespace Quarimex.Pos.Domain
{
	public class PosSettingsManager
	{
		/// <summary>
		/// One logger per instance, named after this type; every setter below writes through it.
		/// </summary>
		private readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(PosSettingsManager));

		/// <summary>
		/// Fields start at zero, false or TimeSpan.Zero until a setter or ApplyCommand gives them a
		/// value.
		/// </summary>
		private int guestsBatchSize;
		private TimeSpan offlineThreshold;
		private int synchronizeTimeout;
		private int singleGuestSynchronizeTimeout;
		private int getCommandsTimeout;
		private int synchronizeTtl;
		private TimeSpan sentDataExpirationPeriod;
		private bool useHttpSync;
		private int timeSynchronizeTimeout;
		private int singleGuestSynchronizeTtl;
		private TimeSpan offlinePeriod;
		private bool comboAutoPickEnabled;
		private int resyncIntervalInSeconds;
		private bool useWcf;
		private bool useOnewaySync;

		public int GuestsBatchSize
		{
			get { return guestsBatchSize; }
			// The warning is written on every assignment, even when the value is the same; only
			// ApplyCommand filters out unchanged values.
			set
			{
				Log.WarnFormat("GuestsBatchSize has been changed from {0} to {1}", guestsBatchSize, value);
				guestsBatchSize = value;
			}
		}

		public TimeSpan OfflineThreshold
		{
			get { return offlineThreshold; }
			set
			{
				// TimeSpan values appear in the log in their default form, e.g. 00:05:00 for five
				// minutes.
				Log.WarnFormat("OfflineThreshold has been changed from {0} to {1}", offlineThreshold, value);
				offlineThreshold = value;
			}
		}

		public int SynchronizeTimeout
		{
			get { return synchronizeTimeout; }
			// Like every setter here, it stores any value, including zero or negative, without a
			// check.
			set
			{
				Log.WarnFormat("SynchronizeTimeout has been changed from {0} to {1}", synchronizeTimeout, value);
				synchronizeTimeout = value;
			}
		}

		public int SingleGuestSynchronizeTimeout
		{
			get { return singleGuestSynchronizeTimeout; }
			set
			{
				Log.WarnFormat("SingleGuestSynchronizeTimeout has been changed from {0} to {1}", singleGuestSynchronizeTimeout, value);
				singleGuestSynchronizeTimeout = value;
			}
		}

		public int GetCommandsTimeout
		{
			get { return getCommandsTimeout; }
			set
			{
				Log.WarnFormat("GetCommandsTimeout has been changed from {0} to {1}", getCommandsTimeout, value);
				getCommandsTimeout = value;
			}
		}

		public int SynchronizeTtl
		{
			get { return synchronizeTtl; }
			set
			{
				Log.WarnFormat("SynchronizeTtl has been changed from {0} to {1}", synchronizeTtl, value);
				synchronizeTtl = value;
			}
		}

		public TimeSpan SentDataExpirationPeriod
		{
			get { return sentDataExpirationPeriod; }
			set
			{
				Log.WarnFormat("SentDataExpirationPeriod has been changed from {0} to {1}", sentDataExpirationPeriod, value);
				sentDataExpirationPeriod = value;
			}
		}

		public bool UseHttpSync
		{
			get { return useHttpSync; }
			set
			{
				Log.WarnFormat("UseHttpSync has been changed from {0} to {1}", useHttpSync, value);
				useHttpSync = value;
			}
		}

		public int TimeSynchronizeTimeout
		{
			get { return timeSynchronizeTimeout; }
			set
			{
				Log.WarnFormat("TimeSynchronizeTimeout has been changed from {0} to {1}", timeSynchronizeTimeout, value);
				timeSynchronizeTimeout = value;
			}
		}

		public int SingleGuestSynchronizeTtl
		{
			get { return singleGuestSynchronizeTtl; }
			set
			{
				Log.WarnFormat("SingleGuestSynchronizeTtl has been changed from {0} to {1}", singleGuestSynchronizeTtl, value);
				singleGuestSynchronizeTtl = value;
			}
		}

		public TimeSpan OfflinePeriod
		{
			get { return offlinePeriod; }
			set
			{
				Log.WarnFormat("OfflinePeriod has been changed from {0} to {1}", offlinePeriod, value);
				offlinePeriod = value;
			}
		}

		public bool ComboAutoPickEnabled
		{
			get { return comboAutoPickEnabled; }
			set
			{
				Log.WarnFormat("ComboAutoPickEnabled has been changed from {0} to {1}", comboAutoPickEnabled, value);
				comboAutoPickEnabled = value;
			}
		}

		/// <summary>
		/// Интервал ресинхронизации времени POS машины о сервером на случай переключения на другого сервера
		/// </summary>
		public int ResyncIntervalInSeconds
		{
			get { return resyncIntervalInSeconds; }
			// Only stores the number; this setter does not pass it to any time resynchronizer or
			// to PosServerState.
			set
			{
				Log.WarnFormat("ResyncIntervalInSeconds has been changed from {0} to {1}", resyncIntervalInSeconds, value);
				resyncIntervalInSeconds = value;
			}
		}

		/// <summary>
		/// Переключение на одностороннюю синхронизацию POS->Main
		/// </summary>
		public bool UseOnewaySync
		{
			get { return useOnewaySync; }
			set
			{
				Log.WarnFormat("UseOnewaySync has been changed from {0} to {1}", useOnewaySync, value);
				useOnewaySync = value;
			}
		}

		public bool UseWcf
		{
			get { return useWcf; }
			set
			{
				Log.WarnFormat("UseWcf has been changed from {0} to {1}", useWcf, value);
				useWcf = value;
			}
		}

		/// <summary>
		/// Null parameters leave the current value as it is. The comparison lifts the property to a
		/// nullable, so with GuestsBatchSize 100 a command carrying 100 assigns and logs nothing,
		/// while 200 assigns and logs "from 100 to 200". Changed settings are assigned in the order
		/// below, with one warning each.
		/// </summary>
		public void ApplyCommand(ServerCommand command)
		{
			// Each member of the parameter object is nullable, and a null member means that
			// setting is not part of the command.
			var commandParams = command.CommandParametersJson.FromJson<PosSettingsParameters>();

			// The null check comes first because .Value on a null member would throw; != alone
			// returns true for null against a value.
			if (commandParams.GuestsBatchSize != null && GuestsBatchSize != commandParams.GuestsBatchSize)
				GuestsBatchSize = commandParams.GuestsBatchSize.Value;

			if (commandParams.OfflineThreshold != null && OfflineThreshold != commandParams.OfflineThreshold)
				OfflineThreshold = commandParams.OfflineThreshold.Value;

			if (commandParams.SynchronizeTimeout != null && SynchronizeTimeout != commandParams.SynchronizeTimeout)
				SynchronizeTimeout = commandParams.SynchronizeTimeout.Value;

			if (commandParams.SingleGuestSynchronizeTimeout != null && SingleGuestSynchronizeTimeout != commandParams.SingleGuestSynchronizeTimeout)
				SingleGuestSynchronizeTimeout = commandParams.SingleGuestSynchronizeTimeout.Value;

			if (commandParams.GetCommandsTimeout != null && GetCommandsTimeout != commandParams.GetCommandsTimeout)
				GetCommandsTimeout = commandParams.GetCommandsTimeout.Value;

			if (commandParams.SynchronizeTtl != null && SynchronizeTtl != commandParams.SynchronizeTtl)
				SynchronizeTtl = commandParams.SynchronizeTtl.Value;

			if (commandParams.SentDataExpirationPeriod != null && SentDataExpirationPeriod != commandParams.SentDataExpirationPeriod)
				SentDataExpirationPeriod = commandParams.SentDataExpirationPeriod.Value;

			// Bool settings follow the same rule: false sent while the current value is true
			// assigns and logs, while null does nothing.
			if (commandParams.UseHttpSync != null && UseHttpSync != commandParams.UseHttpSync)
				UseHttpSync = commandParams.UseHttpSync.Value;

			if (commandParams.TimeSynchronizeTimeout != null && TimeSynchronizeTimeout != commandParams.TimeSynchronizeTimeout)
				TimeSynchronizeTimeout = commandParams.TimeSynchronizeTimeout.Value;

			if (commandParams.SingleGuestSynchronizeTtl != null && SingleGuestSynchronizeTtl != commandParams.SingleGuestSynchronizeTtl)
				SingleGuestSynchronizeTtl = commandParams.SingleGuestSynchronizeTtl.Value;

			if (commandParams.OfflinePeriod != null && OfflinePeriod != commandParams.OfflinePeriod)
				OfflinePeriod = commandParams.OfflinePeriod.Value;

			if (commandParams.ComboAutoPickEnabled != null && ComboAutoPickEnabled != commandParams.ComboAutoPickEnabled)
				ComboAutoPickEnabled = commandParams.ComboAutoPickEnabled.Value;

			if (commandParams.ResyncIntervalInSeconds != null && ResyncIntervalInSeconds != commandParams.ResyncIntervalInSeconds)
				ResyncIntervalInSeconds = commandParams.ResyncIntervalInSeconds.Value;

			if (commandParams.UseWcf != null && UseWcf != commandParams.UseWcf)
				UseWcf = commandParams.UseWcf.Value;
			
			if (commandParams.UseOnewaySync != null && UseOnewaySync != commandParams.UseOnewaySync)
				UseOnewaySync = commandParams.UseOnewaySync.Value;
		}
	}
}

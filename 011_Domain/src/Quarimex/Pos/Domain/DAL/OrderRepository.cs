using System;
using System.IO;
using jalneLio.Common;

namespace Quarimex.Pos.Domain.DAL
{
	/// <summary>
	/// The orders of the front, one file per order in the Orders folder of the app data.
	/// </summary>
	public class OrderRepository
	{
		private string folder;

		public void Initialize(string ordersFolder)
		{
			// A null argument falls back to the Orders folder under the app data location.
			folder = ordersFolder ?? Path.Combine(CommonConstants.GetAppDataLocation("midaRex"), "Orders");
			Directory.CreateDirectory(folder);
		}

		private string Folder
		{
			get
			{
				// Lazy initialization, which also recreates the folder after
				// BackupAndDeleteDataBase clears it.
				if (folder == null)
				{
					Initialize(null);
				}
				return folder;
			}
		}

		public bool Exists(Guid orderId) => File.Exists(GetPath(orderId));

		/// <summary>
		/// Null data is written as an empty file.
		/// </summary>
		public void Save(Guid orderId, string data) => File.WriteAllText(GetPath(orderId), data ?? string.Empty);

		public void Clean()
		{
			foreach (var file in Directory.GetFiles(Folder))
			{
				File.Delete(file);
			}
		}

		/// <summary>
		/// Copies the orders to a new folder beside them and returns its path.
		/// </summary>
		public string BackupDatabase()
		{
			// The backup sits beside the orders folder, not inside it, so deleting that folder
			// keeps it.
			var backup = Path.Combine(Directory.GetParent(Folder).FullName, "OrdersBackup_" + DateTime.Now.ToString("yyyyMMdd_HHmmss"));
			Directory.CreateDirectory(backup);
			foreach (var file in Directory.GetFiles(Folder))
			{
				File.Copy(file, Path.Combine(backup, Path.GetFileName(file)));
			}
			return backup;
		}

		public void BackupAndDeleteDataBase()
		{
			BackupDatabase();
			Directory.Delete(Folder, true);
			// With folder reset, the next access creates an empty folder again.
			folder = null;
		}

		private string GetPath(Guid orderId) => Path.Combine(Folder, orderId + ".json");
	}
}

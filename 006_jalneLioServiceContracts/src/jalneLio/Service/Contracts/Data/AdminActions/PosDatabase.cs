/*
 * Answer carrying POS database paths, an error message, or both; each constructor leaves the
 * members it does not take null.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.AdminActions
{
	[DataContract]
	public class PosDatabase
	{
		public PosDatabase(string[] databasePaths)
		{
			DatabasePaths = databasePaths;
		}

		public PosDatabase(string errorMessage)
		{
			ErrorMessage = errorMessage;
		}

		public PosDatabase(string[] databasePaths, string errorMessage)
		{
			DatabasePaths = databasePaths;
			ErrorMessage = errorMessage;
		}

		[DataMember]
		public string[] DatabasePaths { get; private set; }

		/// <summary>
		/// Unlike the paths, the error message can also be set after construction.
		/// </summary>
		[DataMember]
		public string ErrorMessage { get; set; }
	}
}

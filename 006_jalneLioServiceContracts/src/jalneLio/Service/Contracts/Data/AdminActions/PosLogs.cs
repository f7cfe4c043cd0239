/*
 * Same shape as the database answer but for log file paths: paths, an error message, or both, with
 * members a constructor does not take left null.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.AdminActions
{
	[DataContract]
	public class PosLogs
	{
		public PosLogs(string[] logsPaths)
		{
			LogsPaths = logsPaths;
		}

		public PosLogs(string errorMessage)
		{
			ErrorMessage = errorMessage;
		}

		public PosLogs(string[] logsPaths, string errorMessage)
		{
			LogsPaths = logsPaths;
			ErrorMessage = errorMessage;
		}

		[DataMember]
		public string[] LogsPaths { get; private set; }

		[DataMember]
		public string ErrorMessage { get; set; }
	}
}

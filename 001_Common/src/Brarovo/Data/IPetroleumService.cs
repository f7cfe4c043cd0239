/*
 * Declares a contract for fetching a petroleum session report by optional session id, with a flag
 * choosing a by-weight report, in three call styles: a returned call object, error and result
 * callbacks, or a task.
 */
#pragma warning disable 1591
using System;
using System.ServiceModel;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Brarovo.Framework.Attributes.JetBrains;

namespace Brarovo.Data {
	public interface IPetroleumService {
		IServiceMethodCall<PetroleumSessionReportFull> GetPetroleumSessionReportBySessionId(Guid? sessionId, Boolean reportByWeight);
		void GetPetroleumSessionReportBySessionId(Guid? sessionId, Boolean reportByWeight, AsyncErrorHandler errorHandler, Action<PetroleumSessionReportFull> resultHandler);
		/// <summary>
		/// The task form takes an extra state object, which its annotation allows to be null.
		/// </summary>
		Task<PetroleumSessionReportFull> GetPetroleumSessionReportBySessionId(Guid? sessionId, Boolean reportByWeight, [CanBeNull] object asyncState);
	}
}

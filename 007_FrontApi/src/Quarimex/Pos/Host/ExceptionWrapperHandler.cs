/*
 * Outermost layer of a POS API handler chain; it converts any exception thrown by the wrapped
 * handler into what the web endpoint returns. Data-access and business-process exceptions become a
 * WebFaultException carrying a QuarimexServiceFault with the end-user message.
 * CommunicationException and ApiException pass through unchanged. Anything else becomes a fault
 * prefixed as unexpected. Each created fault is also stored as a monitoring event in its own
 * transaction, and a failure to store it is only logged.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.Web;
using Quarimex.Pos.Contracts.Exceptions;
using jalneLio.Common;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Exceptions;
using jalneLio.Common.Helpers;
using jalneLio.Common.Hibernate.Exceptions;
using jalneLio.Common.Logging;
using jalneLio.Service.Contracts.Front.Exceptions;
using NHibernate;
using Quarimex.Pos.Contracts;
using Quarimex.Pos.Converters;
using Quarimex.Pos.Domain.BO.Monitoring;
using midaRex.Pos.Common.RequestPipeline;
using QuarimexFaultReason = Quarimex.Pos.Contracts.Exceptions.QuarimexFaultReason;

namespace Quarimex.Pos.Host
{
    public class ExceptionWrapperHandler<TRequest, TResponse> : IPosApiHandler<TRequest, TResponse>
    {
        private readonly IPosApiHandler<TRequest, TResponse> innerHandler;
        private readonly ILog log;
        private readonly string frontErrorMessage;
        private readonly ISessionManager sessionManager;

        public ExceptionWrapperHandler(IPosApiHandler<TRequest, TResponse> innerHandler,
			ISessionManager sessionManager,
			ILog log, string frontErrorMessage)
        {
            this.innerHandler = innerHandler;
            this.sessionManager = sessionManager;
            this.log = log;
            this.frontErrorMessage = frontErrorMessage;
        }

        /// <summary>
        /// formatArgs are not passed to the inner handler; they only fill the front error message
        /// when an exception is wrapped.
        /// </summary>
        public TResponse Handle(TRequest request, params object[] formatArgs)
        {
            try
            {
                return innerHandler.Handle(request);
            }
            catch (Exception e)
            {
                throw WrapException(e, frontErrorMessage, formatArgs);
            }
        }

        private Exception WrapException(Exception e, string frontErrorMessage, params object[] formatArgs)
        {
            // The formatted front error message becomes the leading part of the fault's front
            // message.
            string requestName = Util.GetMessage(frontErrorMessage, formatArgs);

            // Every exception is logged as a warning first; data-access and unexpected ones are
            // logged a second time as errors.
            log.Warn(e.Message, e);

			switch (e)
			{
				case DataAccessException da:
					log.Error("DataAccessException while calling to POS API", e);
					return CreateFaultException(e.Message, requestName, da.EndUserMessage, e);
				case BusinessProcessException bpe:
					return CreateFaultException(e.Message, requestName, bpe.EndUserMessage, e);
				// Returned unchanged, so these keep their own status and produce no monitoring
				// event.
				case CommunicationException _:
				case ApiException _:
					return e;
				default:
					log.Error("Unexpected exception while calling to POS API", e);
					return CreateFaultException("Unexpected exception. " + e.Message, requestName, "", e);
			}
        }

        /// <summary>
        /// Forwards to CreateFaultExceptionDefault with the same arguments.
        /// </summary>
        private Exception CreateFaultException(string errorMessage, string mainFrontMessage, string frontMessage, Exception exception) =>
			CreateFaultExceptionDefault(errorMessage, mainFrontMessage, frontMessage, exception);

        private Exception CreateFaultExceptionDefault(string errorMessage, string mainFrontMessage, string frontMessage, Exception exception)
        {
            // A non-empty front message goes on a new line after the main one. For example, main
            // "Failed to save order" and front "Card expired" give "Failed to save order", a
            // newline, then "Card expired". A null or empty front message adds nothing.
            var aggFrontMessage = $"{(string.IsNullOrEmpty(frontMessage) ? string.Empty : Environment.NewLine)}{frontMessage ?? string.Empty}";
            // A front message of only spaces gives a whitespace-only suffix, which is dropped here
            // as well.
            aggFrontMessage = string.IsNullOrWhiteSpace(aggFrontMessage) ? string.Empty : aggFrontMessage;

            var err = new QuarimexServiceFault(errorMessage, mainFrontMessage + aggFrontMessage);
            if (exception is JalneLioException jalneLioException)
            {
                // The fault reason is copied only from a JalneLioException; when that exception
                // has no reason, the enum default is set.
                err.FaultReason = jalneLioException.FaultReason.HasValue
                    ? (QuarimexFaultReason)FaultReasonConverter.ToDto(jalneLioException.FaultReason.Value)
                    : default(QuarimexFaultReason);
            }

            HttpStatusCode httpStatusCode;
            // HttpException supplies its own status code; every other exception maps to 400 Bad
            // Request.
            if (exception is HttpException httpEx)
            {
                httpStatusCode = (HttpStatusCode)httpEx.GetHttpCode();
            }
            else
            {
                httpStatusCode = HttpStatusCode.BadRequest;
            }

            // Stored before the fault is returned, as JSON holding the reason converted to the
            // domain enum and the error message.
            AddQuarimexFaultMonitoringEvent(err);
            return new System.ServiceModel.Web.WebFaultException<QuarimexServiceFault>(err, httpStatusCode);
        }

        private void AddQuarimexFaultMonitoringEvent(QuarimexServiceFault fault)
        {
            try
            {
                sessionManager.RunTransacted(session =>
                {
                    var faultEvent = new QuarimexFaultEvent
                    {
                        Type = EnumUtils.Convert<QuarimexFaultReason, Domain.BO.Monitoring.QuarimexFaultReason>(fault.FaultReason),
                        ErrorMessage = fault.ErrorMessage
                    };

                    Domain.Repositories.MonitoringEvent.Add(session, new MonitoringEvent(Domain.BO.Monitoring.EventType.QuarimexFault, faultEvent.ToJson()));
                });
            }
            catch (Exception e)
            {
                // Swallowed so that a monitoring failure never replaces the fault being returned.
                this.log.Error($"Can't add new monitoring event: {e}");
            }
        }
    }
}

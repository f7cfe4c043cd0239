/*
 * Base for API controllers that holds an injected service as Service and creates a logger for the
 * runtime controller type.
 */
using jalneLio.Common.Logging;
using Microsoft.AspNetCore.Mvc;

namespace Quarimex.Pos.Host.Web.Controllers
{
    public abstract class ApiBaseQuarimexController<T> : ControllerBase
    {
        protected ApiBaseQuarimexController(T service)
        {
            Log = DaldeZaLogManager.GetLogger(GetType());
            Service = service;
        }

        protected readonly ILog Log;

        public T Service { get; protected set; }
    }
}

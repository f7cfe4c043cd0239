/*
 * Exposes the shared POS actions under api/v1. AllowAnonymous on the class means no authenticated
 * user is required. The constructor only passes its three dependencies on to
 * BaseQuarimexPosController.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using Quarimex.Pos.Contracts;
using Quarimex.Pos.Contracts.Data;
using midaRex.Pos.Common.Services;
using midaRex.Pos.Synchronization;
using midaRex.Pos.Synchronization.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace Quarimex.Pos.Host.Web.Controllers
{
    [ApiController(), AllowAnonymous, Route("api/v1/[action]")]
    public class QuarimexPosV1Controller : BaseQuarimexPosController
    {
        protected readonly UniformSynchronizeService syncService;

        public QuarimexPosV1Controller(UniformSynchronizeService syncService, IQuarimexPosService service, IProgramsService programsService)
            : base(syncService, service, programsService)
        {
        }
    }
}

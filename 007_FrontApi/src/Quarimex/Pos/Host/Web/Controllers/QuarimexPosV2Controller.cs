/*
 * Exposes the same POS actions under api/v2, where Authorize on the class requires an
 * authenticated caller. getAccessToken keeps its own AllowAnonymous, which ASP.NET Core lets
 * override the class-level Authorize.
 */
using midaRex.Pos.Common.Services;
using midaRex.Pos.Synchronization;
using midaRex.Pos.Synchronization.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Quarimex.Pos.Host.Web.Controllers
{
    [ApiController(), Authorize(), Route("api/v2/[action]")]
    public class QuarimexPosV2Controller : BaseQuarimexPosController
    {
        public QuarimexPosV2Controller(UniformSynchronizeService syncService, IQuarimexPosService service, IProgramsService programsService)
            : base(syncService, service, programsService)
        {
        }
    }
}

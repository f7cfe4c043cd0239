/*
 * Serves the shared guest actions under api/v1/guests without authorization and adds only the
 * route and attributes. ApiController enables automatic model validation and body binding of
 * complex parameters.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using Quarimex.Pos.Contracts;
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Contracts.Data.Guests;
using midaRex.Pos.Common.Services;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace Quarimex.Pos.Host.Web.Controllers
{
    [ApiController(), AllowAnonymous, Route("api/v1/guests/[action]")]
    public class QuarimexPosGuestsV1Controller : BaseQuarimexPosGuestsController
    {
        public QuarimexPosGuestsV1Controller(IQuarimexGuestService service) : base(service)
        {
        }
    }
}

/*
 * Exposes POS configuration operations under api/v1/posConfiguration without authorization.
 * Settings, ping, and forced synchronization or command-fetch calls go straight to
 * QuarimexPosConfigurationService. The local-database restart, backup and access-grant actions
 * take their credentials as form fields. They hand these, with the Hibernate session manager and
 * the service, to static helpers on QuarimexPosConfigurationController.
 */
using System.Net.Http;
using Quarimex.Pos.Contracts;
using Quarimex.Pos.Contracts.Data;
using midaRex.Pos.Common.Services;
using daldeZa.LocalDb;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Exceptions;
using jalneLio.Common.Hibernate.DAL;
using jalneLio.Common.Logging;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using Microsoft.Extensions.Primitives;

namespace Quarimex.Pos.Host.Web.Controllers
{
    [ApiController(), AllowAnonymous, Route("api/v1/posConfiguration/[action]")]
    public class QuarimexPosConfigurationV1Controller
        : ApiBaseQuarimexController<QuarimexPosConfigurationService>, IQuarimexPosConfigurationService
    {
        /// <summary>
        /// These two fields are kept only to be passed to the QuarimexPosConfigurationController
        /// helpers by the local-database actions.
        /// </summary>
        private readonly IVendorSpecificFactory vendorSpecificFactory;
        private readonly HibernateSessionManager sessionManager;

        public QuarimexPosConfigurationV1Controller(HibernateSessionManager sessionManager, IVendorSpecificFactory vendorSpecificFactory,
                                                  QuarimexPosConfigurationService service)
            : base(service)
        {
            this.vendorSpecificFactory = vendorSpecificFactory;
            this.sessionManager = sessionManager;
        }

        [HttpPost, ActionName("updateSettings")]
        public void UpdateSettings(QuarimexPosSettings settings)
        {
            Service.UpdateSettings(settings);
        }
        
         /// <summary>
         /// Ping is the only GET action in this controller; all the others are POST.
         /// </summary>
         [HttpGet, ActionName("ping")]
        public PingResult Ping()
        {
           return Service.Ping();
        }


        [HttpPost, ActionName("forceSynchronize")]
        public void ForceSynchronize()
        {
            Service.ForceSynchronize();
        }

        [HttpPost, ActionName("forceGetCommands")]
        public void ForceGetCommands()
        {
            Service.ForceGetCommands();
        }

        /// <summary>
        /// FromForm binds login and password from form-encoded body fields, not from JSON or the
        /// query string. Restart and backup also pass the vendor-specific factory to their helper.
        /// </summary>
        [HttpPost, ActionName("restartLocalDbInstance")]
        public void RestartLocalDbInstance([FromForm] string login, [FromForm] string password)
        {
            QuarimexPosConfigurationController.RestartLocalDbInstance(sessionManager, Service, vendorSpecificFactory, login, password);
        }

        [HttpPost, ActionName("backupLocalDbInstance")]
        public void BackupLocalDbInstance([FromForm] string login, [FromForm] string password)
        {
            QuarimexPosConfigurationController.BackupLocalDbInstance(sessionManager, Service, vendorSpecificFactory, login, password);
        }

        /// <summary>
        /// Unlike restart and backup, grantAccess does not receive the vendor-specific factory. It
        /// returns the helper's GrantAccessResult.
        /// </summary>
        [HttpPost, ActionName("grantAccess")]
        public GrantAccessResult GrantAccess([FromForm] string login, [FromForm] string password, [FromForm] string userName)
        {
            return QuarimexPosConfigurationController.GrantAccess(sessionManager, Service, login, password, userName);
        }
    }
}

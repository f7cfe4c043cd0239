/*
 * Autofac module that wires the POS server. It reads settings from AppSettingsProvider, chooses a
 * LocalDb or PostgreSQL database factory, builds the NHibernate configuration and session manager,
 * and registers synchronization, time sync, RabbitMQ, scheduling, access tokens, WCF hosting and
 * the API services. Most registrations are single instances shared for the container's lifetime.
 * Settings outside lambdas are read once while Load runs; those read inside a registration lambda
 * are read when that component is first resolved.
 */
using System;
using Autofac;
using daldeZa.Auth.Security;
using daldeZa.LocalDb;
using jalneLio.Base.Configuration.Quartz;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Hibernate;
using jalneLio.Common.Hibernate.DAL;
using jalneLio.Common.Hibernate.PostgreSql;
using jalneLio.Common.Logging;
using jalneLio.Common.ServiceProcess.Runner;
using jalneLio.Common.TimeSyncer;
using jalneLio.Common.WcfCommon;
using midaRex.Pos.Common;
using midaRex.Pos.Common.Config;
using midaRex.Pos.Common.DI;
using midaRex.Pos.Common.RequestPipeline;
using midaRex.Pos.Common.Services;
using midaRex.Pos.Synchronization;
using midaRex.Pos.Synchronization.Clients;
using midaRex.Pos.Synchronization.Metrics;
using midaRex.Pos.Synchronization.Processor;
using midaRex.Pos.Synchronization.Services;
using Quarimex.Common;
using Quarimex.Pos.Contracts;
using Quarimex.Pos.Domain;
using Quarimex.Pos.Host.ServiceHostInitializer;
using RabbitMqClient;

namespace Quarimex.Pos.Host
{
    /// <summary>
    /// The POS server's classes, with the settings of the exe's config.
    /// </summary>
    public class PosModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            var settings = AppSettingsProvider.Instance;
            var connectionString = settings.GetValue("dbConnectionString");

            // LocalDb is used only when TryGetBoolValue succeeds and yields true; a missing,
            // unparsable or false useLocalDb falls back to PostgreSQL.
            if (settings.TryGetBoolValue("useLocalDb", out var useLocalDb) && useLocalDb)
            {
                builder.Register(c => new LocalDbVendorSpecificFactory(connectionString)).As<IVendorSpecificFactory>().SingleInstance();
            }
            else
            {
                builder.Register(c => new PostgreSqlVendorSpecificFactory(connectionString)).As<IVendorSpecificFactory>().SingleInstance();
            }
            // The configuration resolves IVendorSpecificFactory, so it depends on whichever of the
            // two factories was registered above; PosMappings then adds the POS mappings to it
            // before it is cached.
            builder.Register(c =>
            {
                var cfg = HibernateConfigCreator.Create(null, settings.GetIntValue("dbCommandTimeout"), c.Resolve<IVendorSpecificFactory>(), connectionString);
                PosMappings.AddTo(cfg);
                return cfg;
            }).SingleInstance();
            builder.Register(c =>
            {
                // The session manager is registered as itself and as ISessionManager with
                // SingleInstance, so both resolve to the same object built from the configuration
                // above.
                var sessionManager = new HibernateSessionManager(c.Resolve<NHibernate.Cfg.Configuration>(), connectionString);
                // The interceptor is created after the manager because it takes that manager as an
                // argument.
                sessionManager.EntitiesInterceptor = new ReadWriteEntitiesInterceptor(null, null, sessionManager);
                return sessionManager;
            }).AsSelf().As<ISessionManager>().SingleInstance();

            builder.RegisterType<PosServerState>().SingleInstance();
            // The offline threshold is read in minutes and the resync interval in seconds; for
            // example, offlineThresholdMinutes 5 gives a 5-minute TimeSpan.
            builder.Register(c => new PosSettingsManager
            {
                OfflineThreshold = TimeSpan.FromMinutes(settings.GetIntValue("offlineThresholdMinutes")),
                ResyncIntervalInSeconds = settings.GetIntValue("timeResyncIntervalSeconds"),
                UseWcf = settings.GetBoolValue("useWcf")
            }).SingleInstance();
            builder.RegisterType<PosSettingsProvider>().As<IPosSettingsProvider>().SingleInstance();

            // Read at load time: mainServerTimeoutSeconds 30 gives a 30-second timeout for the
            // sync client container.
            var mainTimeout = TimeSpan.FromSeconds(settings.GetIntValue("mainServerTimeoutSeconds"));
            builder.Register(c => new SyncClientContainer(mainTimeout)).As<ISyncClientContainer>().SingleInstance();
            // Registered as BaseTimeSynchronizer, with a fixed one-hour TimeSpan argument, so that
            // TimeResynchronizer below can resolve it.
            builder.Register(c => new MainTimeSynchronizer(c.Resolve<ISyncClientContainer>(), TimeSpan.FromHours(1))).As<BaseTimeSynchronizer>().SingleInstance();
            // timeResyncIntervalSeconds is also read into PosSettingsManager, so both components
            // see the same setting.
            builder.Register(c => new TimeResynchronizer(c.Resolve<BaseTimeSynchronizer>(), TimeSpan.FromSeconds(settings.GetIntValue("timeResyncIntervalSeconds"))))
                .AsSelf().As<ITimeResynchronizer>().SingleInstance();

            builder.RegisterType<ImportProcessor>().As<IImportProcessor>().SingleInstance();
            builder.RegisterType<DatabaseCleaner>().As<IDatabaseCleaner>().SingleInstance();
            builder.RegisterType<UniformSynchronizeService>().SingleInstance();
            builder.RegisterType<OfflineStatusChecker>().As<IOfflineStatusChecker>().SingleInstance();
            builder.RegisterType<ConfigUpdater>().As<IConfigUpdater>().SingleInstance();
            // The same pipe name goes to CommandsProcessor as a named constructor parameter and to
            // TroubleshooterCaller.
            var pipeName = settings.GetValue("troubleshooterPipeName");
            builder.RegisterType<CommandsProcessor>().WithParameter("troubleshooterPipeName", pipeName).SingleInstance();
            // ExternallyOwned without SingleInstance means each resolve builds a new caller that
            // the container never disposes; the consumer owns its disposal.
            builder.Register(c => new TroubleshooterCaller(pipeName)).As<ITroubleshooterCaller>().ExternallyOwned();
            builder.RegisterType<ServerCommandsService>().SingleInstance();
            // These parameter names must match QuarimexPosConfigurationService's constructor
            // parameter names; if either is renamed, Autofac cannot bind the value.
            builder.RegisterType<QuarimexPosConfigurationService>()
                .WithParameter("rabbitMqDefaultProtocol", settings.GetValue("rabbitMqDefaultProtocol"))
                .WithParameter("rabbitMqDefaultPort", settings.GetIntValue("rabbitMqDefaultPort"))
                .SingleInstance();

            builder.RegisterType<RabbitMqConnectionContainer>().SingleInstance();
            builder.RegisterType<RabbitMqListenerHoster>().SingleInstance();
            builder.RegisterType<PosMonitoringService>().SingleInstance();
            builder.RegisterType<PosUtils>().As<IPosUtils>().SingleInstance();
            // Registered only under the name schedulerHost, so it has to be resolved by that name;
            // the job intervals come from getCommandsIntervalSeconds and syncIntervalSeconds, read
            // when the host is first resolved.
            builder.Register(c => new SchedulerHost(new[]
            {
                new ScheduledJob("getServerCommandsJob", typeof(GetServerCommandsJob), TimeSpan.FromSeconds(settings.GetIntValue("getCommandsIntervalSeconds"))),
                new ScheduledJob("synchronizeJob", typeof(SynchronizeJob), TimeSpan.FromSeconds(settings.GetIntValue("syncIntervalSeconds")))
            })).Named<ISchedulerHost>("schedulerHost").SingleInstance();
            // Token lifetime is read in hours; for example, accessTokenLifetimeHours 24 gives a
            // 24-hour TimeSpan.
            builder.Register(c => new AccessTokenService(TimeSpan.FromHours(settings.GetIntValue("accessTokenLifetimeHours"))))
                .As<IAccessTokenService<IAccessTokenData, IAccessToken>>().SingleInstance();
            // One WCF hoster per lifetime scope tagged DiHelper.MainScopeTag; resolving it outside
            // such a scope fails.
            builder.RegisterType<WcfServiceHoster>().InstancePerMatchingLifetimeScope(DiHelper.MainScopeTag);
            // Each controller is a single instance registered as itself and as its service
            // interface, so both resolve to the same object.
            builder.RegisterType<QuarimexPosController>().AsSelf().As<IQuarimexService>().SingleInstance();
            builder.RegisterType<QuarimexPosGuestsController>().AsSelf().As<IQuarimexGuestsService>().SingleInstance();
            builder.RegisterType<QuarimexPosConfigurationController>().AsSelf().As<IQuarimexPosConfigurationService>().SingleInstance();
            // Three IServiceHostInitializer registrations, one per controller and contract.
            // Resolving IEnumerable<IServiceHostInitializer> yields all three, while a single
            // resolve returns the last one registered; none is a single instance.
            builder.RegisterType<ServiceHostInitializer<QuarimexPosController, IQuarimexService>>().As<IServiceHostInitializer>();
            builder.RegisterType<ServiceHostInitializer<QuarimexPosGuestsController, IQuarimexGuestsService>>().As<IServiceHostInitializer>();
            builder.RegisterType<ServiceHostInitializer<QuarimexPosConfigurationController, IQuarimexPosConfigurationService>>().As<IServiceHostInitializer>();
            builder.RegisterType<SharedCacheProvider>().As<ISharedCacheProvider>().SingleInstance();
            builder.RegisterType<ExecTimeMetricService>().As<IExecTimeMetricService>().SingleInstance();
            // Built by hand so the pipeline gets a logger named for its own type, along with the
            // session manager, shared cache and metrics service.
            builder.Register(c => new PosApiPipelineBuilder(c.Resolve<ISessionManager>(), DaldeZaLogManager.GetLogger(typeof(PosApiPipelineBuilder)),
                c.Resolve<ISharedCacheProvider>(), c.Resolve<IExecTimeMetricService>())).As<IPosApiPipelineBuilder>().SingleInstance();
            builder.RegisterType<QuarimexPosService>().As<IQuarimexPosService>().SingleInstance();
            builder.RegisterType<QuarimexGuestService>().As<IQuarimexGuestService>().SingleInstance();
            builder.RegisterType<ProgramsService>().As<IProgramsService>().SingleInstance();
        }
    }
}

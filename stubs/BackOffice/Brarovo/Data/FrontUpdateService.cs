// Stand-in for the back-office host (not rebuilt here): the host's update service; here it stores into the in-memory EntityManager.
using System.Collections.Generic;
using Brarovo.Common;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    public class FrontUpdateService
    {
        public IServiceMethodCall<object> UpdatePluginSettings(IEnumerable<ByValue<PluginSettings>> settings)
        {
            return new ServiceMethodCall<object>(() =>
            {
                foreach (var setting in settings)
                {
                    EntityManager.INSTANCE.Store(setting.Value);
                }
                return null;
            });
        }
    }
}

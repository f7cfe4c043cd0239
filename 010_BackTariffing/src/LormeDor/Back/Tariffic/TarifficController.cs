/*
 * Loads and saves CoreSettings as a JSON string in a "CoreSettings" entry inside the
 * PluginSettings entity whose PluginKey equals TarifficPlugin.AssemblyId. That static field is set
 * in TarifficPlugin.MenuGroup, and until then it holds Guid.Empty. Loading falls back to empty
 * settings when no entity, entry or dictionary exists. Saving replaces the entry in an existing
 * entity, or creates a new entity, and sends it through FrontUpdateService. Both methods report
 * errors in a message box instead of throwing.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Brarovo.BackApi.Core.BackgroundTask.Extensions;
using Brarovo.Common.Plugins;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;

using TextBox = Brarovo.Common.Plugins.TextBox;

namespace LormeDor.Back.Tariffic
{
    public class TarifficController
    {
        /// <summary>
        /// The control that hosts background tasks started by OnLoadData.
        /// </summary>
        readonly UserControl _userControl;

        readonly IWin32Window form;

        public TarifficController(UserControl userControl)
        {
            this._userControl = userControl;
        }

        /// <summary>
        /// Starts a background task whose only action is to disable UI cancellation. Any exception
        /// raised while starting it is swallowed.
        /// </summary>
        public void OnLoadData()
        {
            try
            {
                _userControl.StartBackgroundTask(context =>
                {
                    context.DisableUiCancellation();
                });
            }
            catch { }
        }

        public Settings.CoreSettings LoadSettings()
        {
            // These defaults are returned when nothing is stored, and also when loading fails
            // before the JSON is read.
            var result = new Settings.CoreSettings()
            {
                LastRevision = DateTime.Now,
                TimeRelations = new System.Collections.Generic.Dictionary<Guid, Int32>(),
                PenaltyRelations = new System.Collections.Generic.Dictionary<Guid, Guid>()
            };

            try
            {
                var pluginSettings = EntityManager.INSTANCE.GetAll<PluginSettings>();
                
                if (pluginSettings.Any(s => s.PluginKey == TarifficPlugin.AssemblyId))
                {
                    // The entity's raw value is a serialized list of settings. When several
                    // entities match, only the first is used.
                    var settings = PluginSettingsService.Deserialize(
                        pluginSettings.First(
                            s => s.PluginKey == TarifficPlugin.AssemblyId).RawValue
                        );
                    
                    if (settings.Any(s => s.Key == "CoreSettings"))
                    {
                        // The entry is cast to TextBox, whose Value holds the JSON. If the entry
                        // is some other setting type, the cast yields null, the access throws, and
                        // control goes to the catch.
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<Settings.CoreSettings>(
                            (settings.First(s => s.Key == "CoreSettings") as TextBox).Value
                            );
                    }

                    // Missing dictionaries are replaced with empty ones so callers can index and
                    // Add without null checks.
                    if (result.PenaltyRelations == null)
                    {
                        result.PenaltyRelations = new System.Collections.Generic.Dictionary<Guid, Guid>();
                    }

                    if (result.TimeRelations == null)
                    {
                        result.TimeRelations = new System.Collections.Generic.Dictionary<Guid, int>();
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                // Returns result as it stood when the exception was raised.
                GuiUtil.ShowErrorMessage(form, ex.Message, "An error has occured while trying to load settings");
                return result;
            }
        }
        /// <summary>
        /// Stores the whole settings object, replacing any earlier copy, in one of two ways
        /// depending on whether the plugin's entity exists yet.
        /// </summary>
        public void SaveSettings(Settings.CoreSettings coreSettings)
        {
            try
            {
                var pluginSettings = EntityManager.INSTANCE.GetAll<PluginSettings>();

                if (pluginSettings.Any(s => s.PluginKey == TarifficPlugin.AssemblyId))
                {
                    var entity = pluginSettings.First(s => s.PluginKey == TarifficPlugin.AssemblyId);

                    var settings = PluginSettingsService.Deserialize(entity.RawValue);

                    // Removing before adding leaves exactly one CoreSettings entry, and other
                    // entries in the list are kept.
                    settings.RemoveAll(s => s.Key == "CoreSettings");

                    settings.Add(new TextBox()
                    {
                        LabelText = "CoreSettings",
                        Key = "CoreSettings",
                        IsReadonly = false,
                        Value = Newtonsoft.Json.JsonConvert.SerializeObject(coreSettings)
                    });

                    var value = PluginSettingsService.Serialize(settings);

                    entity.RawValue = value;

                    // The modified entity is sent as a one-element batch, and the call is run
                    // through AsyncCallHelper.
                    var asyncCall = ServiceClientFactory.FrontUpdateService.UpdatePluginSettings(new[] { new ByValue<PluginSettings>(entity) });

                    new AsyncCallHelper<object>().Call(asyncCall);
                }
                else
                {
                    var settings = new System.Collections.Generic.List<Setting>();

                    settings.Add(new TextBox()
                    {
                        LabelText = "CoreSettings",
                        Key = "CoreSettings",
                        IsReadonly = false,
                        Value = Newtonsoft.Json.JsonConvert.SerializeObject(coreSettings)
                    });

                    var value = PluginSettingsService.Serialize(settings);

                    // A new entity gets a fresh id, this plugin's AssemblyId as its key and a list
                    // holding only the CoreSettings entry.
                    var entity = new PluginSettings(
                        Guid.NewGuid(),
                        TarifficPlugin.AssemblyId,
                        "TarifficPlugin",
                        value
                        );

                    var asyncCall = ServiceClientFactory.FrontUpdateService.UpdatePluginSettings(new[] { new ByValue<PluginSettings>(entity) });

                    new AsyncCallHelper<object>().Call(asyncCall);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown, so callers carry on as if the save had
                // succeeded.
                GuiUtil.ShowErrorMessage(form, ex.Message, "An error has occured while trying to save settings");
            }
        }
    }
}

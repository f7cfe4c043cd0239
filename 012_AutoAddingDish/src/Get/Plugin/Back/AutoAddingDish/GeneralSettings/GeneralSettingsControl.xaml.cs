/*
 * Shows and edits a list of auto-added dish rules in a WPF data grid, and keeps that list in a
 * remote storage API keyed by an organization id. The constructor first loads a registration
 * record stored inside the plugin's settings entity, or creates one, then requests the dish list
 * from the API with the registration's company id, validates it and turns it into view rows. The
 * static AutoAddingDishes is the shared working list that deletion and import change and that
 * saving and export serialize. After each change the grid is rebuilt by filtering the view rows
 * against that list with the inside/outside flag. LoadSettings and SaveSettings read the static
 * _registration, so the registration must be set before either runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Get.AutoAddingDishData.DTOs;
using Get.AutoAddingDishData.Enums;
using Newtonsoft.Json;
using Brarovo.Common;
using Brarovo.Common.Plugins;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.UI.Common;
using TextBox = Brarovo.Common.Plugins.TextBox;

namespace Get.Plugin.Back.AutoAddingDish.GeneralSettings
{
    /// <summary>
    /// Interaction logic for GeneralSettingsControl.xaml
    /// </summary>
    public partial class GeneralSettingsControl : UserControl
    {
        /// <summary>
        /// View rows built from AutoAddingDishes by Convert; rebuilt after every change because the
        /// grid filter matches them by Id against the shared list.
        /// </summary>
        private List<ViewAutoAddingDish> _autoAddingDishes;
        /// <summary>
        /// Replaced as a whole by LoadSettings, ValidateAutoAddingDishes and import, and changed in
        /// place by delete; its JSON is what gets posted as raw_data.
        /// </summary>
        public static List<AutoAddingDishItem> AutoAddingDishes;

        /// <summary>
        /// Static because the static SaveSettings needs the company id; it is also set inside
        /// LoadOrInitializeRegistration before LoadSettings runs there.
        /// </summary>
        private static Registration _registration;

        /// <summary>
        /// Serves both as the DisplayName used to find the settings record and as the Key of the
        /// setting inside it.
        /// </summary>
        private const string RegistrationKey = "RegistrationAutoAddingDish";
        private const string GeneralSettingsDataType = "GeneralSettingsData";
        private const string ApiUrl = "https://plugin-storage.example/api/data/";

        /// <summary>
        /// Current grid filter, set by the checkbox handlers; its default false matches the
        /// constructor's outside-only filter.
        /// </summary>
        public static bool IsInsideOrderType { get; private set; }
        public GeneralSettingsControl()
        {
            // An empty list is in place before registration loads, so a post made while a
            // registration is being created sends an empty list rather than null.
            AutoAddingDishes = new List<AutoAddingDishItem>();
            // Must come before LoadSettings, whose request URL is built from
            // _registration.CompanyId.
            _registration = LoadRegistrationSettings();
            // For a newly created registration LoadSettings has already run once inside
            // LoadOrInitializeRegistration; this second call makes the request again.
            AutoAddingDishes = LoadSettings();
            _autoAddingDishes = ViewAutoAddingDish.Convert(AutoAddingDishes);
            InitializeComponent();

            addingDishesLDataGrid.ItemsSource = FilterAutoAddingDishesByOrderType(false);
        }
        /// <summary>
        /// A failure is shown and then rethrown, so the control's constructor fails with it.
        /// </summary>
        private Registration LoadRegistrationSettings()
        {
            try
            {
                var pluginSettings = GetOrCreatePluginSettings();
                return LoadOrInitializeRegistration(pluginSettings);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка при загрузке настроек: " + ex.Message, "Ошибка");
                throw;
            }
        }

        private PluginSettings GetOrCreatePluginSettings()
        {
            // Picks the plugin's non-deleted record whose DisplayName is RegistrationKey; when
            // none exists, a new empty record is created and used.
            return EntityManager.INSTANCE.GetAll<PluginSettings>()
                .FirstOrDefault(s => s.PluginKey == ConfigurationPlugin.AssemblyId && !s.Deleted
                                                                                  && s.DisplayName == RegistrationKey) ??
                   CreateSettingsRecord(ConfigurationPlugin.AssemblyId);
        }

        /// <summary>
        /// A stored TextBox setting holds the registration as JSON. Without one, a registration is
        /// built from the current company, saved into the record, and when the API returns no items
        /// (no data, a failed request or all entries invalid) the current, still empty, list is
        /// posted for this organization.
        /// </summary>
        private Registration LoadOrInitializeRegistration(PluginSettings pluginSettings)
        {
            var deserialized = PluginSettingsService.Deserialize(pluginSettings.RawValue);
            var existingSetting = deserialized.FirstOrDefault(c => c.Key == RegistrationKey);

            // A setting under this key that is not a TextBox falls through and is replaced,
            // because saving removes every setting with the key.
            if (existingSetting is TextBox stringSetting)
            {
                return JsonConvert.DeserializeObject<Registration>(stringSetting.Value);
            }

            var registration = new Registration
            {
                CompanyId = CompanySetup.INSTANCE.Department.Id,
                CompanyName = CompanySetup.INSTANCE.CompanyName
            };
            SaveRegistrationToSettings(pluginSettings, deserialized, registration);
            // Set before returning because LoadSettings on the next line reads the static field,
            // which the constructor would assign only afterwards.
            _registration = registration;
            if (LoadSettings().Count == 0)
                PostGeneralSettingsToApi(registration);

            return registration;
        }
        
        /// <summary>
        /// The record's whole RawValue is rewritten from the updated setting list and sent through
        /// UpdatePluginSettings.
        /// </summary>
        private void SaveRegistrationToSettings(PluginSettings pluginSettings, 
            List<Setting> currentSettings, Registration registration)
        {
            var serializedValue = JsonConvert.SerializeObject(registration);
        
            // Removing before adding leaves exactly one setting with this key.
            currentSettings.RemoveAll(s => s.Key == RegistrationKey);
        
            var stringSetting = new TextBox
            {
                LabelText = RegistrationKey,
                Key = RegistrationKey,
                IsReadonly = false,
                Value = serializedValue
            };
        
            currentSettings.Add(stringSetting);
            pluginSettings.RawValue = PluginSettingsService.Serialize(currentSettings);
        
            var command = ServiceClientFactory.FrontUpdateService
                .UpdatePluginSettings(
                    new List<ByValue<PluginSettings>> { new ByValue<PluginSettings>(pluginSettings) }
                );
        
            new AsyncCallHelper<object>().Call(command);
        }
        
        /// <summary>
        /// Posts the whole AutoAddingDishes list, not the registration, as a JSON string in
        /// raw_data together with org and data_type. Only 201 Created counts as success; any other
        /// status throws.
        /// </summary>
        private void PostGeneralSettingsToApi(Registration registration)
        {
            string json = JsonConvert.SerializeObject(AutoAddingDishes);
            
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                ["org"] = registration.CompanyId,
                ["data_type"] = GeneralSettingsDataType,
                ["raw_data"] = json,
            };

            try
            {
                var request = ApiRequest(new Uri(ApiUrl), "POST", parameters);
                // HttpWebRequest raises WebException for error statuses, so only non-error
                // statuses reach the check below; a 200 OK still throws there.
                using var response = (HttpWebResponse)request.GetResponse();
                
                if (response.StatusCode != HttpStatusCode.Created)
                {
                    throw new Exception($"API вернул статус {response.StatusCode}");
                }
            }
            catch (WebException webEx)
            {
                // When the server sent a body, its text is put into the new exception's message
                // and the WebException is kept as inner exception.
                if (webEx.Response != null)
                {
                    using var errorStream = new StreamReader(webEx.Response.GetResponseStream()!);
                    string errorText = errorStream.ReadToEnd();
                    throw new Exception("Ошибка при отправке в API: " + errorText, webEx);
                }
                throw;
            }
        }

        /// <summary>
        /// Drops entries whose AddingDishId is Guid.Empty; null becomes an empty list. Example: 3
        /// items, one with an empty id, returns 2 and posts those 2 back so the stored data
        /// matches. Post errors are shown, not thrown, so loading still returns the filtered list.
        /// </summary>
        private List<AutoAddingDishItem> ValidateAutoAddingDishes(List<AutoAddingDishItem> autoAddingDishes)
        {
            if (autoAddingDishes == null || autoAddingDishes.Count == 0)
                return autoAddingDishes ?? new List<AutoAddingDishItem>();

            var validDishes = autoAddingDishes
                .Where(i => i.AddingDishId != Guid.Empty)
                .ToList();

            if (validDishes.Count != autoAddingDishes.Count)
            {
                // Assigned before posting because PostGeneralSettingsToApi serializes the static
                // field, not this local list.
                AutoAddingDishes = validDishes;
                try
                {
                    PostGeneralSettingsToApi(_registration);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to save GeneralSettings:\n" + ex.Message);
                }
            }

            return validDishes;
        }
        /// <summary>
        /// Requests with org and data_type in the query. The response JSON carries RawData, which
        /// is itself a JSON string of the list, so it is deserialized twice. Any exception is shown
        /// and a non-200 status falls through; both give an empty list.
        /// </summary>
        public List<AutoAddingDishItem> LoadSettings()
        { 
            var urlWithParams = 
                $"{ApiUrl}?org={_registration.CompanyId}&data_type={GeneralSettingsDataType}";
            string method = "GET";
            
            try
            {
                // No parameters are passed, so ApiRequest writes no body for this GET.
                using var response = (HttpWebResponse)ApiRequest(new Uri(urlWithParams), method).GetResponse();

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using var streamReader = new StreamReader(response.GetResponseStream());
                    var readerString = streamReader.ReadToEnd();
                
                    var rawData = JsonConvert.DeserializeObject<SettingsResponse>(readerString);
                    // A failure in either deserialization lands in the general catch below.
                    var autoAddingDishes = JsonConvert
                        .DeserializeObject<List<AutoAddingDishItem>>(rawData.RawData);
                    
                    return ValidateAutoAddingDishes(autoAddingDishes);
                }
            }
            catch (WebException webEx)
            {
                MessageBox.Show("Failed to get GeneralSettings:\n" + webEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to get GeneralSettings:\n" + ex.Message);
            }

            return new List<AutoAddingDishItem>();
        }
        
        /// <summary>
        /// Creates a record named RegistrationKey with an empty setting list and sends it; the
        /// value returned is the one read back from EntityManager, matched by PluginKey only.
        /// </summary>
        private PluginSettings CreateSettingsRecord(Guid settingId)
        {
            List<Setting> currentSettings = new List<Setting>();
            string settings = PluginSettingsService.Serialize(currentSettings);
            PluginSettings data =
                new PluginSettings(System.Guid.NewGuid(), settingId, RegistrationKey, settings);
            IServiceMethodCall<object> serviceMethodCall = ServiceClientFactory.FrontUpdateService.UpdatePluginSettings(new List<ByValue<PluginSettings>>()
            {
                new ByValue<PluginSettings>(data)
            });
            new AsyncCallHelper<object>().Call(serviceMethodCall);
            data = EntityManager.INSTANCE.GetAllNotDeleted<PluginSettings>().FirstOrDefault(s => s.PluginKey == settingId);
                
            return data;
        }

        /// <summary>
        /// Keeps view rows whose Id matches a stored item with the given Inside flag; returns null
        /// when there are no view rows. Matching by Id relies on Ids being unique.
        /// </summary>
        private List<ViewAutoAddingDish> FilterAutoAddingDishesByOrderType(bool inside)
        {
            return _autoAddingDishes?.Where(d => AutoAddingDishes
                .Any(autoAddingDish => 
                    autoAddingDish.Id.Equals(d.Id) && 
                    autoAddingDish.Inside.Equals(inside))).ToList();
        }
        
        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            // A null argument opens the form for a new entry; once the modal dialog closes, the
            // view rows are rebuilt from the shared list.
            var form = new AutoAddingDishForm(null);
            form.ShowDialog();
            _autoAddingDishes = ViewAutoAddingDish.Convert(AutoAddingDishes);

            // Обновление источника данных
            addingDishesLDataGrid.ItemsSource = null;
            // Resetting ItemsSource to null first makes the grid rebind even when the result is
            // equivalent.
            addingDishesLDataGrid.ItemsSource = FilterAutoAddingDishesByOrderType(IsInsideOrderType);
        }

        private void ChangeButton_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing when no row is selected or the selection is not a view row, such as the
            // grid's new-item placeholder.
            if (addingDishesLDataGrid.SelectedItem is ViewAutoAddingDish)
            {
                // First throws when no stored item has the row's Id; the stored item, not the view
                // row, is handed to the form for editing.
                var autoAddingDish = AutoAddingDishes
                    .First(x => x.Id == ((ViewAutoAddingDish)addingDishesLDataGrid.SelectedItem).Id);

                var form = new AutoAddingDishForm(autoAddingDish);
                form.ShowDialog();
                _autoAddingDishes = ViewAutoAddingDish.Convert(AutoAddingDishes);

                // Обновление источника данных
                addingDishesLDataGrid.ItemsSource = null;
                addingDishesLDataGrid.ItemsSource = FilterAutoAddingDishesByOrderType(IsInsideOrderType);
            }
        }


        /// <summary>
        /// Gives generated columns Russian headers; properties not listed keep their default
        /// header.
        /// </summary>
        private void AddingDishesLDataGrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Id":
                    e.Column.Header = "№";
                    break;
                case "AddingDishName":
                    e.Column.Header = "Добавлять блюдо";
                    break;
                case "AddingSizeName":
                    e.Column.Header = "Размер";
                    break;
                case "Amount":
                    e.Column.Header = "Количество";
                    break;
                case "Type":
                    e.Column.Header = "Тип";
                    break;
                case "DishName":
                    e.Column.Header = "Блюдо";
                    break;
                case "ScaleName":
                    e.Column.Header = "Шкала";
                    break;
                case "ForEveryDish":
                    e.Column.Header = "К каждому блюду";
                    break;
                case "UnitName":
                    e.Column.Header = "Единица измерения";
                    break;
                case "Tag":
                    e.Column.Header = "Тег";
                    break;

            }
        }

        private void DeleteButton_Click(Object sender, RoutedEventArgs e)
        {
            if (addingDishesLDataGrid.SelectedItem != null)
            {
                // The DataGrid's blank new-item row is recognised by its ToString text and cannot
                // be deleted.
                if (!addingDishesLDataGrid.SelectedItem.ToString().Contains("NewItemPlaceholder"))
                {
                    try
                    {
                        if (MessageBox.Show("Вы уверены что хотите удалить?", "Удалить", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {

                            var viewAutoAddingDish = (ViewAutoAddingDish)addingDishesLDataGrid.SelectedItem;

                            // Removes the first stored item with the selected row's Id; exceptions
                            // here are shown by the catch below.
                            AutoAddingDishes.Remove(AutoAddingDishes
                                .First(x => x.Id == viewAutoAddingDish.Id));

                            // Renumbers Ids to 1..n in list order, e.g. Ids 1,2,3 with 2 deleted
                            // become 1,2, so Id-based matching in the filter and the change and
                            // delete handlers stays unique.
                            for (var i = 0; i < AutoAddingDishes.Count; i++)
                            {
                                AutoAddingDishes[i].Id = i + 1;
                            }

                            // The bool result is not checked; a thrown exception is shown by the
                            // catch, after the item is already removed from the list.
                            SaveSettings();
                            _autoAddingDishes = ViewAutoAddingDish.Convert(AutoAddingDishes);

                            // Обновление источника данных
                            addingDishesLDataGrid.ItemsSource = null;
                            addingDishesLDataGrid.ItemsSource = FilterAutoAddingDishesByOrderType(IsInsideOrderType);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"{ex}");
                    }
                }
            }
        }
        /// <summary>
        /// Posts the whole shared list for the registered company and returns true only on 201
        /// Created, so another success status gives false. A WebException with a body is rethrown
        /// as an Exception carrying that body text; the registration must already be loaded.
        /// </summary>
        public static bool SaveSettings()
        {
            string json = JsonConvert.SerializeObject(AutoAddingDishes);
            string uri = ApiUrl;
            string method = "POST";
            
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                ["org"] = _registration.CompanyId,
                ["data_type"] = GeneralSettingsDataType,
                ["raw_data"] = json,
            };

            try
            {
                using var response = (HttpWebResponse)ApiRequest(new Uri(uri), method, 
                    parameters).GetResponse();

                return response.StatusCode == HttpStatusCode.Created;
            }
            catch (WebException webEx)
            {
                if (webEx.Response != null)
                {
                    using var errorStream = new StreamReader(webEx.Response.GetResponseStream()!);
                    throw new Exception(errorStream.ReadToEnd());
                }
                throw;
            }
        }
        
        /// <summary>
        /// Builds a JSON request and writes the body here, so callers only call GetResponse. With
        /// no parameters SerializeObject yields "null", and no body is written, which a GET request
        /// requires.
        /// </summary>
        private static HttpWebRequest ApiRequest(Uri uriWithQuery, String method, Object parameters=null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uriWithQuery);
            request.Method = method;
            request.ContentType = "application/json";
            
            string jsonData = JsonConvert.SerializeObject(parameters);
            if (jsonData != "null")
            {
                byte[] data = Encoding.UTF8.GetBytes(jsonData);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            
            return request;
        }

        /// <summary>
        /// Rebuilds rows from the in-memory list only; it does not request the data from the API
        /// again.
        /// </summary>
        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            _autoAddingDishes = ViewAutoAddingDish.Convert(AutoAddingDishes);

            // Обновление источника данных
            addingDishesLDataGrid.ItemsSource = null;
            addingDishesLDataGrid.ItemsSource = FilterAutoAddingDishesByOrderType(IsInsideOrderType);
        }

        /// <summary>
        /// Экспортировать автоматически добавляемые блюда в Json файл
        /// </summary>
        private void ButtonExportAutoAddingDish(object sender, RoutedEventArgs e)
        {
            try
            {
                // Serializes the full shared list, not the filtered grid, so both inside and
                // outside entries go into the file.
                string autoAddingDishesJson = JsonConvert.SerializeObject(AutoAddingDishes);

                var dlg = new System.Windows.Forms.SaveFileDialog
                {
                    Filter = "Json files (*.json)|*.json",
                    FileName = $"AutoDishes_{DateTime.Now:yyyy-MM-dd-HH-mm}",
                    InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    RestoreDirectory = true
                };

                if (dlg.ShowDialog().Equals(System.Windows.Forms.DialogResult.Cancel))
                {
                    return;
                }

                File.WriteAllText(dlg.FileName, autoAddingDishesJson);
                MessageBox.Show("Автоматически добавляемые блюда успешно сохранены!");
            }
            catch (Exception ex)
            {
                // The whole exception is serialized to JSON for the message.
                MessageBox.Show("ButtonImportAutoAddingDish Ошибка при сохранении настроек\n" + JsonConvert.SerializeObject(ex));
            }
        }

        /// <summary>
        /// Импортировать Json файл c автоматически добавляемыми блюдами
        /// </summary>
        private void ButtonImportAutoAddingDish(object sender, RoutedEventArgs e)
        {
            try
            {

                var dlg = new System.Windows.Forms.OpenFileDialog
                {
                    Filter = "Json files (*.json)|*.json",
                    InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    RestoreDirectory = true
                };

                if (dlg.ShowDialog().Equals(System.Windows.Forms.DialogResult.Cancel))
                {
                    return;
                }

                // Kept in the static field because RemoveInvalidAutoDishes removes entries from
                // that field, not from its argument.
                _autoDishesImport = 
                    JsonConvert.DeserializeObject<List<AutoAddingDishItem>>(File.ReadAllText(dlg.FileName));
                
                // Null when the file's JSON is null; the shared list stays unchanged then.
                if (_autoDishesImport == null)
                {
                    System.Windows.MessageBox.Show("Не удалось загрузить файл. Пожалуйста, проверьте его корректность и попробуйте снова.");
                    return;
                }

                // Filtering happens before the list is shared and saved, so rejected entries are
                // never posted.
                RemoveInvalidAutoDishes(_autoDishesImport);
                AutoAddingDishes = _autoDishesImport;
                // The result is not checked; a thrown exception goes to the catch after the shared
                // list has already been replaced, and the grid is then not rebuilt.
                SaveSettings();

                _autoAddingDishes = ViewAutoAddingDish.Convert(_autoDishesImport);
                addingDishesLDataGrid.ItemsSource = null;
                addingDishesLDataGrid.ItemsSource = FilterAutoAddingDishesByOrderType(IsInsideOrderType);

                MessageBox.Show("Блюда успешно загружены!");
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("ButtonExportAutoAddingDish Ошибка при сохранении настроек\n" + JsonConvert.SerializeObject(ex));
            }
        }

        /// <summary>
        /// Checks each entry with a non-zero Id; entries with Id 0 are kept unchecked. An entry is
        /// rejected when its AddingDishId is not a product Id, Amount is below 1, Type is not an
        /// AutoAddingDishTypes value, or another entry has the same Id; all entries sharing an Id
        /// are rejected, e.g. two with Id 5 both go. Rejected AddingDishIds are then listed in a
        /// message.
        /// </summary>
        private void RemoveInvalidAutoDishes(List<AutoAddingDishItem> skAutoAddingDishes)
        {
            var invalidAutoDishes = new List<AutoAddingDishItem>();
            // Products are read once and searched in memory for each entry.
            var products = EntityManager.INSTANCE.GetAll<Product>();

            foreach (var skAutoAddingDish in skAutoAddingDishes.Where(x => x.Id != 0))
            {
                if (products.FirstOrDefault(x => x.Id == skAutoAddingDish.AddingDishId) == null)
                {
                    invalidAutoDishes.Add(skAutoAddingDish);
                }
                else if (skAutoAddingDish.Amount < 1 || 
                         !Enum.IsDefined(typeof(AutoAddingDishTypes), skAutoAddingDish.Type) ||
                         skAutoAddingDishes.Count(i => i.Id == skAutoAddingDish.Id) > 1)
                {
                    invalidAutoDishes.Add(skAutoAddingDish);
                }
            }

            // Removes from the static import list, which the import handler has set to the same
            // list as the argument.
            _autoDishesImport.RemoveAll(invalidAutoDishes.Contains);

            if (invalidAutoDishes.Count > 0)
            {
                MessageBox.Show($"Блюда не найдены или содержат ошибки:\n{JsonConvert.SerializeObject(invalidAutoDishes.Select(i => i.AddingDishId))}");
            }
        }

        private static List<AutoAddingDishItem> _autoDishesImport = new List<AutoAddingDishItem>();

        /// <summary>
        /// Checked means outside order type. The null checks skip the grid update when the grid
        /// field or the view rows are not set yet.
        /// </summary>
        private void OutsideOrderTypeButton_OnChecked(object sender, RoutedEventArgs e)
        {
            IsInsideOrderType = false;

            // Используем метод FilterAutoAddingDishesByOrderType, 
            // чтобы корректно сформировать источник данных
            var filteredDishes = FilterAutoAddingDishesByOrderType(false);
            if (addingDishesLDataGrid != null && filteredDishes != null)
            {
                addingDishesLDataGrid.ItemsSource = null;
                addingDishesLDataGrid.ItemsSource = filteredDishes;
            }
        }

        /// <summary>
        /// Unchecked switches the filter to inside order type, with the same null checks as the
        /// checked handler.
        /// </summary>
        private void OutsideOrderTypeButton_OnUnchecked(object sender, RoutedEventArgs e)
        {
            IsInsideOrderType = true;

            // Аналогично обновляем источник данных 
            // при снятии чекбокса
            var filteredDishes = FilterAutoAddingDishesByOrderType(true);
            if (addingDishesLDataGrid != null && filteredDishes != null)
            {
                addingDishesLDataGrid.ItemsSource = null;
                addingDishesLDataGrid.ItemsSource = filteredDishes;
            }
        }
    }
}

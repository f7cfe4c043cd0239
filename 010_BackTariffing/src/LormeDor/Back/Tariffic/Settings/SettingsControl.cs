/*
 * Shows every non-deleted product with a non-blank FullName in a grid, where the user can pick a
 * penalty product and type a minute count for each one, and stores the choices as CoreSettings
 * through TarifficController. The constructor loads the settings before building the UI, because
 * Initialize ends by calling FillGrid, which reads them. Saving copies grid rows into the two
 * settings dictionaries, stores the whole object, then refills the grid from it. A dirty flag, set
 * by cell navigation or grid data errors, gates both the save button and the save prompt shown
 * when the control's handle is destroyed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace LormeDor.Back.Tariffic.Settings
{
    public class SettingsControl : UserControl
    {
        /// <summary>
        /// Loaded once in the constructor and kept for the life of the control; CopyGrid changes
        /// its dictionaries in place, and FillGrid reads from them.
        /// </summary>
        CoreSettings _coreSettings;
        /// <summary>
        /// A controller bound to this control, used only to load and save settings.
        /// </summary>
        TarifficController _controller;

        protected DataGridView _grid;
        protected FlowLayoutPanel _panel;

        Button _updateButton;
        Button _saveButton;

        TableLayoutPanel _layoutPanel;

        /// <summary>
        /// Dirty flag. It is set whenever the current cell changes, so moving the selection alone
        /// marks the settings for saving. It is cleared after a save and at the end of Initialize.
        /// </summary>
        bool _isNeedSave;

        FlowLayoutPanel _buttonsHeader;

        /// <summary>
        /// Maps penalty product id to its name. The combo column holds names only, so CopyGrid
        /// turns a name back into an id by searching this map, and the first matching name wins.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Guid, System.String> _penalties;

        public SettingsControl()
        {
            _controller = new TarifficController(this);
            _coreSettings = _controller.LoadSettings();

            Initialize();
        }
        private void Initialize()
        {

            Dock = DockStyle.Fill;

            _layoutPanel = new TableLayoutPanel();

            _layoutPanel.Dock = DockStyle.Fill;
            _layoutPanel.AutoSizeMode = AutoSizeMode.GrowOnly;


            _buttonsHeader = new FlowLayoutPanel();
            _buttonsHeader.Dock = DockStyle.Fill;
            _buttonsHeader.AutoSizeMode = AutoSizeMode.GrowOnly;


            _grid = new DataGridView()
            {
                Dock = DockStyle.Fill,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                BackgroundColor = System.Drawing.SystemColors.Control,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
                Margin = new Padding(3, 3, 3, 3)
            };


            // The hidden column holds the product Guid, which CopyGrid parses back from its string
            // form to key both dictionaries.
            _grid.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "id",
                HeaderText = "Id",
                Visible = false
            });
            _grid.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "fullname",
                HeaderText = "Тариф",
                ReadOnly = true
            });

            // Penalty candidates are non-deleted products with a non-empty FullName whose type
            // code is 2.
            _penalties = EntityManager.INSTANCE.GetAll<Product>()
                                        .Where(w => !w.Deleted && !string.IsNullOrEmpty(w.FullName) && w.Type.Code == 2)
                                        .Select(s => new System.Collections.Generic.KeyValuePair<System.Guid, System.String>(s.Id, s.Name.ToString()))
                                        .ToDictionary(x => x.Key, y => y.Value);

            // The combo list is bound to names, so a cell value is the name string and never the
            // id.
            _grid.Columns.Add(new DataGridViewComboBoxColumn()
            {
                Name = "penalty",
                HeaderText = "Штраф",
                DataSource = _penalties.Values.ToArray(),
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Width = 250
            });

            // Free text; CopyGrid converts it with Convert.ToInt32, and text that does not convert
            // makes that row fail to save.
            _grid.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "tariff",
                HeaderText = "Минут"
            });

            // A DataError handler stops the grid from showing its default error dialog; this one
            // only sets the dirty flag.
            _grid.DataError += new DataGridViewDataErrorEventHandler(GridDataError);
            _grid.CurrentCellChanged += new System.EventHandler(CurrentCellChangedEvent);

            _panel = new FlowLayoutPanel()
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                FlowDirection = FlowDirection.LeftToRight
            };

            _updateButton = new Button() { Text = "\u21bB" };
            _updateButton.Click += new System.EventHandler(FillGridHandler);

            _saveButton = new Button() { Text = "\uD83D\uDCBE" };
            _saveButton.Click += new System.EventHandler(ButtonSaveClick);
            
            // The header row is made tall enough for one button plus 10 pixels.
            _buttonsHeader.Height = _updateButton.Height + 10;
            
            _buttonsHeader.Controls.Add(_updateButton);
            _buttonsHeader.Controls.Add(_saveButton);

            _layoutPanel.Controls.Add(_buttonsHeader, 0, 0);
            _layoutPanel.Controls.Add(_grid, 0, 1);

            Controls.Add(_layoutPanel);

            // Fill the grid before the dirty flag is reset below, so the initial fill does not
            // count as an edit.
            this.FillGrid();

            // Handle destruction serves as the close hook that offers to save unsaved edits.
            HandleDestroyed += new System.EventHandler(FormClosing);

            _isNeedSave = false;
        }

        void CurrentCellChangedEvent(object sender, System.EventArgs e)
        {
            _isNeedSave = true;
        }

        /// <summary>
        /// Does nothing when the dirty flag is clear. Otherwise it copies, saves and refills, so
        /// the grid shows the stored state again. SaveSettings reports its own errors and does not
        /// throw, so the refill and the flag reset still run when storing fails.
        /// </summary>
        void ButtonSaveClick(object sender, System.EventArgs e)
        {
            if (_isNeedSave)
            {
                CopyGrid(sender);
                _controller.SaveSettings(_coreSettings);
                this.FillGrid();
                _isNeedSave = false;
            }
        }
        /// <summary>
        /// On OK it copies and saves, but does not refill, because the control is going away. On
        /// Cancel the edits are dropped.
        /// </summary>
        void FormClosing(object sender, System.EventArgs e)
        {
            if (_isNeedSave)
            {
                if (System.Windows.Forms.MessageBox.Show("Сохранить изменения?", "TarifficPlugin", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    CopyGrid(sender);
                    _controller.SaveSettings(_coreSettings);
                }
            }
        }

        /// <summary>
        /// Writes each row that has both a minute count and a penalty into TimeRelations and
        /// PenaltyRelations under the product id, adding a new entry or replacing an existing one.
        /// Rows missing either cell are skipped, so their stored entries stay unchanged. Example: a
        /// minute value of "abc" makes Convert.ToInt32 throw before anything is written for that
        /// row, and the catch shows a message and moves on to the next row.
        /// </summary>
        void CopyGrid(object sender)
        {
            foreach (DataGridViewRow row in _grid.Rows)
            {
                if (row.Cells["tariff"].Value != null && row.Cells["penalty"].Value != null)
                {
                    // If the name is not in _penalties, FirstOrDefault returns a default pair, so
                    // penaltyId becomes Guid.Empty.
                    var penaltyId = _penalties.FirstOrDefault(x => x.Value == row.Cells["penalty"].Value.ToString()).Key;

                    try
                    {
                        // Only PenaltyRelations is checked for the key, on the assumption that
                        // both dictionaries are always written together.
                        if (!_coreSettings.PenaltyRelations.Keys.Contains(new System.Guid(row.Cells["id"].Value.ToString())))
                        {
                            _coreSettings.TimeRelations.Add(new System.Guid(row.Cells["id"].Value.ToString()), System.Convert.ToInt32(row.Cells["tariff"].Value));
                            _coreSettings.PenaltyRelations.Add(new System.Guid(row.Cells["id"].Value.ToString()), penaltyId);
                        }
                        else
                        {
                            _coreSettings.TimeRelations[new System.Guid(row.Cells["id"].Value.ToString())] = System.Convert.ToInt32(row.Cells["tariff"].Value);
                            _coreSettings.PenaltyRelations[new System.Guid(row.Cells["id"].Value.ToString())] = penaltyId;
                        }
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show(row.Cells["fullname"].Value + ": \"" + row.Cells["tariff"].Value + "\" - не число минут, строка не сохранена", "TarifficPlugin");
                    }
                    
                }

            }
            // The timestamp is updated on every copy, even when no row changed.
            _coreSettings.LastRevision = DateTime.Now;
        }

        void FillGridHandler(object sender, System.EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Rebuilds all rows from the product list and the current _coreSettings. A product that
        /// has a penalty relation also gets its minute count, read from TimeRelations under the
        /// same key.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                _grid.Rows.Clear();

                var products = EntityManager.INSTANCE.GetAll<Product>().Where(w => !w.Deleted && !string.IsNullOrWhiteSpace(w.FullName)).ToList();

                var rowIndex = 0;

                // All rows are created in one call and then filled by position in product order.
                _grid.Rows.Add(products.Count);

                foreach (var product in products)
                {
                    if (_coreSettings.PenaltyRelations.Keys.Contains(product.Id))
                    {
                        var defaultTariff = _coreSettings.TimeRelations[product.Id];

                        // If the stored penalty id is no longer among the current candidates (for
                        // example Guid.Empty), penalty stays null and FillRow leaves both editable
                        // cells empty.
                        _penalties.TryGetValue(_coreSettings.PenaltyRelations[product.Id], out string penalty);

                        this.FillRow(_grid.Rows[rowIndex++], product, penalty, defaultTariff);
                    }
                    else
                    {
                        this.FillRow(_grid.Rows[rowIndex++], product);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Always sets the id and the name. The minutes and penalty are shown only when both are
        /// present and the minute count is non-zero. Example: a stored count of 0 shows both cells
        /// blank, so CopyGrid skips that row until both are filled in again.
        /// </summary>
        void FillRow(DataGridViewRow dataGridViewRow, Product product, string penalty = null, int defaultTariff = 0)
        {
            dataGridViewRow.Cells["id"].Value = product.Id;
            dataGridViewRow.Cells["fullname"].Value = product.Name;
            if (defaultTariff != 0 && penalty != null)
            {
                dataGridViewRow.Cells["tariff"].Value = defaultTariff;
                dataGridViewRow.Cells["penalty"].Value = penalty;
            }
                

        }

        /// <summary>
        /// Raised for invalid cell values, such as a combo value that is not in the list. It only
        /// marks the settings dirty.
        /// </summary>
        void GridDataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
            _isNeedSave = true;

        }
    }
}

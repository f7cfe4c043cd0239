/*
 * A WinForms dialog that edits one auto-adding dish rule and saves it into the shared list held by
 * GeneralSettingsControl. The constructor loads non-deleted products and scales, wires the type
 * and adding-dish handlers, and lays the controls out in a two-column table. It then fills them
 * from the given item, or from a new one with amount 1. OkClick validates the choices, writes them
 * into the existing item or a newly numbered one, and appends a new item before saving the
 * settings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Get.AutoAddingDishData.DTOs;
using Get.AutoAddingDishData.Enums;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Get.Plugin.Back.AutoAddingDish.GeneralSettings
{
    /// <summary>
    /// Add (autoAddingDish == null) or change an auto-adding dish, then save the list.
    /// </summary>
    public class AutoAddingDishForm : Form
    {
        /// <summary>
        /// Null when adding; OkClick then creates a new item instead of changing this one.
        /// </summary>
        private readonly AutoAddingDishItem _autoAddingDish;

        private readonly ComboBox _type = NewComboBox();
        private readonly ComboBox _addingDish = NewComboBox();
        private readonly ComboBox _addingSize = NewComboBox();
        /// <summary>
        /// Amounts are limited to 1 through 1000 with three decimals. Fill clamps stored amounts
        /// into this range, so 0.5 becomes 1 and 2000 becomes 1000.
        /// </summary>
        private readonly NumericUpDown _amount = new NumericUpDown { Minimum = 1, Maximum = 1000, DecimalPlaces = 3, Dock = DockStyle.Fill };
        private readonly ComboBox _dish = NewComboBox();
        private readonly ComboBox _scale = NewComboBox();
        private readonly CheckBox _forEveryDish = new CheckBox { Text = "К каждому блюду", AutoSize = true };

        public AutoAddingDishForm(AutoAddingDishItem autoAddingDish)
        {
            _autoAddingDish = autoAddingDish;
            Text = autoAddingDish == null ? "Добавить" : "Изменить";
            Width = 460;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;

            var products = EntityManager.INSTANCE.GetAllNotDeleted<Product>().OrderBy(x => x.NameLocal).ToArray();
            // The item order must match AutoAddingDishTypes, because the selected index is cast to
            // the enum: 0 Dish, 1 DishScale, 2 Order.
            _type.Items.AddRange(new object[] { "Для блюда", "Для шкалы", "На весь заказ" });
            _addingDish.Items.AddRange(products);
            _dish.Items.AddRange(products);
            _scale.Items.AddRange(EntityManager.INSTANCE.GetAllNotDeleted<ProductScale>().ToArray());
            _addingDish.DisplayMember = _dish.DisplayMember = _scale.DisplayMember = _addingSize.DisplayMember = "NameLocal";

            // Only the box matching the type is enabled; for Order both the dish box and the scale
            // box are disabled.
            _type.SelectedIndexChanged += (s, e) =>
            {
                _dish.Enabled = _type.SelectedIndex == (int)AutoAddingDishTypes.Dish;
                _scale.Enabled = _type.SelectedIndex == (int)AutoAddingDishTypes.DishScale;
            };
            // Sizes are offered only when the product has more than one. With a single size the
            // size box stays empty and disabled, and the saved size id is null.
            _addingDish.SelectedIndexChanged += (s, e) =>
            {
                var sizes = ((Product)_addingDish.SelectedItem).ProductSizes;
                _addingSize.Items.Clear();
                if (sizes != null && sizes.Count > 1)
                    _addingSize.Items.AddRange(sizes.ToArray());
                _addingSize.Enabled = _addingSize.Items.Count > 0;
            };

            var ok = new Button { Text = "OK" };
            ok.Click += OkClick;
            var cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel };
            CancelButton = cancel;

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(layout, "Тип", _type);
            AddRow(layout, "Добавлять блюдо", _addingDish);
            AddRow(layout, "Размер", _addingSize);
            AddRow(layout, "Количество", _amount);
            AddRow(layout, "Блюдо", _dish);
            AddRow(layout, "Шкала", _scale);
            layout.Controls.Add(_forEveryDish, 1, layout.RowCount++);
            var buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            layout.Controls.Add(buttons, 1, layout.RowCount++);
            Controls.Add(layout);

            // Fill runs after the handlers are attached, so setting the type and the adding dish
            // also updates the enabled boxes and the size list.
            Fill(autoAddingDish ?? new AutoAddingDishItem { Amount = 1 });
        }

        private void Fill(AutoAddingDishItem item)
        {
            // The adding dish must be selected before the size, because its handler fills the size
            // list that the next step searches.
            _type.SelectedIndex = (int)item.Type;
            _addingDish.SelectedItem = _addingDish.Items.Cast<Product>().FirstOrDefault(x => x.Id == item.AddingDishId);
            _addingSize.SelectedItem = _addingSize.Items.Cast<ProductSize>().FirstOrDefault(x => x.Id == item.AddingDishSizeId);
            _amount.Value = Math.Max(_amount.Minimum, Math.Min(_amount.Maximum, item.Amount));
            _dish.SelectedItem = _dish.Items.Cast<Product>().FirstOrDefault(x => x.Id == item.DishId);
            _scale.SelectedItem = _scale.Items.Cast<ProductScale>().FirstOrDefault(x => x.Id == item.ScaleId);
            _forEveryDish.Checked = item.ForEveryDish ?? false;
        }

        private void OkClick(object sender, EventArgs e)
        {
            var type = (AutoAddingDishTypes)_type.SelectedIndex;
            // The adding dish is always required; the dish or the scale is required only for its
            // own type.
            if (_addingDish.SelectedItem == null
                || type == AutoAddingDishTypes.Dish && _dish.SelectedItem == null
                || type == AutoAddingDishTypes.DishScale && _scale.SelectedItem == null)
            {
                MessageBox.Show(this, "Заполните блюдо, блюдо для добавления или шкалу", Text);
                return;
            }

            // A new item gets an id one above the current largest, or 1 for an empty list because
            // DefaultIfEmpty yields 0; for example, ids 3 and 7 give 8. Inside is taken from the
            // general settings only when the item is created.
            var item = _autoAddingDish ?? new AutoAddingDishItem
            {
                Id = GeneralSettingsControl.AutoAddingDishes.Select(x => x.Id).DefaultIfEmpty().Max() + 1,
                Inside = GeneralSettingsControl.IsInsideOrderType
            };
            item.Type = type;
            item.AddingDishId = ((Product)_addingDish.SelectedItem).Id;
            item.AddingDishSizeId = (_addingSize.SelectedItem as ProductSize)?.Id;
            item.Amount = _amount.Value;
            // Fields the type does not use are cleared, so a rule switched from Dish to Order
            // loses its DishId.
            item.DishId = type == AutoAddingDishTypes.Dish ? ((Product)_dish.SelectedItem).Id : (Guid?)null;
            item.ScaleId = type == AutoAddingDishTypes.DishScale ? ((ProductScale)_scale.SelectedItem).Id : (Guid?)null;
            item.ForEveryDish = _forEveryDish.Checked;

            // An edited item is already in the list and is changed in place, so only new items are
            // appended.
            if (_autoAddingDish == null)
                GeneralSettingsControl.AutoAddingDishes.Add(item);

            // The settings are saved before DialogResult is set to OK, which closes the form when
            // it is shown as a dialog.
            GeneralSettingsControl.SaveSettings();
            DialogResult = DialogResult.OK;
        }

        private static ComboBox NewComboBox()
        {
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        }

        private static void AddRow(TableLayoutPanel layout, string label, Control control)
        {
            layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, layout.RowCount);
            layout.Controls.Add(control, 1, layout.RowCount++);
        }
    }
}

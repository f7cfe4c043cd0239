/*
 * Drives the tariff plugin's settings tab through real WinForms controls. It opens the page's
 * control in a form, checks the product grid and the penalty choices, edits the penalty and
 * minutes cells, saves with the toolbar button, and reads the stored settings back through a new
 * TarifficController. Closing the form with unsaved edits raises a prompt, which a timer answers
 * with OK. Reopening then shows both the saved rows and the row saved from the prompt. The
 * XvfbFixture class fixture supplies the X display the forms need.
 */
using System.Linq;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.BackOffice;
using LormeDor.Back.Tariffic;
using Xunit;
using MenuItem = Brarovo.BackApi.Core.Plugin.MenuItem;

namespace Back.Tariffing.Tests
{
    public class TariffSettingsTests : IClassFixture<XvfbFixture>
    {
        [Fact]
        public void SettingsTab_LoadsProducts_SavesMinutesAndPenalty_ReopenShowsThem()
        {
            // The group must hold exactly one item, and that item's page builds and loads the
            // settings control.
            var group = new TarifficPlugin().MenuGroup;
            Assert.Equal("Тарифы", group.Name);
            var page = ((MenuItem)group.Items.Single()).Page;
            var asked = false;
            // Closing the form blocks on the prompt, so the test cannot answer it in line. Every
            // 100 ms this timer looks for an open form titled TarifficPlugin and clicks its OK
            // button, and asked records that such a form appeared.
            var answer = new Timer { Interval = 100, Enabled = true };
            answer.Tick += (s, e) =>
            {
                var question = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "TarifficPlugin");
                asked |= question != null;
                question?.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };

            // The form is disposed first, by the inner using, and that closes it while the timer
            // is still enabled to answer the prompt. The timer is disposed after that.
            using (answer)
            using (var form = new Form())
            {
                var control = Open(page, form);
                var grid = Grid(control);
                Assert.Equal(new[] { "Бильярд: стол 1", "Бильярд: стол 2", "Караоке-комната", "Штраф: превышение времени", "Штраф: двойной тариф", "Пицца" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["fullname"].Value));
                // The penalty column offers only the two penalty products from the grid, not every
                // row.
                Assert.Equal(new[] { "Штраф: превышение времени", "Штраф: двойной тариф" }, ((DataGridViewComboBoxColumn)grid.Columns["penalty"]).DataSource);
                // A product with nothing stored starts with an empty minutes cell.
                Assert.Null(grid.Rows[0].Cells["tariff"].Value);

                Edit(grid, 0, "Штраф: превышение времени", "60");
                Edit(grid, 1, "Штраф: двойной тариф", "90");
                // Row 2 gets minutes but no penalty, so the save leaves it out.
                Edit(grid, 2, null, "30");
                Save(control);

                // The controller reads what was stored. The save must leave exactly one
                // PluginSettings record for the plugin's key.
                var saved = new TarifficController(null).LoadSettings();
                Assert.Single(EntityManager.INSTANCE.GetAll<PluginSettings>(), s => s.PluginKey == TarifficPlugin.AssemblyId);
                Assert.Equal(new[] { 60, 90 }, saved.TimeRelations.Values); // a row without a penalty is not saved

                // This edit is not saved before the form closes. Only the prompt's OK stores it,
                // which is why the reopened row 2 shows 30 with the second penalty.
                Edit(grid, 2, "Штраф: двойной тариф", "30");
            } // closing with unsaved changes asks to save; OK saves

            Assert.True(asked);
            // With no hosting form, LoadData still has to fill the grid.
            var older = Open(page, null);
            var reopened = Grid(older);
            // Row 3 was never given values, so both its cells stay null.
            Assert.Equal(new object[] { 60, 90, 30, null }, reopened.Rows.Cast<DataGridViewRow>().Take(4).Select(r => r.Cells["tariff"].Value));
            Assert.Equal(new[] { "Штраф: превышение времени", "Штраф: двойной тариф", "Штраф: двойной тариф", null },
                reopened.Rows.Cast<DataGridViewRow>().Take(4).Select(r => (string)r.Cells["penalty"].Value));

            Open(page, null); // a second tab while the first is still open: the first saves its own grid
            // This edits the grid of the older control after a newer control was opened. Saving
            // older stores 15 for row 3, so the stored values become 60, 90, 30, 15.
            Edit(reopened, 3, "Штраф: двойной тариф", "15");
            Save(older);
            Assert.Equal(new[] { 60, 90, 30, 15 }, new TarifficController(null).LoadSettings().TimeRelations.Values);
        }

        /// <summary>
        /// Creates a control from the page and hosts and shows it only when a form is given.
        /// LoadData must report success.
        /// </summary>
        static UserControl Open(BaseTabPage page, Form form)
        {
            var control = page.CreateControl();
            form?.Controls.Add(control);
            form?.Show();
            Assert.True(page.LoadData(control));
            return control;
        }

        static void Save(Control control)
        {
            // Finds the save button by its exact text inside the control's first child's first
            // child. Exactly one such button must exist.
            control.Controls[0].Controls[0].Controls.OfType<Button>().Single(b => b.Text == "\uD83D\uDCBE").PerformClick();
        }

        static void Edit(DataGridView grid, int row, string penalty, string minutes)
        {
            grid.Rows[row].Cells["penalty"].Value = penalty;
            grid.Rows[row].Cells["tariff"].Value = minutes;
            // Each edit ends by making that row's minutes cell the current cell.
            grid.CurrentCell = grid.Rows[row].Cells["tariff"];
        }

        static DataGridView Grid(Control control)
        {
            // The grid is the only DataGridView directly inside the control's first child.
            return control.Controls[0].Controls.OfType<DataGridView>().Single();
        }
    }
}

/*
 * Drives cntFilterObject rows the way the recipient form does and applies their Expression strings
 * as the ActiveFilterString of a GridView bound to four customers. Each row builds one fragment
 * from its join, field and operator combos and its value text. The filter is the concatenation of
 * the fragments in row order. Removing a row raises OnUpdated, and the row left behind carries no
 * join prefix.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace BulkMailer.Tests
{
    public class GridTests
    {
        private readonly GridControl control = new GridControl();
        private readonly GridView grid = new GridView();

        // Wired like the form's recipient grid, over customers with names and addresses.
        public GridTests()
        {
            var bs = new BindingSource();
            control.DataSource = bs;
            control.MainView = grid;
            var list = new[] { "Smith", "Jones", "O'Brien", "Smithers" }.Select((n, i) =>
                new Mailing.CustMailList { CustomerNumber = "C" + i, CustomerName = n, EmailAddress = n + "@x.com" }).ToList();
            bs.DataSource = list;
        }

        [Fact]
        public void FilterRowsJoinInCreationOrderAndNarrowGrid()
        {
            var panel = new PanelControl();
            var first = AddRow(panel, 1, 1, "smith", 0);
            var second = AddRow(panel, 3, 0, "jones@x.com", 1);

            Assert.Equal("[CustomerName] LIKE '%smith%'", first.Expression);
            Assert.Equal(" OR [EmailAddress] = 'jones@x.com'", second.Expression);
            grid.ActiveFilterString = first.Expression + second.Expression;
            // "smith" matches Smith and Smithers by name, and the OR adds Jones by address, so 3
            // of the 4 rows remain.
            Assert.Equal(3, grid.RowCount);

            // The apostrophe is doubled in the expression so that it stays inside the quoted
            // literal; O'Brien plus Jones leaves 2 rows.
            Text(first).Text = "o'b";
            Assert.Equal("[CustomerName] LIKE '%o''b%'", first.Expression);
            grid.ActiveFilterString = first.Expression + second.Expression;
            Assert.Equal(2, grid.RowCount);
        }

        [Fact]
        public void RemovingFirstRowRaisesOnUpdatedAndNextRowLeads()
        {
            var panel = new PanelControl();
            var first = AddRow(panel, 0, 1, "C", 0);
            var second = AddRow(panel, 1, 2, "Smith", 0);
            int updated = 0;
            first.OnUpdated += () => updated++;

            // The remove button sits in the same inner container as the combos and the text box.
            first.Controls[0].Controls.OfType<Button>().Single().PerformClick();

            Assert.Equal(1, updated);
            Assert.Same(second, panel.Controls.Cast<Control>().Single());
            Assert.Equal("[CustomerName] LIKE 'Smith%'", second.Expression);
        }

        // Adds a row as hyperLinkEdit1_OpenLink does, then picks field, operator, value and And/Or.
        private static cntFilterObject AddRow(PanelControl panel, int field, int op, string value, int join)
        {
            var cnt = new cntFilterObject(panel) { Dock = DockStyle.Top };
            panel.Controls.Add(cnt);
            // Brought to front as the form does, so that with DockStyle.Top each new row docks
            // below the existing ones.
            cnt.BringToFront();
            // The combos are taken in child order: join, then field, then operator.
            var combos = cnt.Controls[0].Controls.OfType<ComboBox>().ToList();
            combos[0].SelectedIndex = join;
            combos[1].SelectedIndex = field;
            combos[2].SelectedIndex = op;
            Text(cnt).Text = value;
            return cnt;
        }

        private static TextBox Text(cntFilterObject cnt) => cnt.Controls[0].Controls.OfType<TextBox>().Single();
    }
}

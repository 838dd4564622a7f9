/*
 * Builds one filter row whose field, operator and value become a DataView RowFilter clause,
 * raising OnUpdated when any part changes or the row is removed. The host joins all rows'
 * Expression values, and a row's position in the parent's Controls decides whether its And/Or is
 * shown and used.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BulkMailer
{
    /// <summary>
    /// One filter row of the accounting pages: [And/Or] field, operator, value and a remove button.
    /// </summary>
    public class cntFilterObject : UserControl
    {
        /// <summary>
        /// Indexed by cmbOperator.SelectedIndex, so the order must match the operator items. For
        /// example, contains on EmailAddress with value o'neil gives [EmailAddress] LIKE
        /// '%o''neil%'.
        /// </summary>
        private static readonly string[] Formats = { "[{0}] = '{1}'", "[{0}] LIKE '%{1}%'", "[{0}] LIKE '{1}%'", "[{0}] <> '{1}'" };
        private readonly PanelControl _parent;
        private readonly ComboBox cmbJoin = List(60, "AND", "OR");
        private readonly ComboBox cmbField = List(140, "CustomerNumber", "CustomerName", "CustomertFirstName", "EmailAddress", "TelCellNumber", "Branch");
        private readonly ComboBox cmbOperator = List(90, "equals", "contains", "starts with", "not equals");
        private readonly TextBox txtValue = new TextBox { Width = 150 };
        private readonly Button btnRemove = new Button { Text = "X", Width = 25 };

        public event Action OnUpdated;

        public cntFilterObject(PanelControl parent)
        {
            _parent = parent;
            Height = 30;
            // The form adds each row and brings it to the front, so the first row is the last control.
            cmbJoin.Visible = parent.Controls.Count > 0;
            // Overrides the index 0 set by List, so new rows default to contains; handlers are
            // attached only afterwards, so no OnUpdated fires here.
            cmbOperator.SelectedIndex = 1;
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill };
            flow.Controls.AddRange(new Control[] { cmbJoin, cmbField, cmbOperator, txtValue, btnRemove });
            Controls.Add(flow);
            foreach (var cmb in new[] { cmbJoin, cmbField, cmbOperator })
            {
                cmb.SelectedIndexChanged += (s, e) => OnUpdated?.Invoke();
            }
            txtValue.TextChanged += (s, e) => OnUpdated?.Invoke();
            btnRemove.Click += (s, e) => Remove();
        }

        private bool First => _parent.Controls.IndexOf(this) == _parent.Controls.Count - 1;

        /// <summary>
        /// DataView RowFilter text, led by the And/Or unless this is the first row.
        /// </summary>
        public string Expression => (First ? "" : " " + cmbJoin.SelectedItem + " ")
            + string.Format(Formats[cmbOperator.SelectedIndex], cmbField.SelectedItem, txtValue.Text.Replace("'", "''"));

        private void Remove()
        {
            _parent.Controls.Remove(this);
            // Every control left in the parent must be a cntFilterObject or this cast throws; the
            // row that is now last hides its And/Or.
            foreach (cntFilterObject cnt in _parent.Controls)
            {
                cnt.cmbJoin.Visible = !cnt.First;
            }
            // Raised before Dispose so the host rebuilds its expression from the remaining rows.
            OnUpdated?.Invoke();
            Dispose();
        }

        /// <summary>
        /// Read-only list with item 0 selected, so Expression never reads a null SelectedItem.
        /// </summary>
        private static ComboBox List(int width, params string[] items)
        {
            var cmb = new ComboBox { Width = width, DropDownStyle = ComboBoxStyle.DropDownList };
            cmb.Items.AddRange(items);
            cmb.SelectedIndex = 0;
            return cmb;
        }
    }
}

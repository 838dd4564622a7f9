// Stands in for DevExpress XtraReports: a report with named parameters, previewed as a window listing its rows.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : KeyedCollection<string, Parameter>
    {
        protected override string GetKeyForItem(Parameter item) => item.Name;
    }

    /// <summary>
    /// There is no parameterless constructor, unlike a DevExpress XtraReport, so every report here
    /// must pass its title and columns.
    /// </summary>
    public class XtraReport
    {
        /// <summary>A derived report names its title and the row properties shown as columns.</summary>
        protected XtraReport(string title, params string[] columns)
        {
            Title = title;
            Columns = columns;
        }

        public string Title { get; }
        public string[] Columns { get; }
        public object DataSource { get; set; }
        public ParameterCollection Parameters { get; } = new ParameterCollection();
    }

    public class ReportPrintTool
    {
        private readonly XtraReport _report;

        public ReportPrintTool(XtraReport report)
        {
            _report = report;
        }

        public Form PreviewForm { get; } = new Form { Width = 700, Height = 500, StartPosition = FormStartPosition.CenterScreen };

        public void ShowPreview()
        {
            var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
            foreach (string column in _report.Columns)
                list.Columns.Add(column, 200);
            foreach (object row in (IEnumerable)_report.DataSource ?? new object[0])
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(row);
                list.Items.Add(new ListViewItem(_report.Columns.Select(c => string.Concat(props[c]?.GetValue(row))).ToArray()));
            }
            var header = new Label { Dock = DockStyle.Top, Height = 30, Font = new System.Drawing.Font(Control.DefaultFont.FontFamily, 12),
                Text = string.Join("    ", new[] { _report.Title }.Concat(_report.Parameters.Select(p => p.Name + ": " + p.Value))) };
            PreviewForm.Text = _report.Title;
            PreviewForm.Controls.Add(list);
            PreviewForm.Controls.Add(header);
            PreviewForm.Show();
        }
    }
}

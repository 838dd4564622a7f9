using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace BulkMailer
{
    /// <summary>A report of list rows from bsData, headed by the Listname parameter.</summary>
    public abstract class ListReport : XtraReport
    {
        public BindingSource bsData = new BindingSource();

        protected ListReport(string title, params string[] columns) : base(title, columns)
        {
            DataSource = bsData;
            Parameters.Add(new DevExpress.XtraReports.UI.Parameter { Name = "Listname" });
        }
    }
}

/*
 * SMS list report with name, cell number and tick columns.
 */
namespace BulkMailer
{
    public class rptSMSList : ListReport
    {
        public rptSMSList() : base("SMS List", "Name", "CellNumber", "Selected")
        {
        }
    }
}

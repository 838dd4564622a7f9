/*
 * SMS send report with name, cell number and send status columns.
 */
namespace BulkMailer
{
    public class rptSMSSentList : ListReport
    {
        public rptSMSSentList() : base("SMS Sent Report", "Name", "CellNumber", "Status")
        {
        }
    }
}

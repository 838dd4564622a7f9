/*
 * Mail send report with name, address and send status columns.
 */
namespace BulkMailer
{
    public class rptMailSentList : ListReport
    {
        public rptMailSentList() : base("Mail Sent Report", "Name", "EMailAddress", "Status")
        {
        }
    }
}

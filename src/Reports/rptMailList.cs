/*
 * Report titled "Mail List" with name, address and tick columns.
 */
namespace BulkMailer
{
    public class rptMailList : ListReport
    {
        public rptMailList() : base("Mail List", "Name", "EMailAddress", "Selected")
        {
        }
    }
}

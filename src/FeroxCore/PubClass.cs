using System.Configuration;

namespace ferox
{
    public static class PubClass
    {
        /// <summary>Sender name of outgoing SMS.</summary>
        public static string PUserName = ConfigurationManager.AppSettings["SMSSenderName"] ?? "BulkMailer";
    }
}

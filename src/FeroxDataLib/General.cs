using System.Configuration;
using System.Text.RegularExpressions;

namespace FeroxDataLib
{
    public static class General
    {
        /// <summary>Digits for the gateway: drops spaces, dashes, brackets and a leading +; a leading 0 becomes the country code.</summary>
        public static string FormatMobileNumber(string number)
        {
            string n = Regex.Replace(number, @"[\s\-()]", "").TrimStart('+');
            return n.StartsWith("0") ? (ConfigurationManager.AppSettings["SMSCountryCode"] ?? "27") + n.Substring(1) : n;
        }
    }
}

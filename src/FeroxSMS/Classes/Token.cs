using System;
using System.Linq;
using System.Text;
using FeroxDataLib;
using Newtonsoft.Json.Linq;

namespace FeroxSMS.Classes
{
    public static class Token
    {
        /// <summary>Token for the SMSPortal account row of SMSConfigs: SMSAPIKey is the client id, SMSPassword the secret.</summary>
        public static string GetToken()
        {
            SMSConfig conf = new FeroxDataContext().SMSConfigs.First(c => c.ISP == "SMSPortal");
            string basic = Convert.ToBase64String(Encoding.UTF8.GetBytes(conf.SMSAPIKey + ":" + conf.SMSPassword));
            return (string)JObject.Parse(Api.Call(Api.Url("SMSPortal", "token"), "Basic " + basic))["token"];
        }
    }
}

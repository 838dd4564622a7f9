/*
 * Builds gateway addresses from appSettings and sends the HTTP requests behind the Clickatell and
 * SMSPortal balance, token, auth and send calls. Call answers with text, which is the reply body,
 * an error body or the NoConnection message. Callers parse or show that text as it comes.
 */
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace FeroxSMS
{
    public static class Api
    {
        public static string GetRESTBalance(string apiKey)
        {
            // apiKey goes into the Authorization header exactly as given, so it must already carry
            // any scheme the gateway expects.
            return Call(Url("Clickatell", "rest/balance"), apiKey);
        }

        public static double GetBalance(string token)
        {
            return (double)JObject.Parse(Call(Url("SMSPortal", "balance"), "Bearer " + token))["balance"];
        }

        /// <summary>Gateway address from the appSettings key {gateway}BaseUrl; query takes name/value pairs.</summary>
        internal static string Url(string gateway, string path, params string[] query)
        {
            // Only values are URL-encoded: Url("Clickatell", "http/auth", "user", "a b") gives the
            // ClickatellBaseUrl value followed by "/http/auth?user=a+b".
            return ConfigurationManager.AppSettings[gateway + "BaseUrl"] + "/" + path + (query.Length == 0 ? "" : "?" +
                string.Join("&", Enumerable.Range(0, query.Length / 2).Select(i => query[2 * i] + "=" + WebUtility.UrlEncode(query[2 * i + 1]))));
        }

        /// <summary>GET, or POST of a JSON body; answers the reply text, error replies included.</summary>
        internal static string Call(string url, string auth = null, string json = null)
        {
            var req = (HttpWebRequest)WebRequest.Create(url);
            if (auth != null)
            {
                req.Headers[HttpRequestHeader.Authorization] = auth;
            }
            WebResponse res;
            try
            {
                if (json != null)
                {
                    req.Method = "POST";
                    req.ContentType = "application/json";
                    // Closing the writer ends the request body, and that must happen before
                    // GetResponse is called.
                    using (var w = new StreamWriter(req.GetRequestStream()))
                    {
                        w.Write(json);
                    }
                }
                res = req.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // Error statuses such as 401 arrive as a WebException with a response attached,
                // and its body is read below like a normal reply.
                res = ex.Response;
            }
            catch (WebException)
            {
                return clsAuthenticate.NoConnection;
            }
            using (var r = new StreamReader(res.GetResponseStream()))
            {
                return r.ReadToEnd();
            }
        }
    }
}

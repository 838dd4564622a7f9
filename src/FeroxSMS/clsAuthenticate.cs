/*
 * Wraps the Clickatell HTTP calls and the SMSPortal send call behind one set of methods.
 * SendSimpleMessage picks the gateway from the session value: "SMSPortal" fetches a token and
 * posts JSON, and any other value is used as a Clickatell session id.
 */
using System.Linq;
using FeroxSMS.Classes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FeroxSMS
{
    public static class clsAuthenticate
    {
        /// <summary>
        /// What Api.Call answers when a request gets no reply at all.
        /// </summary>
        internal const string NoConnection = "No Internet Connection Available";

        /// <summary>Answers "OK: session" or the gateway's error text.</summary>
        public static string ClickatellAuthenticate(int apiId, string password, string user)
        {
            // The credentials travel in the query string, and the reply text comes back unparsed.
            return Api.Call(Api.Url("Clickatell", "http/auth", "api_id", apiId.ToString(), "user", user, "password", password));
        }

        public static string GetBalance(string session, int apiId, string password, string user)
        {
            return Api.Call(Api.Url("Clickatell", "http/getbalance", "session_id", session));
        }

        /// <summary>One reply per destination: "ID: message id" when sent, else the error text.</summary>
        public static string[] SendSimpleMessage(string session, string user, string password, string text, string[] destinations, string from)
        {
            // One token serves every destination of the call.
            string token = session == "SMSPortal" ? Token.GetToken() : null;
            // Replies keep the order of destinations: three numbers give three calls and a
            // three-entry array.
            return destinations.Select(to => token == null
                ? Api.Call(Api.Url("Clickatell", "http/sendmsg", "session_id", session, "to", to, "text", text, "from", from))
                : PortalSend(token, to, text, from)).ToArray();
        }

        private static string PortalSend(string token, string to, string text, string from)
        {
            var reply = JObject.Parse(Api.Call(Api.Url("SMSPortal", "send"), "Bearer " + token,
                JsonConvert.SerializeObject(new { destination = to, content = text, from })));
            // A reply without "id" gives its "error" value instead.
            return reply["id"] != null ? "ID: " + reply["id"] : (string)reply["error"];
        }
    }
}

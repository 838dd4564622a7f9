/*
 * Exercises the SMS gateway calls: a session login, a balance lookup and a send on that session, a
 * REST balance read by key, and a send routed by provider name that draws on a token-based
 * balance. Replies come as a status and a value separated by a colon. Credit use is checked by
 * reading the balance before and after each send.
 */
using System.Linq;
using FeroxDataLib;
using FeroxSMS;
using FeroxSMS.Classes;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BulkMailer.Tests
{
    // Needs the gateway stand-in: stubs/smsgateway/start.sh (its settings: stubs/smsgateway/smsgateway.json).
    public class SmsTests
    {
        private static string Session()
        {
            // The session id is the trimmed text after the colon of an OK reply.
            return clsAuthenticate.ClickatellAuthenticate(1001, "demo-pass", "demo").Split(':')[1].Trim();
        }

        private static double Balance(string session)
        {
            return double.Parse(clsAuthenticate.GetBalance(session, 1001, "demo-pass", "demo").Split(':')[1]);
        }

        [Fact]
        public void SessionAuthenticationAcceptsTheAccountAndRefusesAWrongPassword()
        {
            Assert.Equal("OK", clsAuthenticate.ClickatellAuthenticate(1001, "demo-pass", "demo").Split(':')[0]);
            Assert.NotEqual("OK", clsAuthenticate.ClickatellAuthenticate(1001, "wrong", "demo").Split(':')[0]);
        }

        [Fact]
        public void SessionSendUsesCreditsByMessageLength()
        {
            string session = Session();
            double before = Balance(session);
            // 200 characters exceed the 160-character single-message limit, so the send is charged
            // as two parts.
            string[] replies = clsAuthenticate.SendSimpleMessage(session, "demo", "demo-pass", new string('x', 200),
                new[] { General.FormatMobileNumber("082 000 0001") }, ferox.PubClass.PUserName);
            Assert.Contains("ID", replies.Single().Split(':')[0]);
            Assert.Equal(before - 2, Balance(session));
        }

        [Fact]
        public void RestBalanceAnswersTheSessionBalanceAsJson()
        {
            double rest = (double)JObject.Parse(Api.GetRESTBalance("demo-key"))["balance"];
            Assert.Equal(Balance(Session()), rest);
            // A refused key yields JSON with no balance property, so the indexer returns null.
            Assert.Null(JObject.Parse(Api.GetRESTBalance("wrong-key"))["balance"]);
        }

        [Fact]
        public void SMSPortalSendUsesOneCreditAndAnswersAnId()
        {
            double before = Api.GetBalance(Token.GetToken());
            // The provider name goes where a session id would, with an empty user and password.
            string[] replies = clsAuthenticate.SendSimpleMessage("SMSPortal", "", "", "Hello", new[] { "27820000002" }, "x");
            Assert.Contains("ID", replies[0].Split(':')[0]);
            Assert.Equal(before - 1, Api.GetBalance(Token.GetToken()));
        }

        [Fact]
        public void FormatMobileNumberGivesGatewayDigits()
        {
            // Punctuation and spaces are stripped and a leading 0 becomes 27, so both forms give
            // the same digits.
            Assert.Equal("27821234567", General.FormatMobileNumber("(082) 123-4567"));
            Assert.Equal("27821234567", General.FormatMobileNumber("+27 82 123 4567"));
        }
    }
}

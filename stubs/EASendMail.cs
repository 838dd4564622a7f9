// Stands in for EASendMail (SmtpMail, SmtpServer, SmtpClient), handing each message on to System.Net.Mail.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;

namespace EASendMail
{
    public enum SmtpConnectType
    {
        ConnectNormal,
        ConnectSSLAuto,
        ConnectDirectSSL,
        ConnectSTARTTLS
    }

    public class SmtpServer
    {
        public SmtpServer(string server)
        {
            Server = server;
        }

        public string Server { get; }
        public int Port { get; set; } = 25;
        public string User { get; set; } = "";
        public string Password { get; set; } = "";
        public SmtpConnectType ConnectType { get; set; }
    }

    public class SmtpMail
    {
        public string From { get; set; } = "";
        /// <summary>One or more addresses separated by ',' or ';'.</summary>
        public string To { get; set; } = "";
        public string Subject { get; set; } = "";
        public string HtmlBody { get; set; } = "";
        public string TextBody { get; set; } = "";
        public string Charset { get; set; } = "";
    }

    public class SmtpClient
    {
        private static readonly Regex DataImage = new Regex("src\\s*=\\s*[\"']data:(image/[^;]+);base64,([^\"']*)[\"']", RegexOptions.IgnoreCase);

        /// <summary>Sends one message synchronously; every call has its own connection, so threads may share this client.</summary>
        public void SendMail(SmtpServer server, SmtpMail mail)
        {
            Encoding encoding = string.IsNullOrEmpty(mail.Charset) ? Encoding.UTF8 : Encoding.GetEncoding(mail.Charset);
            using (var message = new MailMessage { From = new MailAddress(mail.From), Subject = mail.Subject, SubjectEncoding = encoding })
            using (var client = new System.Net.Mail.SmtpClient(server.Server, server.Port))
            {
                foreach (string to in mail.To.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    message.To.Add(to.Trim());
                // Pictures held as data URIs become inline parts of an HTML view that names them by cid.
                var images = new List<LinkedResource>();
                string html = DataImage.Replace(mail.HtmlBody ?? "", m =>
                {
                    var image = new LinkedResource(new MemoryStream(Convert.FromBase64String(m.Groups[2].Value)), m.Groups[1].Value)
                    {
                        ContentId = "img" + images.Count + "@bulkmailer"
                    };
                    images.Add(image);
                    return "src=\"cid:" + image.ContentId + "\"";
                });
                bool plain = !string.IsNullOrEmpty(mail.TextBody);
                message.Body = plain ? mail.TextBody : html;
                message.BodyEncoding = encoding;
                message.IsBodyHtml = !plain;
                // Mono sends a lone view without its linked parts, so the body always stays beside it.
                if (images.Count > 0 || plain && html.Length > 0)
                {
                    AlternateView view = AlternateView.CreateAlternateViewFromString(html, encoding, "text/html");
                    images.ForEach(view.LinkedResources.Add);
                    message.AlternateViews.Add(view);
                }
                client.EnableSsl = server.ConnectType != SmtpConnectType.ConnectNormal;
                if (!string.IsNullOrEmpty(server.User))
                    client.Credentials = new NetworkCredential(server.User, server.Password);
                client.Send(message);
            }
        }
    }
}

/*
 * Builds the recipient rows of the send pages from the customer caches and sends the designed mail
 * in parallel. Both loaders copy only the entries whose Selected flag is set and leave a third
 * column empty for a status. btnSendMail_Click reads the rows on the UI thread and sends from
 * worker threads. It then passes each row's result and the running totals back with BeginInvoke,
 * and the send button stays disabled until the whole run has finished.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using EASendMail;

namespace BulkMailer
{
    public partial class frmMainBM : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Fills the mail progress page with the ticked recipients: name, address and an empty status.
        /// </summary>
        private void LoadListFromCache()
        {
            lstTo.Items.Clear();
            foreach (var cust in _customersCache.Where(x => x.Selected))
            {
                var li = lstTo.Items.Add(cust.Name);
                li.SubItems.Add(cust.EmailAddress);
                li.SubItems.Add("");
            }
        }

        private void LoadListFromCacheSMS()
        {
            lstToSMS.Items.Clear();
            foreach (var cust in _SMScustomersCache.Where(x => x.Selected))
            {
                var li = lstToSMS.Items.Add(cust.Name);
                li.SubItems.Add(cust.CellNumber);
                li.SubItems.Add("");
            }
            lblNoOfContacts.Text = lstToSMS.Items.Count.ToString();
        }

        /// <summary>
        /// Sends the designed mail to every row of lstTo, textThreads at once, setting each row's status.
        /// </summary>
        private void btnSendMail_Click(object sender, EventArgs e)
        {
            if (!dxValidationProvider1.Validate())
            {
                return;
            }
            var server = new SmtpServer(SMTPServer)
            {
                Port = SMTPServerPort,
                ConnectType = SSL ? SmtpConnectType.ConnectSSLAuto : SmtpConnectType.ConnectNormal
            };
            if (AuthReq)
            {
                server.User = User;
                server.Password = Password;
            }
            baseMail = new SmtpMail
            {
                From = txtFromMail.Text.Trim(),
                Subject = txtMailSubject.Text.Trim(),
                HtmlBody = _mailBody.HtmlText,
                Charset = defaultEncoding
            };
            // Index and address are copied here because worker threads must not touch the
            // ListView; the parallel loop works only on these copies.
            var rows = lstTo.Items.Cast<ListViewItem>().Select(li => new { li.Index, Address = li.SubItems[1].Text }).ToList();
            var options = new ParallelOptions { MaxDegreeOfParallelism = (int)textThreads.Value };
            m_ntotal = rows.Count;
            m_nsent = m_nsuccess = m_nfailure = 0;
            btnSendMail.Enabled = false;
            // ContinueWith runs whether the loop completes or faults, so the button is enabled
            // again in both cases.
            Task.Run(() => Parallel.ForEach(rows, options, row =>
            {
                string result;
                try
                {
                    // Each recipient gets a new SmtpMail, so parallel sends never share one
                    // message object; baseMail only supplies the common fields.
                    oSmtp.SendMail(server, new SmtpMail { From = baseMail.From, To = row.Address, Subject = baseMail.Subject, HtmlBody = baseMail.HtmlBody, Charset = baseMail.Charset });
                    Interlocked.Increment(ref m_nsuccess);
                    result = "Completed";
                }
                catch (Exception ex)
                {
                    Interlocked.Increment(ref m_nfailure);
                    result = "Failed: " + ex.Message;
                }
                // The value Increment returns is this send's own count, captured for the callback;
                // m_nsuccess and m_nfailure are read later on the UI thread and may already
                // include further sends.
                int sent = Interlocked.Increment(ref m_nsent);
                BeginInvoke(new MethodInvoker(() =>
                {
                    lstTo.Items[row.Index].SubItems[2].Text = result;
                    status.Text = $"Total {m_ntotal}, Finished {sent}, Succeeded {m_nsuccess}, Failed {m_nfailure}";
                    // Percent done by integer division: 7 of 20 sent gives 35. With no rows, no
                    // callback runs, so an m_ntotal of zero is never divided by.
                    pgbMailCount.EditValue = sent * 100 / m_ntotal;
                }));
            })).ContinueWith(t => BeginInvoke(new MethodInvoker(() => btnSendMail.Enabled = true)));
        }
    }
}

/*
 * Manages the SMS side of the bulk mailer form: it loads recipients, tracks which ones are ticked,
 * builds grid filters, connects to the SMS provider and sends messages, and prints customer and
 * sent lists for both mail and SMS. _SMScustomersCache is the shared state. LoadFeroxSMS fills it
 * in the same order as the grid's data source, the unbound Selected column reads and writes it by
 * list position, and the send worker takes the ticked entries from it. Authentication runs on
 * BGWConnect and sets SMSAuthenticated and SessionID, and SendSMSworker needs both before it sends
 * anything. Each print handler copies a cache or list view into report rows, sorts them and shows
 * a preview.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using FeroxDataLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EASendMail;
using DevExpress.XtraReports.UI;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using FeroxSMS.Classes;
using Newtonsoft.Json;
using FeroxSMS;
using Newtonsoft.Json.Linq;
using AutoMapper;

namespace BulkMailer
{
    public partial class frmMainBM : RibbonForm
    {
        /// <summary>
        /// When ticked, marks each row the grid currently shows (RowCount counts only rows that
        /// pass the active filter) as selected in the cache, matching rows by customer number. When
        /// unticked, clears every cached customer, including hidden ones.
        /// </summary>
        private void chkSelectionSMS_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSelectionSMS.Checked)
            {
                // BeginUpdate and EndUpdate hold back repainting until all rows are marked.
                gridCustomersSMS.BeginUpdate();
                for (int row = 0; row < gridCustomersSMS.RowCount; row++)
                {
                    // FindCustSMS compares against the CustNumber field, so that field must be set
                    // before FindIndex runs.
                    CustNumber = Convert.ToString(gridCustomersSMS.GetRowCellValue(row, "CustomerNumber"));
                    // Every grid row must have a cache entry. FindIndex returns -1 when nothing
                    // matches, and the indexer then throws ArgumentOutOfRangeException.
                    int index = _SMScustomersCache.FindIndex(FindCustSMS);
                    _SMScustomersCache[index].Selected = chkSelectionSMS.Checked;
                }
                gridCustomersSMS.EndUpdate();
            }
            else
            {
                ClearAllSelectedSMS();
            }
        }

        /// <summary>
        /// After a filter change, unticks the select-all box and copies each visible row's Selected
        /// value back into its cache entry. If the box was ticked, unticking it raises
        /// chkSelectionSMS_CheckedChanged, which clears every cached selection before this loop
        /// runs.
        /// </summary>
        private void gridCustomersSMS_ColumnFilterChanged(object sender, EventArgs e)
        {
            chkSelectionSMS.Checked = false;
            gridCustomersSMS.BeginUpdate();
            for (int row = 0; row < gridCustomersSMS.RowCount; row++)
            {

                CustNumber = Convert.ToString(gridCustomersSMS.GetRowCellValue(row, "CustomerNumber"));
                // Selected is an unbound column, so this value comes from
                // gridCustomersSMS_CustomUnboundColumnData reading the cache by list position.
                bool Selected = Convert.ToBoolean(gridCustomersSMS.GetRowCellValue(row, "Selected"));
                int index = _SMScustomersCache.FindIndex(FindCustSMS);
                _SMScustomersCache[index].Selected = Selected;
            }
            gridCustomersSMS.EndUpdate();
        }

        /// <summary>
        /// Clears the flag on every cached customer, whether or not the filter hides it. The update
        /// bracket keeps the grid from repainting while the unbound values change.
        /// </summary>
        private void ClearAllSelectedSMS()
        {
            gridCustomersSMS.BeginUpdate();
            foreach (var cust in _SMScustomersCache)
            {
                cust.Selected = false;
            }
            gridCustomersSMS.EndUpdate();
        }

        /// <summary>
        /// Predicate for List.FindIndex, which passes each cache entry in turn. It matches on the
        /// form-level CustNumber, so callers set that field first.
        /// </summary>
        private bool FindCustSMS(SMSCustomerCacheElement Cust)
        {
            if (Cust.CustNumber == CustNumber)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Adds a new filter control to pnlFiltersSMS and subscribes to its updates, so later edits
        /// rebuild the filter. It then rebuilds the expression at once to include the new control.
        /// </summary>
        private void hyperLinkEdit2_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            cntFilterObject cnt = new cntFilterObject(pnlFiltersSMS);
            cnt.Dock = DockStyle.Top;
            pnlFiltersSMS.Controls.Add(cnt);
            // BringToFront moves the new control to index 0 of the panel's Controls, so the newest
            // filter comes first in that collection.
            cnt.BringToFront();

            cnt.OnUpdated += cnt_OnUpdatedSMS;

            UpdateExpressionSMS();
        }

        private void cnt_OnUpdatedSMS()
        {
            UpdateExpressionSMS();
        }

        private void UpdateExpressionSMS()
        {
            // Rebuilds the whole filter string on every call by joining each control's Expression
            // with no separator. Any joining operators must therefore come from the Expression
            // values themselves.
            _curExpressionSMS = string.Empty;

            var list = new List<cntFilterObject>();

            // The cast assumes every control in pnlFiltersSMS is a cntFilterObject.
            foreach (cntFilterObject cnt in pnlFiltersSMS.Controls)
            {
                list.Add(cnt);
            }

            // Controls holds the newest filter first, so reversing puts the expressions in the
            // order the filters were added.
            list.Reverse();
            foreach (cntFilterObject cnt in list)
            {
                _curExpressionSMS = _curExpressionSMS + cnt.Expression;
            }

            memFinalExpressionSMS.Text = _curExpressionSMS;
            // Applies the joined string as the grid filter. An empty string shows all rows.
            gridCustomersSMS.ActiveFilterString = _curExpressionSMS;
        }

        private void btnFilterSMS_Click(object sender, EventArgs e)
        {
            LoadFeroxSMS();
        }

        /// <summary>
        /// Rebuilds the recipient cache from scratch. The first true condition picks the source. If
        /// none applies, the list stays empty, and so do the cache and the grid.
        /// </summary>
        private void LoadFeroxSMS()
        {
            _SMScustomersCache.Clear();
            _SMScustomersCachePage = wizSMSRecipientsFerox;
            var list = new List<Mailing.CustMailList>();

            // Same sources in the same order as LoadMelvinixEmails, read from the SMS page's controls.
            if (IsFromTempCustList)
            {
                list = Mailing.FilterCustTempCust(ListGroupName);
            }
            else if (IsFromAssociationList)
            {
                list = Mailing.FilterCustAssociationCust(ListGroupName);
            }
            else if (chkIgnoreInvoicesSMS.Checked)
            {
                list = Mailing.FilterCustNoInvoices();
            }
            else if (radSMSRecipientsChooser.SelectedIndex == 0)
            {
                // Only the first radSMSRecipientsChooser option filters by the DTP dates,
                // chkByDateSMS.Checked, the DGTB Div, Grp, Tpe and Brn values and the trimmed
                // description text.
                list = Mailing.FilterCust(DTP.DateFrom, DTP.DateTo, chkByDateSMS.Checked, DGTB.Div, DGTB.Grp, DGTB.Tpe,
                    DGTB.Brn, txtSMSDescFilter.Text.Trim());
            }

            // Built in list order, so the unbound "Selected" column finds its row by position.
            foreach (var cust in list)
            {
                _SMScustomersCache.Add(new SMSCustomerCacheElement()
                {
                    CellNumber = cust.TelCellNumber,
                    Name = cust.CustomerName + " " + cust.CustomertFirstName,
                    CustNumber = cust.CustomerNumber
                });
            }
            // The grid binds to list itself, not to the cache. The two stay aligned only because
            // the cache was built from that same list in the same order.
            bsSMSCustomers.DataSource = list;
            gridCustomersSMS.BestFitColumns();
        }

        /// <summary>
        /// Serves the unbound Selected column. ListSourceRowIndex is the row's position in the
        /// bound list, not its on-screen position, so it indexes the cache directly even when the
        /// grid is filtered or sorted. A tick the user changes is written straight into the cache.
        /// </summary>
        private void gridCustomersSMS_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "Selected" && e.IsGetData) e.Value = _SMScustomersCache[e.ListSourceRowIndex].Selected;
            if (e.Column.FieldName == "Selected" && e.IsSetData) _SMScustomersCache[e.ListSourceRowIndex].Selected = (bool)e.Value;
        }

        /// <summary>
        /// Runs UpdateConnected on the worker thread. Its value becomes the Result seen by
        /// BGWConnect_RunWorkerCompleted.
        /// </summary>
        private void BGWConnect_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            e.Result = UpdateConnected(worker, e);
        }

        /// <summary>
        /// Runs on the worker thread. Any exception leaves the form not authenticated; the result is
        /// always 0.
        /// </summary>
        private long UpdateConnected(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long retVal = 0;
            try
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    String status = "NA";
                    // For Clickatell the reply is split on ':' into status and session ID. For
                    // SMSPortal no call is made and a fixed OK pair is written into the existing
                    // array. Any other ISP value leaves SessionIDarr as it was.
                    switch (SMSConf.ISP)
                    {
                        case "Clickatell":
                            status =
                                clsAuthenticate.ClickatellAuthenticate(Convert.ToInt32(SMSAPIID), SMSPassword, SMSUserName);
                            // For example, a reply shaped like "OK: 123" gives "OK" and " 123",
                            // and the session ID is trimmed to "123" below.
                            SessionIDarr = status.Split(':');
                            break;
                        case "SMSPortal":
                            SessionIDarr[0] = "OK";
                            SessionIDarr[1] = "SMSPortal";
                            break;
                    }

                    // On success the session ID is kept for SendSMSworker. The indicator is set
                    // through BeginInvoke because this code runs off the UI thread.
                    if (SessionIDarr[0] == "OK")
                    {
                        SessionID = SessionIDarr[1].Trim();
                        BeginInvoke(new MethodInvoker(() => stateIndicatorComponent1.StateIndex = 3));
                        SMSAuthenticated = true;
                    }
                    else if (status == "No Internet Connection Available")
                    {
                        // Only this exact reply clears the flag. Any other failed reply leaves
                        // SMSAuthenticated at its previous value.
                        SMSAuthenticated = false;
                    }
                }
            }
            catch (Exception)
            {
                SMSAuthenticated = false;
            }

            return retVal;
        }

        /// <summary>
        /// Runs on the UI thread. On failure both indicators go to state 1. On success the credit
        /// balance is fetched and shown in both balance labels.
        /// </summary>
        private void BGWConnect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (SMSAuthenticated == false)
            {
                stateIndicatorComponent1.StateIndex = 1;
                stateIndicatorComponent2.StateIndex = 1;
            }
            else
            {
                // An API key of "NONE" selects the session-based path. For Clickatell it
                // authenticates again with the SMSConf credentials instead of reusing SessionID,
                // then asks for the balance. For SMSPortal the user is told to contact the
                // provider.
                if (SMSConf.SMSAPIKey == "NONE")
                {
                    switch (SMSConf.ISP)
                    {
                        case "Clickatell":
                            String SessionInfo = clsAuthenticate.ClickatellAuthenticate(Convert.ToInt32(SMSConf.SMSAPIID),
                                        SMSConf.SMSPassword, SMSConf.SMSUserName);

                            String[] SessionState = SessionInfo.Split(':');

                            if (SessionState[0] == "OK")
                            {
                                String newBalance = clsAuthenticate.GetBalance(SessionState[1].Trim(),
                                    Convert.ToInt32(SMSConf.SMSAPIID),
                                     SMSConf.SMSPassword,
                                     SMSConf.SMSUserName);

                                stateIndicatorComponent1.StateIndex = 3;
                                lblCreditBalance.Text = newBalance;

                                stateIndicatorComponent2.StateIndex = 3;
                                lblCreditBalance2.Text = newBalance;
                            }
                            else
                            {
                                XtraMessageBox.Show(SessionInfo, "Autentication",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            break;
                        case "SMSPortal":
                            XtraMessageBox.Show("Please contact your SMS Service Provider to setup an account.", "SMS Autentication",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                }
                else
                {
                    // Any other non-empty key uses the key-based balance calls. These run on the
                    // UI thread, so the form waits for their replies.
                    if (SMSConf.SMSAPIKey != "")
                    {
                        switch (SMSConf.ISP)
                        {
                            case "Clickatell":

                                this.response = FeroxSMS.Api.GetRESTBalance(this.api);
                                // The reply is parsed as dynamic JSON, and its "balance" field is
                                // converted to Double on assignment.
                                dynamic data = JsonConvert.DeserializeObject(this.response);
                                Double newBalance = data["balance"];

                                // N2 gives two decimals with group separators. For example, 1234.5
                                // shows as "1,234.50" under an English culture.
                                lblCreditBalance2.Text = newBalance.ToString("N2");
                                lblCreditBalance.Text = newBalance.ToString("N2");
                                break;
                            case "SMSPortal":
                                var tokenSMSPortal = FeroxSMS.Classes.Token.GetToken();
                                var sb = FeroxSMS.Api.GetBalance(tokenSMSPortal);
                                lblCreditBalance2.Text = sb.ToString("N2");
                                lblCreditBalance.Text = sb.ToString("N2");
                                break;
                        }

                    }
                    else
                    {
                        XtraMessageBox.Show("Error: API Key cannot be blank");
                    }
                }
            }
        }

        private void txtMailSubject_EditValueChanged(object sender, EventArgs e)
        {
            // Revalidates dxValidationProvider1's rules each time the mail subject changes.
            dxValidationProvider1.Validate();
        }

        private void meSMSText_TextChanged(object sender, EventArgs e)
        {
            // Counts characters, not encoded SMS segments. For example, a 45-character message
            // shows 45.
            txtMessageLength.Text = meSMSText.Text.Length.ToString();
        }

        /// <summary>
        /// Sets send availability, colour and credit estimate from the text length. 100 characters
        /// gives 1 credit, green. 160 gives 1 credit but red. 200 gives 2 credits, so 10 rows in
        /// lstToSMS need 20. 321 or more gives 3. Empty text disables sending.
        /// </summary>
        private void meSMSText_EditValueChanged(object sender, EventArgs e)
        {
            dxValidationProvider2.Validate();
            if (meSMSText.Text.Length >= 1)
            {
                btnSendSMS.Enabled = true;

                if (meSMSText.Text.Length >= 160)
                {
                    txtMessageLength.Properties.AppearanceReadOnly.ForeColor = Color.Red;
                    txtCredits.Properties.AppearanceReadOnly.ForeColor = Color.Red;
                }
                else
                {
                    txtMessageLength.Properties.AppearanceReadOnly.ForeColor = Color.Green;
                    txtCredits.Properties.AppearanceReadOnly.ForeColor = Color.Green;
                }

                if (meSMSText.Text.Length <= 160)
                {
                    txtCredits.Text = "1";
                    // The total is credits per message times the rows in lstToSMS, not the number
                    // of customers ticked in the grid.
                    lblRequiredCredits.Text = lstToSMS.Items.Count.ToString();
                }

                if (meSMSText.Text.Length >= 161 && meSMSText.Text.Length < 321)
                {
                    txtCredits.Text = "2";
                    lblRequiredCredits.Text = (lstToSMS.Items.Count * 2).ToString();
                }

                if (meSMSText.Text.Length >= 321)
                {
                    txtCredits.Text = "3";
                    lblRequiredCredits.Text = (lstToSMS.Items.Count * 3).ToString();
                }

            }
            else
            {
                btnSendSMS.Enabled = false;
            }
        }

        private void btnSendSMS_Click(object sender, EventArgs e)
        {
            // A second click while a send is still running starts no other. The worker builds its
            // own selected list, so only the message text is passed in.
            if (!BGWSendSMS.IsBusy) BGWSendSMS.RunWorkerAsync(meSMSText.Text);
        }

        /// <summary>
        /// Must run on the UI thread. The worker reaches it through statusSMS.BeginInvoke.
        /// </summary>
        private void StatusUpdate(string UpdateMessage)
        {
            statusSMS.Text = UpdateMessage;
        }

        /// <summary>
        /// Must run on the UI thread. The worker reaches it through pgbRecords.BeginInvoke.
        /// </summary>
        private void PBBValue(Double PBBValue)
        {
            pgbRecords.EditValue = PBBValue;
        }

        private void BGWSendSMS_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            e.Result = SendSMSworker(worker, e);
        }

        /// <summary>
        /// Runs on the worker thread, so list and status updates are marshalled to the UI thread
        /// with BeginInvoke. Any exception ends the loop and is shown in the status, and customers
        /// not yet reached are not sent. Always returns 0.
        /// </summary>
        private long SendSMSworker(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long retVal = 0;

            try
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    string validatestring = "";
                    // Sending needs a successful BGWConnect first. Otherwise nothing is sent, and
                    // validatestring, which is still empty, blanks the status text.
                    if (SMSAuthenticated)
                    {
                        Int32 percentComplete = 0;

                        // Takes one snapshot of the ticked customers, so ticks changed during the
                        // send do not affect this run.
                        List<SMSCustomerCacheElement> SelectedCustomers = _SMScustomersCache.Where(x => x.Selected).ToList();
                        Int32 Total = SelectedCustomers.Count;
                        // Sent counts the customer being reported, so it starts at 1. It only
                        // increments while below Total, so the status never shows more finished
                        // than Total.
                        Int32 Sent = 1;

                        // ItemLoc is the lstToSMS row updated for each customer. That list view
                        // must have its rows in the same order as the selected customers and at
                        // least as many of them.
                        Int32 ItemLoc = 0;

                        Int32 Success = 0;
                        Int32 Failure = 0;
                        String SubMessage = "";
                        // A one-element destination array is reused for every customer, so each
                        // send goes to a single number.
                        String[] destination = new string[1];

                        foreach (SMSCustomerCacheElement Cust in SelectedCustomers)
                        {
                            // Both texts are queued to the UI one after the other, so "Connecting
                            // ..." may be replaced before it is ever painted.
                            _CrossThreadSetListItemText("Connecting ...", ItemLoc);
                            _CrossThreadSetListItemText("Sending ...", ItemLoc);
                            destination[0] = FeroxDataLib.General.FormatMobileNumber(Cust.CellNumber);

                            // Every customer is sent through clsAuthenticate.SendSimpleMessage
                            // with the SessionID from UpdateConnected, whatever SMSConf.ISP holds.
                            // The text is the worker argument passed from btnSendSMS_Click.
                            String[] replies = clsAuthenticate.SendSimpleMessage(SessionID.Trim(), SMSUserName, SMSPassword,
                                (string)e.Argument, destination, ferox.PubClass.PUserName);
                            // Only the first reply is checked. A first part that contains "ID"
                            // counts as a success, and anything else counts as a failure.
                            String[] replyParts = replies[0].Split(':');

                            if (replyParts[0].Contains("ID"))
                            {
                                // SubMessage is never changed, so the row simply reads "Completed
                                // ..." here or "Failed ..." below.
                                _CrossThreadSetListItemText("Completed ..." + SubMessage, ItemLoc);
                                Success = Success + 1;
                            }
                            else
                            {
                                _CrossThreadSetListItemText("Failed ..." + SubMessage, ItemLoc);
                                Failure = Failure + 1;
                            }

                            // Status is declared inside the loop, so each queued delegate shows
                            // its own pass's counts, such as "Total 3, Finished 2, Succeeded 1,
                            // Failed 1".
                            String Status = $"Total {Total}, Finished {Sent}, Succeeded {Success}, Failed {Failure}";
                            statusSMS.BeginInvoke(new MethodInvoker(() =>
                            {
                                StatusUpdate(Status);
                            }));

                            if (Sent < Total)
                            {
                                Sent = Sent + 1;
                                ItemLoc = ItemLoc + 1;
                            }

                            // For example, with Total 4 and 2 finished, (2 / 4) × 100 = 50.
                            percentComplete = (Int32)((Single)(Success + Failure) / Total * 100);
                            // percentComplete lives outside the loop and changes on each pass.
                            // Copying it into Percent gives each queued delegate a fixed value.
                            Int32 Percent = percentComplete;
                            pgbRecords.BeginInvoke(new MethodInvoker(() =>
                            {
                                PBBValue(Percent);
                            }));
                        }

                    }
                    else
                    {
                        statusSMS.BeginInvoke(new MethodInvoker(() =>
                        {
                            StatusUpdate(validatestring);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                statusSMS.BeginInvoke(new MethodInvoker(() =>
                {
                    StatusUpdate("Failed: " + ex.Message);
                }));
            }

            return retVal;
        }

        /// <summary>
        /// Sub-item 2 of each lstToSMS row holds the send status. This method must run on the UI
        /// thread.
        /// </summary>
        protected void _SetListItemText(String v, Int32 index)
        {
            lstToSMS.Items[index].SubItems[2].Text = v;
        }

        /// <summary>
        /// Queues _SetListItemText on the UI thread without waiting. The text and row index are
        /// packed in the order the delegate takes them.
        /// </summary>
        protected void _CrossThreadSetListItemText(String v, Int32 index)
        {
            Object[] param = new Object[2];
            param[0] = v;
            param[1] = index;

            SetListItemTextDelegate d = new SetListItemTextDelegate(_SetListItemText);
            this.BeginInvoke(d, param);
        }

        private void BGWSendSMS_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void BGWSendSMS_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Prints the email customer cache, not the SMS one. Every cached customer is included with
        /// its selection flag and a blank postal code, and MailListSort sets the order.
        /// </summary>
        private void btnPrintMailList_Click(object sender, EventArgs e)
        {
            List<MailList> newCustList = new List<MailList>();

            foreach (CustomerCacheElement Cust in _customersCache)
            {
                MailList custData = new MailList
                {
                    Name = Cust.Name,
                    EMailAddress = Cust.EmailAddress,
                    PostalCode = "",
                    Selected = Cust.Selected

                };
                newCustList.Add(custData);
            }
            newCustList.Sort(new MailListSort());

            // With no item selected in lstLists the list name is blank.
            String ListName = Convert.ToString(lstLists.SelectedItem);

            rptMailList Report = new rptMailList();
            Report.bsData.DataSource = newCustList;
            Report.Parameters["Listname"].Value = ListName;
            DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(Report);
            // With TopMost off, other windows can cover the preview.
            printTool.PreviewForm.TopMost = false;
            printTool.ShowPreview();
        }

        /// <summary>
        /// Prints every cached SMS customer with name, cell number, selection flag and a blank
        /// postal code, ordered by CellListSort.
        /// </summary>
        private void btnPrintSMSList_Click(object sender, EventArgs e)
        {
            List<CellList> newCustList = new List<CellList>();

            foreach (SMSCustomerCacheElement Cust in _SMScustomersCache)
            {
                CellList custData = new CellList
                {
                    Name = Cust.Name,
                    CellNumber = Cust.CellNumber,
                    PostalCode = "",
                    Selected = Cust.Selected

                };
                newCustList.Add(custData);
            }
            newCustList.Sort(new CellListSort());

            // With no item selected in lstListsSMS the list name is blank.
            String ListName = Convert.ToString(lstListsSMS.SelectedItem);

            rptSMSList Report = new rptSMSList();
            Report.bsData.DataSource = newCustList;
            Report.Parameters["Listname"].Value = ListName;
            DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(Report);
            printTool.PreviewForm.TopMost = false;
            printTool.ShowPreview();
        }

        /// <summary>
        /// Prints the email send results from lstTo. The name comes from the item text, the address
        /// and status from sub-items 1 and 2, and the trimmed subject is used as the report's list
        /// name.
        /// </summary>
        private void btnPrintMailReport_Click(object sender, EventArgs e)
        {
            List<MailSentList> newCustList = new List<MailSentList>();

            foreach (ListViewItem lst in lstTo.Items)
            {
                MailSentList custData = new MailSentList
                {
                    Name = lst.Text,
                    EMailAddress = lst.SubItems[1].Text,
                    Status = lst.SubItems[2].Text

                };
                newCustList.Add(custData);
            }
            newCustList.Sort(new MailSentListSort());

            String ListName = txtMailSubject.Text.Trim();

            rptMailSentList Report = new rptMailSentList();
            Report.bsData.DataSource = newCustList;
            Report.Parameters["Listname"].Value = ListName;
            DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(Report);
            printTool.PreviewForm.TopMost = false;
            printTool.ShowPreview();

        }

        /// <summary>
        /// Prints the SMS send results from lstToSMS. Cell number and status come from sub-items 1
        /// and 2, and the trimmed message text is used as the report's list name.
        /// </summary>
        private void btnPrintSMSReport_Click(object sender, EventArgs e)
        {
            List<SMSSentList> newCustList = new List<SMSSentList>();

            foreach (ListViewItem lst in lstToSMS.Items)
            {
                SMSSentList custData = new SMSSentList
                {
                    Name = lst.Text,
                    CellNumber = lst.SubItems[1].Text,
                    Status = lst.SubItems[2].Text

                };
                newCustList.Add(custData);
            }
            newCustList.Sort(new SMSSentListSort());

            String ListName = meSMSText.Text.Trim();

            rptSMSSentList Report = new rptSMSSentList();
            Report.bsData.DataSource = newCustList;
            Report.Parameters["Listname"].Value = ListName;
            DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(Report);
            printTool.PreviewForm.TopMost = false;
            printTool.ShowPreview();

        }

        /// <summary>
        /// Option index 3 shows the branch controls, sets FromDashBoard and loads the branch list.
        /// Any other index hides them and clears the flag. The binding source is emptied first in
        /// both cases, so an earlier branch list never remains.
        /// </summary>
        private void radMailRecipientsChooser_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup group = sender as RadioGroup;
            bsBranchName.Clear();
            bsBranchName.DataSource = null;
            if(group.SelectedIndex == 3)
            {
                lblBranch.Visible = true;
                leBranches.Visible = true;
                chkAllBranches.Visible = true;
                FromDashBoard = true;
                List<Mailing.BranchName> lstBranchName = Mailing.GetBranchList();
                bsBranchName.DataSource = lstBranchName;
            }
            else
            {
                lblBranch.Visible = false;
                leBranches.Visible = false;
                chkAllBranches.Visible = false;
                FromDashBoard = false;
            }

        }

        /// <summary>
        /// Disposes the designer's component container only when disposing is true, so managed
        /// objects are not touched during finalization. Then it lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

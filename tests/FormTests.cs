/*
 * Drives the main window as a user would, but reaches its private fields and handlers by
 * reflection: F reads a field, Set writes one, and Call invokes a non-public method. The static
 * constructor first saves SMTP settings that point at a local SmtpSink, so mail sent by any test
 * lands in Sink.Messages. Wizard pages are moved through SelectedPageIndex, so each move goes
 * through the wizard's page-changing event. Work that finishes later, such as sending and the
 * gateway connection, is awaited with Wait. Modal dialogs a click opens are answered by Answer.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWizard;
using FeroxSMS;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BulkMailer.Tests
{
    /// <summary>
    /// The jobs run from the main window as a user would: ribbon, wizard pages, buttons. Needs MariaDB with db/ and the SMS gateway stand-in.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// One sink serves every test, and its Messages list is never cleared.
        /// BulkMailSendsTheDesignToTheTickedCustomers expects it empty and then holding one
        /// message, so it relies on no other test sending mail.
        /// </summary>
        private static readonly SmtpSink Sink = new SmtpSink();

        static FormTests()
        {
            using (var dialog = new frmConfigSMTPC())
            {
                // The sink's listener was bound to port 0, so this is whatever free port the
                // system gave it.
                F<TextBox>(dialog, "txtServer").Text = "127.0.0.1";
                F<TextBox>(dialog, "txtPort").Text = Sink.Port.ToString();
                F<TextBox>(dialog, "txtEMailAddress").Text = "news@example.com";
                Call(dialog, "btnSave_Click", null, EventArgs.Empty);
            }
            // Makes ConfigurationManager read appSettings from the file again. Forms opened later
            // then see the saved server and port instead of values cached earlier.
            ConfigurationManager.RefreshSection("appSettings");
        }

        [Fact]
        public void SavedSettingsReachTheFormAndTheRibbonSwitchesPages()
        {
            var frm = Open();
            Assert.Equal("127.0.0.1|" + Sink.Port + "|news@example.com", $"{frm.SMTPServer}|{frm.SMTPServerPort}|{F<TextEdit>(frm, "txtFromMail").Text}");
            // A fresh dialog shows the saved server, so the save outlived the dialog that made it.
            Assert.Equal("127.0.0.1", F<TextBox>(new frmConfigSMTPC(), "txtServer").Text);
            // The loop below visits the design page before clicking btnBulkMail.
            // ToolStripItem.PerformClick does nothing while the item is disabled.
            Assert.False(F<ToolStripItem>(frm, "btnBulkMail").Enabled);
            foreach (var step in new[] { "btnDesignDocument:tpDesignMail", "btnBulkMail:tpMailer", "btnHome:tpMain" })
            {
                F<ToolStripItem>(frm, step.Split(':')[0]).PerformClick();
                Assert.Same(F<TabPage>(frm, step.Split(':')[1]), F<TabControl>(frm, "tcMain").SelectedTab);
            }
            F<ToolStripItem>(frm, "btnExit").PerformClick();
            // The exit button must close the form itself, not just hide it.
            Assert.True(frm.IsDisposed);
        }

        [Fact]
        public void BulkMailSendsTheDesignToTheTickedCustomers()
        {
            var frm = Open();
            F<ToolStripItem>(frm, "btnDesignDocument").PerformClick();
            // A 2×2 PNG is written to the temp folder and inserted, so the HTML body carries a
            // picture. The Content-ID check below expects it to travel as an inline part.
            string picture = Path.Combine(Path.GetTempPath(), "bulkmailer-picture.png");
            using (var bitmap = new Bitmap(2, 2))
            {
                bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            }
            var editor = F<CntMailEditor>(frm, "_mailBody");
            editor.HtmlText = "<p>Spring sale</p>";
            editor.InsertPicture(picture);
            var grid = ToAccountingPage(frm, "wizMail", "radMailRecipientsChooser", "chkIgnoreInvoices", "btnFilter", "gridCustomers");
            // The expected count comes from the same query rather than a fixed number, so it
            // follows whatever customers the database holds.
            Assert.Equal(Mailing.FilterCustNoInvoices().Count, grid.RowCount);

            // The link handler is called directly and must add exactly one filter row; Single
            // fails otherwise.
            Call(frm, "hyperLinkEdit1_OpenLink", null, null);
            var row = F<PanelControl>(frm, "pnlFilters").Controls.OfType<cntFilterObject>().Single();
            // Setting the third combo box to index 3 with the value C002 must build the expression
            // asserted below. That expression takes the grid down to 2 rows.
            row.Controls[0].Controls.OfType<ComboBox>().ElementAt(2).SelectedIndex = 3;
            row.Controls[0].Controls.OfType<TextBox>().Single().Text = "C002";
            Assert.Equal("[CustomerNumber] <> 'C002'", F<MemoEdit>(frm, "memFinalExpression").Text);
            Assert.Equal(2, grid.RowCount);
            // Ticks every row the filtered grid shows. After Next, lstTo holds their addresses in
            // SubItems[1].
            F<CheckEdit>(frm, "chkSelection").Checked = true;
            Next(frm, "wizMail");
            var rows = F<ListView>(frm, "lstTo").Items.Cast<ListViewItem>().ToList();
            Assert.Equal(new[] { "john@example.com", "ravi@example.com" }, rows.Select(r => r.SubItems[1].Text).OrderBy(a => a));

            // The sink answers 550 to any RCPT line containing this address. So ravi's send fails
            // while john's goes through.
            Sink.Refused = "ravi@example.com";
            F<SimpleButton>(frm, "btnSendMail").PerformClick();
            // The first click has no subject, and it must send nothing at all.
            Assert.Empty(Sink.Messages);
            F<TextEdit>(frm, "txtMailSubject").Text = "Spring";
            F<SimpleButton>(frm, "btnSendMail").PerformClick();
            // Sending finishes later. Wait pumps messages until every row's status column,
            // SubItems[2], is filled.
            Wait(() => rows.All(r => r.SubItems[2].Text != ""));
            Assert.Equal("Completed", rows.Single(r => r.SubItems[1].Text == "john@example.com").SubItems[2].Text);
            Assert.StartsWith("Failed", rows.Single(r => r.SubItems[1].Text == "ravi@example.com").SubItems[2].Text);
            string message = Sink.Messages.Single();
            Assert.Contains("To: john@example.com", message);
            Assert.Contains("From: news@example.com", message);
            Assert.Contains("Subject: Spring", message);
            Assert.Contains("Content-ID", message, StringComparison.OrdinalIgnoreCase);
            // Two rows were sent, both finished, one was accepted by the sink and one refused.
            Assert.Contains("Total 2, Finished 2, Succeeded 1, Failed 1", F<LabelControl>(frm, "status").Text);
            frm.Dispose();
        }

        [Fact]
        public void ColumnFilterChangeKeepsEachTickOnItsOwnCustomer()
        {
            var frm = Open();
            F<ToolStripItem>(frm, "btnDesignDocument").PerformClick();
            var grid = ToAccountingPage(frm, "wizMail", "radMailRecipientsChooser", "chkIgnoreInvoices", "btnFilter", "gridCustomers");
            // Ticking and then unticking everything leaves no row ticked. The next line ticks only
            // row 1, through the DataGridView hosted in the grid control.
            F<CheckEdit>(frm, "chkSelection").Checked = true;
            F<CheckEdit>(frm, "chkSelection").Checked = false;
            string ticked = (string)grid.GetRowCellValue(1, "EmailAddress");
            F<DevExpress.XtraGrid.GridControl>(frm, "gridControl").Controls.OfType<DataGridView>().Single().Rows[1].Cells["Selected"].Value = true;
            // Hides the customer in row 2. lstTo must then hold only the address that was ticked
            // in row 1.
            grid.ActiveFilterString = $"[CustomerNumber] <> '{grid.GetRowCellValue(2, "CustomerNumber")}'";
            Next(frm, "wizMail");
            Assert.Equal(ticked, F<ListView>(frm, "lstTo").Items.Cast<ListViewItem>().Single().SubItems[1].Text);
            frm.Dispose();
        }

        [Fact]
        public void CallingProgramsListsFillTheCustomersPage()
        {
            // setup runs before Show, so the list flags are set before the form loads. The form
            // then opens on the design page.
            var frm = Open(f => { f.IsFromTempCustList = true; f.ListGroupName = "TEMP1"; });
            Assert.Same(F<TabPage>(frm, "tpDesignMail"), F<TabControl>(frm, "tcMain").SelectedTab);
            F<ToolStripItem>(frm, "btnBulkMail").PerformClick();
            // With a temporary list, the bulk mail button goes straight to the customer grid page,
            // filled with TEMP1's one customer.
            Assert.Same(F<WizardPage>(frm, "wizMailRecipientsFerox"), F<WizardControl>(frm, "wizMail").SelectedPage);
            var grid = F<GridView>(frm, "gridCustomers");
            Assert.Equal(1, grid.RowCount);
            Assert.Equal("tina@example.com", grid.GetRowCellValue(0, "EmailAddress"));
            frm.Dispose();

            frm = Open(f => { f.IsFromAssociationList = true; f.ListGroupName = "Rotary"; });
            F<ToolStripItem>(frm, "btnDesignDocument").PerformClick();
            // null means no invoice checkbox is ticked on the association list's path. The two
            // rows are Rotary's two members.
            grid = ToAccountingPage(frm, "wizMail", "radMailRecipientsChooser", null, "btnFilter", "gridCustomers");
            Assert.Equal(2, grid.RowCount);
            frm.Dispose();
        }

        [Fact]
        public void DashboardListsEveryBranchOrOne()
        {
            var frm = Open();
            F<ToolStripItem>(frm, "btnDesignDocument").PerformClick();
            F<ToolStripItem>(frm, "btnBulkMail").PerformClick();
            Next(frm, "wizMail");
            // Chooser option 3 leads to the branch page instead of the accounting grid.
            F<RadioGroup>(frm, "radMailRecipientsChooser").SelectedIndex = 3;
            Next(frm, "wizMail");
            var branches = F<LookUpEdit>(frm, "leBranches");
            Assert.Equal(new[] { "Main", "North" }, branches.Items.Cast<Mailing.BranchName>().Select(b => b.Branch));
            F<CheckEdit>(frm, "chkAllBranches").Checked = true;
            F<SimpleButton>(frm, "btnFilter").PerformClick();
            var grid = F<GridView>(frm, "gridCustomers");
            Assert.Equal(2, grid.RowCount);
            F<CheckEdit>(frm, "chkAllBranches").Checked = false;
            // Index 1 is North in the Main, North order asserted above. That leaves the one North
            // customer.
            branches.SelectedIndex = 1;
            F<SimpleButton>(frm, "btnFilter").PerformClick();
            Assert.Equal(1, grid.RowCount);
            Assert.Equal("baker@example.com", grid.GetRowCellValue(0, "EmailAddress"));
            Next(frm, "wizMail");
            // The stub wizard treats a smaller index as a Backward move. Stepping back from the
            // page after the grid must land on wizMailRecipientsFerox again.
            F<WizardControl>(frm, "wizMail").SelectedPageIndex--;
            Assert.Same(F<WizardPage>(frm, "wizMailRecipientsFerox"), F<WizardControl>(frm, "wizMail").SelectedPage);
            frm.Dispose();
        }

        [Theory]
        [InlineData("Clickatell", "NONE")]
        [InlineData("Clickatell", "demo-key")]
        [InlineData("SMSPortal", "demo-client")]
        public void BulkSmsConnectsShowsTheBalanceAndSendsToTheTickedCustomers(string isp, string key)
        {
            var frm = Open();
            var config = F<FeroxDataLib.SMSConfig>(frm, "SMSConf");
            config.ISP = isp;
            config.SMSAPIKey = key;
            // Sets the form's api field to the same key as SMSConf. The cases cover the "NONE" key
            // and both ISPs.
            Set(frm, "api", key);
            F<ToolStripItem>(frm, "btnBulkSMS").PerformClick();
            // The balance label fills only once the gateway connection has finished in the
            // background.
            Wait(() => F<LabelControl>(frm, "lblCreditBalance").Text != "");
            double balance = GatewayBalance();
            // Keeps only digits and dots from the label. For example, "Credits: 12.5" becomes
            // 12.5, compared with what the gateway itself reports.
            Assert.Equal(balance, double.Parse(new string(F<LabelControl>(frm, "lblCreditBalance2").Text.Where(c => char.IsDigit(c) || c == '.').ToArray())));
            // A working connection shows state 3. The wrong-password test expects 1.
            Assert.Equal(3, F<DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorComponent>(frm, "stateIndicatorComponent1").StateIndex);

            ToAccountingPage(frm, "wizSMS", "radSMSRecipientsChooser", "chkIgnoreInvoicesSMS", "btnFilterSMS", "gridCustomersSMS");
            F<CheckEdit>(frm, "chkSelectionSMS").Checked = true;
            Next(frm, "wizSMS");
            // Three customers were ticked in the grid.
            Assert.Equal("3", F<LabelControl>(frm, "lblNoOfContacts").Text);
            F<MemoEdit>(frm, "meSMSText").Text = new string('x', 200);
            // 200 characters cost 2 credits per message, and 2 × 3 contacts gives the 6 required
            // credits.
            Assert.Equal("2|6", F<TextEdit>(frm, "txtCredits").Text + "|" + F<LabelControl>(frm, "lblRequiredCredits").Text);
            F<SimpleButton>(frm, "btnSendSMS").PerformClick();
            // Clicked twice, yet the balance below drops by only 6, so the second click must not
            // send again.
            F<SimpleButton>(frm, "btnSendSMS").PerformClick();
            var rows = F<ListView>(frm, "lstToSMS").Items.Cast<ListViewItem>().ToList();
            Wait(() => rows.All(r => r.SubItems[2].Text.StartsWith("Completed")));
            Assert.Equal(balance - 6, GatewayBalance());
            frm.Dispose();
        }

        [Fact]
        public void BulkSmsWithAWrongPasswordStaysNotConnected()
        {
            var frm = Open();
            // Overwrites the form's password field, so the gateway login fails.
            Set(frm, "SMSPassword", "wrong");
            F<ToolStripItem>(frm, "btnBulkSMS").PerformClick();
            F<ToolStripItem>(frm, "btnBulkSMS").PerformClick();
            Wait(() => !F<System.ComponentModel.BackgroundWorker>(frm, "BGWConnect").IsBusy);
            // The BackgroundWorker's completed handler runs through the UI message queue. This
            // pump lets it set the state indicator before the check.
            Application.DoEvents();
            Assert.Equal(1, F<DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorComponent>(frm, "stateIndicatorComponent1").StateIndex);
            frm.Dispose();
        }

        [Fact]
        public void BulkSmsShowsASendThatFails()
        {
            using (var dc = new MelvinixSQLDataDataContext())
            {
                // A temporary customer without a cell number.
                dc.ExecuteCommand("INSERT IGNORE INTO [dbo].[TemporaryCustomers] (ID, CustName, CustMail, ReferenceComp) VALUES ({0}, {1}, {2}, {3})", 3, "Nell", "", "TEMP3");
            }
            var frm = Open(f => { f.IsFromTempCustList = true; f.ListGroupName = "TEMP3"; });
            ToAccountingPage(frm, "wizSMS", "radSMSRecipientsChooser", null, "btnFilterSMS", "gridCustomersSMS");
            // Waits for the connection to finish before sending, so the failure comes from the
            // missing number.
            Wait(() => F<LabelControl>(frm, "lblCreditBalance").Text != "");
            F<CheckEdit>(frm, "chkSelectionSMS").Checked = true;
            Next(frm, "wizSMS");
            F<MemoEdit>(frm, "meSMSText").Text = "Hello";
            F<SimpleButton>(frm, "btnSendSMS").PerformClick();
            Wait(() => F<LabelControl>(frm, "statusSMS").Text.StartsWith("Failed"));
            frm.Dispose();
        }

        [Fact]
        public void SpreadsheetRowsWithAnAddressAreListedAndCarried()
        {
            string path = Path.Combine(Path.GetTempPath(), "bulkmailer-recipients.xlsx");
            // Row 2 holds the headers and row 4 has no column C. So only Ann and Bob carry an
            // address.
            ListTests.WriteWorkbook(path, "<row r=\"2\"><c r=\"B2\" t=\"inlineStr\"><is><t>Name</t></is></c><c r=\"C2\" t=\"inlineStr\"><is><t>Email</t></is></c></row>"
                + "<row r=\"3\"><c r=\"B3\" t=\"inlineStr\"><is><t>Ann</t></is></c><c r=\"C3\" t=\"inlineStr\"><is><t>ann@example.com</t></is></c></row>"
                + "<row r=\"4\"><c r=\"B4\" t=\"inlineStr\"><is><t>Nobody</t></is></c></row>"
                + "<row r=\"5\"><c r=\"B5\" t=\"inlineStr\"><is><t>Bob</t></is></c><c r=\"C5\" t=\"inlineStr\"><is><t>bob@example.com</t></is></c></row>");
            var frm = Open();
            F<ToolStripItem>(frm, "btnDesignDocument").PerformClick();
            F<ToolStripItem>(frm, "btnBulkMail").PerformClick();
            Next(frm, "wizMail");
            F<RadioGroup>(frm, "radMailRecipientsChooser").SelectedIndex = 1;
            Next(frm, "wizMail");
            // Answer cancels the modal form the click opens, so nothing is loaded and the list
            // stays empty.
            Answer("", () => F<SimpleButton>(frm, "btnOpenExcelFile").PerformClick());
            Assert.Empty(F<ListView>(frm, "lstExcelTo").Items);
            F<DevExpress.XtraSpreadsheet.SpreadsheetControl>(frm, "spreadsheetControl1").LoadDocument(path);
            // The workbook is loaded straight into the control, then the column lists are filled
            // by calling PopulateSheetListBox.
            Call(frm, "PopulateSheetListBox");
            var email = F<ComboBoxEdit>(frm, "cmbSelectExcelEmailField");
            // Items show the column letter and its header from row 2, so index 1 is column C.
            Assert.Equal("C [Email]", email.Items[1].ToString());
            var list = F<ListView>(frm, "lstExcelTo");
            email.SelectedIndex = 0;
            // With only the first column chosen as email and no name column, nothing is listed.
            Assert.Empty(list.Items);
            F<ComboBoxEdit>(frm, "cmbSelectExcelNameField").SelectedIndex = 0;
            email.SelectedIndex = 1;
            // Name column B and email column C list Ann and Bob, in sheet order. The row for
            // Nobody, with no address, is left out.
            Assert.Equal("Ann ann@example.com|Bob bob@example.com", string.Join("|", list.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text)));
            // Only Bob is ticked, so only his address is carried into lstTo.
            list.Items[1].Checked = true;
            Next(frm, "wizMail");
            Assert.Equal("bob@example.com", F<ListView>(frm, "lstTo").Items.Cast<ListViewItem>().Single().SubItems[1].Text);

            // The SMS sheet, its number column chosen before a name column.
            F<ToolStripItem>(frm, "btnBulkSMS").PerformClick();
            Next(frm, "wizSMS");
            F<RadioGroup>(frm, "radSMSRecipientsChooser").SelectedIndex = 1;
            Next(frm, "wizSMS");
            F<DevExpress.XtraSpreadsheet.SpreadsheetControl>(frm, "spreadsheetControl2").LoadDocument(path);
            Call(frm, "PopulateSheetListBoxSMS");
            // The number column is chosen while no name column is set, so the SMS list stays
            // empty.
            F<ComboBoxEdit>(frm, "cmbSelectExcelCellField").SelectedIndex = 1;
            Assert.Empty(F<ListView>(frm, "lstExcelToSMS").Items);
            frm.Dispose();
        }

        [Fact]
        public void SavedListKeepsTheTickedCustomersAndPrintsThem()
        {
            // Removes any list file left from earlier runs, so the saved lists start empty.
            File.Delete("MailList.xml");
            var frm = Open();
            F<ToolStripItem>(frm, "btnDesignDocument").PerformClick();
            ToAccountingPage(frm, "wizMail", "radMailRecipientsChooser", "chkIgnoreInvoices", "btnFilter", "gridCustomers");
            F<CheckEdit>(frm, "chkSelection").Checked = true;
            // An empty name makes Answer press Cancel, so no list is saved.
            Answer("", () => Call(frm, "btnMelvinixSaveToList_Click", null, EventArgs.Empty));
            Assert.Empty(frmMainBM.GetMailLists());
            // Answer types Regulars into the name dialog and confirms it.
            Answer("Regulars", () => Call(frm, "btnMelvinixSaveToList_Click", null, EventArgs.Empty));
            frm.Dispose();

            frm = Open();
            F<ToolStripItem>(frm, "btnDesignDocument").PerformClick();
            F<ToolStripItem>(frm, "btnBulkMail").PerformClick();
            Next(frm, "wizMail");
            F<RadioGroup>(frm, "radMailRecipientsChooser").SelectedIndex = 2;
            Next(frm, "wizMail");
            var lists = F<ListBoxControl>(frm, "lstLists");
            Assert.Equal("Regulars", lists.Items.Cast<object>().Single());
            F<SimpleButton>(frm, "btnPrintMailList").PerformClick();
            // The last open form is the newest one, the one the print click just opened.
            Application.OpenForms.Cast<Form>().Last().Dispose();
            lists.SelectedIndex = 0;
            var entries = F<ListView>(frm, "lstSavedListTo").Items;
            // All three customers ticked in the accounting grid were saved as ticked.
            Assert.Equal(3, entries.Cast<ListViewItem>().Count(i => i.Checked));
            entries[0].Checked = false;
            F<SimpleButton>(frm, "btnPrintMailList").PerformClick();
            var preview = Application.OpenForms.Cast<Form>().Last();
            Assert.Contains("Listname: Regulars", preview.Controls.OfType<Label>().Single().Text);
            var names = preview.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
            // The preview lists names in sorted order.
            Assert.Equal(names.OrderBy(n => n), names);
            preview.Dispose();
            Next(frm, "wizMail");
            // Three saved entries minus the one unticked leaves two recipients.
            Assert.Equal(2, F<ListView>(frm, "lstTo").Items.Count);

            // Then the accounting data without Filter: its page shows no rows, so none are sent.
            F<WizardControl>(frm, "wizMail").SelectedPageIndex--;
            F<WizardControl>(frm, "wizMail").SelectedPageIndex--;
            F<RadioGroup>(frm, "radMailRecipientsChooser").SelectedIndex = 0;
            Next(frm, "wizMail");
            Next(frm, "wizMail");
            // Going back twice and choosing the accounting data skips Filter. The grid then shows
            // no rows, so lstTo stays empty.
            Assert.Empty(F<ListView>(frm, "lstTo").Items);

            // SMS: the filtered accounting grid, then a saved list, then the grid again.
            File.Delete("SMSList.xml");
            // Saves an SMS list straight to SMSList.xml, so the saved-list page has an entry to
            // pick.
            frmMainBM.AddNewSMSList("Clients", new List<CellList> { new CellList { Name = "Ann", CellNumber = "0821111111", Selected = true } });
            var grid = ToAccountingPage(frm, "wizSMS", "radSMSRecipientsChooser", "chkIgnoreInvoicesSMS", "btnFilterSMS", "gridCustomersSMS");
            F<WizardControl>(frm, "wizSMS").SelectedPageIndex--;
            F<RadioGroup>(frm, "radSMSRecipientsChooser").SelectedIndex = 2;
            Next(frm, "wizSMS");
            F<ListBoxControl>(frm, "lstListsSMS").SelectedIndex = 0;
            F<WizardControl>(frm, "wizSMS").SelectedPageIndex--;
            F<RadioGroup>(frm, "radSMSRecipientsChooser").SelectedIndex = 0;
            Next(frm, "wizSMS");
            // Choosing the accounting data again after a saved list leaves the grid empty until
            // Filter is clicked.
            Assert.Equal(0, grid.RowCount);
            Next(frm, "wizSMS");
            Assert.Empty(F<ListView>(frm, "lstToSMS").Items);
            // Lets the background connection started by btnBulkSMS finish before the form is
            // disposed.
            Wait(() => !F<System.ComponentModel.BackgroundWorker>(frm, "BGWConnect").IsBusy);
            frm.Dispose();
            File.Delete("MailList.xml");
            File.Delete("SMSList.xml");
        }

        /// <summary>
        /// Clicks the wizard's ribbon button and passes the first page. It then picks option 0, the
        /// accounting data, on the chooser page and moves on to the grid page. There it optionally
        /// ticks the invoice checkbox and clicks Filter. Mail callers click btnDesignDocument
        /// first, since btnBulkMail starts disabled.
        /// </summary>
        private static GridView ToAccountingPage(frmMainBM frm, string wizard, string chooser, string ignoreInvoices, string filter, string grid)
        {
            F<ToolStripItem>(frm, wizard == "wizMail" ? "btnBulkMail" : "btnBulkSMS").PerformClick();
            Next(frm, wizard);
            F<RadioGroup>(frm, chooser).SelectedIndex = 0;
            Next(frm, wizard);
            if (ignoreInvoices != null)
            {
                F<CheckEdit>(frm, ignoreInvoices).Checked = true;
            }
            F<SimpleButton>(frm, filter).PerformClick();
            return F<GridView>(frm, grid);
        }

        /// <summary>Answers the dialogs that act opens: the list name with OK, or Cancel when it is empty; a message is closed.</summary>
        private static void Answer(string listName, Action act)
        {
            // A Windows Forms timer ticks on the UI thread. It keeps firing inside the modal loop
            // that act's dialog runs, so act can block on the dialog and still be answered.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (form is frmListName dialog)
                    {
                        dialog.txtListName.Text = listName;
                    }
                    // Setting DialogResult on a modal form closes it and ends the call that opened
                    // it.
                    form.DialogResult = listName == "" ? DialogResult.Cancel : DialogResult.OK;
                }
            };
            timer.Start();
            act();
            // act has returned by now, so stopping the timer here means it does not touch forms
            // opened later.
            timer.Dispose();
        }

        private static double GatewayBalance()
        {
            // Logs in with the account held in the first SMSConfig row. It keeps the text between
            // the first and second colon of the reply, trimmed, as the session.
            string session = clsAuthenticate.ClickatellAuthenticate(1001, "demo-pass", "demo").Split(':')[1].Trim();
            return double.Parse(clsAuthenticate.GetBalance(session, 1001, "demo-pass", "demo").Split(':')[1]);
        }

        private static frmMainBM Open(Action<frmMainBM> setup = null)
        {
            // setup runs before Show, so any list flags are in place when the form loads.
            var frm = new frmMainBM();
            setup?.Invoke(frm);
            frm.Show();
            // Runs the messages queued by showing the form, such as its Shown event, before the
            // test acts.
            Application.DoEvents();
            return frm;
        }

        private static void Next(frmMainBM frm, string wizard)
        {
            var control = F<WizardControl>(frm, wizard);
            // A larger index is a Forward move in the stub wizard. An index past the last page
            // does nothing.
            control.SelectedPageIndex = control.SelectedPageIndex + 1;
        }

        private static void Wait(Func<bool> done)
        {
            // Polls up to 500 times, with a 20 ms sleep between polls, pumping messages each time.
            // That is roughly ten seconds before the assertion below fails.
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Looks only at the object's own runtime type. A private field declared in a base class is
        /// not found, so F then fails with a NullReferenceException.
        /// </summary>
        private static FieldInfo Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);

        private static T F<T>(object o, string name) => (T)Field(o, name).GetValue(o);

        private static void Set(object o, string name, object value) => Field(o, name).SetValue(o, value);

        /// <summary>
        /// Finds only non-public instance methods; a public one gives null. A name with several
        /// overloads makes GetMethod throw.
        /// </summary>
        private static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    /// <summary>A local SMTP server for the tests: keeps each message, refuses the recipient named in Refused.</summary>
    internal sealed class SmtpSink
    {
        /// <summary>
        /// Port 0 lets the system pick a free loopback port, which Port reads back.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly List<string> Messages = new List<string>();
        public string Refused = "";

        public SmtpSink()
        {
            _listener.Start();
            // Each connection gets its own background thread, and the accept loop runs on one too.
            // None of them keeps the test process alive.
            new Thread(() => { while (true) { var client = _listener.AcceptTcpClient(); new Thread(() => Talk(client)) { IsBackground = true }.Start(); } }) { IsBackground = true }.Start();
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        private void Talk(TcpClient client)
        {
            using (client)
            using (var reader = new StreamReader(client.GetStream()))
            using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
            {
                // Speaks just enough SMTP: a greeting, then one reply per command line.
                writer.WriteLine("220 sink");
                for (string line; (line = reader.ReadLine()) != null;)
                {
                    string verb = line.Split(' ')[0].ToUpperInvariant();
                    if (verb == "DATA")
                    {
                        writer.WriteLine("354 go on");
                        var message = new StringBuilder();
                        // Collects DATA lines until a lone "." and keeps the message text without
                        // that line.
                        for (string data; (data = reader.ReadLine()) != ".";)
                        {
                            message.AppendLine(data);
                        }
                        // Connections run on separate threads, so adding to Messages is locked.
                        lock (Messages)
                        {
                            Messages.Add(message.ToString());
                        }
                    }
                    // After DATA the loop still replies "250 ok", the reply that SMTP expects
                    // after the closing dot. QUIT gets 221 and ends the session. A RCPT line
                    // naming Refused gets 550.
                    writer.WriteLine(verb == "QUIT" ? "221 bye" : verb == "RCPT" && Refused != "" && line.Contains(Refused) ? "550 refused" : "250 ok");
                    if (verb == "QUIT")
                    {
                        return;
                    }
                }
            }
        }
    }
}

/*
 * Runs a bulk email and SMS sender inside a ribbon form whose tab headers are hidden, so the
 * ribbon buttons are the only way to move between the home, design, mailer and SMS tabs. On load
 * it may first show the SMTP setup dialog, then reads SMTP settings from the app configuration and
 * SMS credentials from the first stored SMS configuration row, and mounts the mail editor on the
 * design tab. The mail wizard's page-changing handler routes the user from the welcome page to a
 * recipient chooser and on to one of three source pages. From any source page it goes to the
 * progress page after loading the send list from the customer cache. The cache and every source
 * page are emptied whenever the chosen source page is not the one that last filled the cache. The
 * IsButtonSelectForTempCust flag switches this routing off while code sets the wizard page by
 * index.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using FeroxCore;
using DevExpress.XtraTab;
using System.ComponentModel;
using System.IO;
using System.Configuration;
using System.IO.IsolatedStorage;
using System.Text;
using DevExpress.XtraReports;
using System.Linq;
using FeroxDataLib;
using static BulkMailer.Mailing;
using DevExpress.Spreadsheet;
using EASendMail;
using DevExpress.XtraWizard;
using FeroxSMS;
using Newtonsoft.Json.Linq;
using File = System.IO.File;

#endregion

namespace BulkMailer
{
    /// <summary>
    /// NewsLetter Mailer main form.
    /// </summary>
    public partial class frmMainBM : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Declarations

        /// <summary>
        /// Pattern for a plain address check: the letter classes are uppercase only, so a lowercase
        /// address matches only if the pattern is applied ignoring case, and the part after the
        /// last dot must be two to six letters.
        /// </summary>
        private const string ValidEmailExpression = "^[A-Z0-9._%+-]+@[A-Z0-9.-]+\\.[A-Z]{2,6}$";
        public string CustNumber;

        /// <summary>
        /// Rows of {charset name, display label}; the first row's "None" stands for the default
        /// encoding, and two rows share "iso-2022-jp" and differ only in their labels.
        /// </summary>
        private string[,] m_arCharset =
       {
          {"None", "Default Encoding"}, {"us-ascii", "English Character Set(US)"},
          {"iso-2022-jp", "Japanese Character Set(JIS)"}, {"iso-2022-jp", "Japanese Character Set(JIS-Allow 1 byte Kana)"},
          {"shift_jis", "Japanese Character Set(Shift JIS)"},
          {"euc-jp", "Japanese Character Set(EUC)"}, {"gb2312", "Simplified Chinese Character Set(GB2312)"},
          {"ks_c_5601-1987", "Korean Character Set(KS_C_5601-1987)"}, {"big5", "Traditional Chinese Character Set(BIG5)"},
          {"Windows-1250", "Windows-1250 Character Set Central European"},
          {"Windows-1251", "Windows-1251 Character Set Cyrillic"}, {"Windows-1252", "Windows-1252 Character Set Western European"},
          {"Windows-1253", "Windows-1253 Character Set Greek"}, {"Windows-1254", "Windows-1254 Character Set Turkish"},
          {"Windows-1255", "Windows-1255 Character Set Hebrew"}, {"Windows-1256", "Windows-1256 Character Set Arabic"},
          {"Windows-1257", "Windows-1257 Character Set Baltic"},
          {"Windows-1258", "Windows-1258 Character Set Vietnam"}, {"Windows-874", "Windows-874 Character Set Thai"},
          {"iso-8859-1", "ISO-8859-1 Character Set Western European"}, {"iso-8859-2", "ISO-8859-2 Character Set Central European"},
          {"iso-8859-3", "ISO-8859-3 Character Set South European"}, {"iso-8859-4", "ISO-8859-4 Character Set Baltic"},
          {"iso-8859-5", "ISO-8859-5 Character Set Cyrillic"}, {"iso-8859-6", "ISO-8859-6 Character Set Arabic"},
          {"iso-8859-7", "ISO-8859-7 Character Set Greek"}, {"iso-8859-8", "ISO-8859-8 Character Set Hebrew"},
          {"iso-8859-9", "ISO-8859-9 Character Set Turkish"}
       };


        /// <summary>
        /// Message template object used by the mail sending code; it is not set in the code shown
        /// here.
        /// </summary>
        private SmtpMail baseMail;
        /// <summary>
        /// One SMTP client object is kept for the form's whole lifetime.
        /// </summary>
        private readonly SmtpClient oSmtp = new SmtpClient();
        /// <summary>
        /// SMTP settings, filled from the app configuration on load and again after the configure
        /// dialog closes; the field values here are only the defaults used before that.
        /// </summary>
        public string SMTPServer = "";
        public int SMTPServerPort = 25;
        public bool AuthReq = false;
        public string User = "";
        public string Password = "";
        public bool SSL = false;
        public string MailFromAddress = "";
        private string response;
        private string api;

        /// <summary>
        /// Encoding name held as a string, kept apart from the charset table.
        /// </summary>
        string defaultEncoding = "utf-8";

        /// <summary>
        /// Read-only alias of a designer control; it can only be set in the constructor, after
        /// InitializeComponent has created the control.
        /// </summary>
        private readonly DevExpress.XtraSpreadsheet.SpreadsheetControl _spreadsheetControl;
        private readonly DevExpress.XtraSpreadsheet.SpreadsheetControl _spreadsheetControlSMS;

        /// <summary>
        /// The mail editor fills its parent; it gets a parent only when the load handler adds it to
        /// the design tab.
        /// </summary>
        private readonly CntMailEditor _mailBody = new CntMailEditor {Dock = DockStyle.Fill};

        /// <summary>
        /// Attachment list and send counters (total, sent, success, failure) shared by the mail
        /// sending code.
        /// </summary>
        readonly ArrayList m_arAttachment = new ArrayList();
        private int m_ntotal = 0;
        private int m_nsent = 0;
        private int m_nsuccess = 0;
        private int m_nfailure = 0;
        /// <summary>
        /// Cancel flag for a running send; stepping back from the progress page resets it to false,
        /// so a new send does not begin already cancelled.
        /// </summary>
        private bool m_bcancel = false;
        /// <summary>
        /// Flag used by the sending code; it is not set in the code shown here.
        /// </summary>
        private bool IsFinal = false;

        //SMS Declarations
        private string SMSUserName = "NONE";
        /// <summary>
        /// Every SMS credential stays "NONE" unless the load handler finds a stored SMS
        /// configuration row.
        /// </summary>
        private string SMSPassword = "NONE";
        private string SMSAPIID = "NONE";
        /// <summary>
        /// Session state for the SMS connection, which the background connect worker sets up.
        /// </summary>
        private string SessionID = "";
        private bool SMSAuthenticated = false;
        private string SMSAPIKey = "NONE";
        /// <summary>
        /// Two-element buffer for session data; its two slots are fixed by this declaration.
        /// </summary>
        private string[] SessionIDarr = new string[2];

        /// <summary>
        /// Customers picked on a mail source page; the wizard empties this list whenever the user
        /// moves to a source page other than the one that filled it.
        /// </summary>
        private readonly List<CustomerCacheElement> _customersCache = new List<CustomerCacheElement>();
        /// <summary>
        /// SMS counterpart of the mail customer cache, tied to _SMScustomersCachePage in the same
        /// way.
        /// </summary>
        private readonly List<SMSCustomerCacheElement> _SMScustomersCache = new List<SMSCustomerCacheElement>();
        /// <summary>
        /// The source page that last filled each cache; the other source pages show no rows.
        /// </summary>
        private BaseWizardPage _customersCachePage;
        private BaseWizardPage _SMScustomersCachePage;

        /// <summary>
        /// Customer mail list entries, held as a list that starts empty.
        /// </summary>
        private List<CustMailList> CMList = new List<CustMailList>();
        /// <summary>
        /// Set by the caller before the form is shown: when true, the load handler disables the
        /// home and SMS buttons and opens the design tab, and the bulk mail button jumps straight
        /// to a fixed wizard page.
        /// </summary>
        public bool IsFromTempCustList = false;
        public bool IsFromAssociationList = false;
        public string ListGroupName = "";
        /// <summary>
        /// When true, wiz_SelectedPageChanging leaves e.Page unchanged, so code can set the wizard
        /// page index directly without the routing rewriting the target.
        /// </summary>
        public bool IsButtonSelectForTempCust = false;
        public int SelectedIndex = 0;
        public bool FromDashBoard = false;
        /// <summary>
        /// Data context created here and replaced by a fresh one in the load handler.
        /// </summary>
        private FeroxDataContext FDB = new FeroxDataContext();
        /// <summary>
        /// Replaced on load by the first stored SMS configuration, which can be null when none
        /// exists.
        /// </summary>
        private SMSConfig SMSConf = new SMSConfig();
        /// <summary>
        /// Current filter expressions for the mail and SMS customer grids; both start empty.
        /// </summary>
        private string _curExpression = string.Empty;
        private bool listloaded = false;
        private string _curExpressionSMS = string.Empty;
        private IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        public DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraBars.BarButtonItem btnConfigureMail;
        private DevExpress.XtraBars.BarButtonItem btnExit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private XtraTabControl tcMain;
        private XtraTabPage tpMailer;
        private XtraTabPage tpSMS;
        private WizardControl wizMail;
        private WelcomeWizardPage wizPageWelcome;
        private WizardPage wizMailRecipientFrom;
        private CompletionWizardPage wizMailFinish;
        private XtraTabPage tpMain;
        private WizardControl wizSMS;
        private WelcomeWizardPage wizPageWelcomeSMS;
        private WizardPage wizSMSRecipientFrom;
        private CompletionWizardPage wizSMSFinish;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem btnBulkMail;
        private DevExpress.XtraBars.BarButtonItem btnBulkSMS;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarButtonItem btnHome;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private LabelControl labelControl1;
        private RadioGroup radMailRecipientsChooser;
        private WizardPage wizMailRecipientsFerox;
        private DevExpress.XtraRichEdit.UI.RichEditBarController richEditBarController1;
        private BindingSource bsCustomers;
        private BindingSource bsLog;
        private DevExpress.Data.RealTimeSource rtsLog;
        private DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraNavBar.NavBarControl nbContactsFromFerox1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private HyperLinkEdit hyperLinkEdit1;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridCustomers;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn colInitial;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomertFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colEmailAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn PostalAddress;
        private PanelControl pnlContFromFeroxList;
        private CheckEdit chkSelection;
        private WizardPage wizMailExcelRecipients;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSelectExcelNameField;
        private LabelControl labelControl6;
        private ListBoxControl lstSheets;
        private SimpleButton btnOpenExcelFile;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1;
        private WizardPage wizMailProgress;
        private PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit txtMailSubject;
        private SimpleButton btnSendMail;
        private LabelControl labelControl3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ProgressBarControl pgbMailCount;
        private LabelControl status;
        private WizardPage wizSavedLists;
        private DevExpress.XtraBars.BarButtonItem btnDesignDocument;
        private XtraTabPage tpDesignMail;
        private LabelControl labelControl10;
        private LabelControl labelControl9;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private XtraTabControl tcExcel;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSelectExcelEmailField;
        private LabelControl labelControl4;
        private ListView lstExcelTo;
        private ColumnHeader colName;
        private ColumnHeader colAddress;
        private SplitContainer splitContainer1;
        private SimpleButton btnClearExcel;
        private SimpleButton btnSelectAllExcel;
        private ListView lstTo;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerNumber;
        private CheckEdit chkTestRecipients;
        private SimpleButton btnExcelSaveToList;
        private SimpleButton btnFeroxSaveToList;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage3;
        private SplitContainer splitContainer2;
        private SimpleButton btnClearAllLists;
        private SimpleButton btnSelectAllLists;
        private ListView lstSavedListTo;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private ListBoxControl lstLists;
        private LabelControl labelControl5;
        private LabelControl labelControl11;
        private LabelControl labelControl12;
        private LabelControl labelControl2;
        private LabelControl labelControl13;
        private RadioGroup radSMSRecipientsChooser;
        private DevExpress.XtraGauges.Win.GaugeControl sIndicator;
        private DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorGauge stateIndicatorGauge1;
        private DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorComponent stateIndicatorComponent1;
        private LabelControl labelControl14;
        private BackgroundWorker BGWConnect;
        private LabelControl lblCreditBalance;
        private LabelControl labelControl15;
        private WizardPage wizSMSRecipientsFerox;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridCustomersSMS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private PanelControl panelControl4;
        private SimpleButton btnFeroxSaveToListSMS;
        private CheckEdit chkSelectionSMS;
        private DevExpress.XtraNavBar.NavBarControl navBarSMS;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.MemoEdit memFinalExpressionSMS;
        private WizardPage wizSMSExcelRecipients;
        private XtraTabControl xtraTabControl2;
        private XtraTabPage xtraTabPage4;
        private DevExpress.XtraEditors.GroupControl groupControl8;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl2;
        private XtraTabPage xtraTabPage5;
        private SplitContainer splitContainer3;
        private SimpleButton btnExcelSaveToListSMS;
        private SimpleButton btnClearExcelSMS;
        private SimpleButton btnSelectAllExcelSMS;
        private ListView lstExcelToSMS;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSelectExcelCellField;
        private LabelControl labelControl16;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSelectExcelNameFieldSMS;
        private LabelControl labelControl17;
        private ListBoxControl lstSheetsSMS;
        private SimpleButton btnOpenExcelFileSMS;
        private BindingSource bsSMSCustomers;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private WizardPage wizSavedListsSMS;
        private XtraTabControl xtraTabControl3;
        private XtraTabPage xtraTabPage6;
        private SplitContainer splitContainer4;
        private SimpleButton btnClearAllListsSMS;
        private SimpleButton btnSelectAllListsSMS;
        private ListView lstSavedListToSMS;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private DevExpress.XtraEditors.GroupControl groupControl9;
        private ListBoxControl lstListsSMS;
        private WizardPage wizSMSProgress;
        private ListView lstToSMS;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private PanelControl panelControl3;
        private DevExpress.XtraEditors.GroupControl groupControl11;
        private DevExpress.XtraEditors.ProgressBarControl pgbRecords;
        private LabelControl statusSMS;
        private DevExpress.XtraEditors.GroupControl groupControl10;
        private DevExpress.XtraEditors.MemoEdit meSMSText;
        private LabelControl labelControl18;
        private SimpleButton btnSendSMS;
        private DevExpress.XtraEditors.TextEdit txtMessageLength;
        private DXValidationProvider dxValidationProvider2;
        private LabelControl labelControl21;
        private LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit txtCredits;
        private LabelControl lblCreditBalance2;
        private LabelControl labelControl23;
        private LabelControl labelControl24;
        private DevExpress.XtraGauges.Win.GaugeControl gaugeControl1;
        private DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorGauge stateIndicatorGauge2;
        private DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorComponent stateIndicatorComponent2;
        private BackgroundWorker BGWSendSMS;
        private PanelControl panelControl6;
        private PanelControl panelControl5;
        private LabelControl lblNoOfContacts;
        private LabelControl labelControl19;
        private LabelControl lblRequiredCredits;
        private LabelControl labelControl25;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private PanelControl panelControl7;
        private SimpleButton btnPrintMailReport;
        private SimpleButton btnPrintSMSReport;
        private DevExpress.XtraEditors.SpinEdit textThreads;
        private LabelControl labelControl22;
        private SimpleButton btnPrintMailList;
        private SimpleButton btnPrintSMSList;
        private DevExpress.XtraEditors.MemoEdit memFinalExpression;
        private PanelControl pnlMailDGTB;
        private PanelControl panelControl9;
        private PanelControl panelControl10;
        private PanelControl panelControl8;
        private ctrInvDGTB DGTB = new ctrInvDGTB();
        private ctrDTPicker DTP = new ctrDTPicker();
        private PanelControl pnlFilters;
        private PanelControl pnlMailInvFilter;
        private SimpleButton btnFilter;
        private DevExpress.XtraEditors.TextEdit txtMailDescFilter;
        private LabelControl labelControl26;
        private CheckEdit chkByDateMail;
        private PanelControl panelControl12;
        private PanelControl panelControl11;
        private DevExpress.XtraEditors.TextEdit txtSelected;
        private LabelControl labelControl27;
        private DevExpress.XtraEditors.TextEdit txtCurrent;
        private LabelControl labelControl28;
        private CheckEdit chkIgnoreInvoices;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn colIndex;
        private CheckEdit chkAllBranches;
        private LabelControl lblBranch;
        private DevExpress.XtraEditors.LookUpEdit leBranches;
        private BindingSource bsBranchName;
        private PanelControl pnlSMSRight;
        private PanelControl panelControl13;
        private PanelControl pnlSMSLeft;
        private PanelControl pnlSMSDGTB;
        private CheckEdit chkByDateSMS;
        private PanelControl pnlFiltersSMS;
        private HyperLinkEdit hyperLinkEdit2;
        private PanelControl panelControl1;
        private LabelControl labelControl29;
        private DevExpress.XtraEditors.LookUpEdit leBranchesSMS;
        private CheckEdit chkAllBranchesSMS;
        private CheckEdit chkIgnoreInvoicesSMS;
        private LabelControl labelControl30;
        private DevExpress.XtraEditors.TextEdit txtSMSDescFilter;
        private SimpleButton btnFilterSMS;
        private DevExpress.XtraEditors.TextEdit txtFromMail;
        private LabelControl labelControl31;


        #endregion Declarations

        #region Form

        /// <summary>
        /// InitializeComponent must run first, because it creates spreadsheetControl1 and
        /// spreadsheetControl2; if the aliases were assigned earlier, both read-only fields would
        /// stay null.
        /// </summary>
        public frmMainBM()
        {
            InitializeComponent();
            _spreadsheetControl = spreadsheetControl1;
            _spreadsheetControlSMS = spreadsheetControl2;
        }

        #endregion Form

        #region Controls

        /// <summary>
        /// The order matters: CheckConfig must finish, possibly after the user has saved settings
        /// in the dialog, before AppSettings are read below, or a first run would read missing
        /// keys.
        /// </summary>
        private void frmMainBM_Load(object sender, EventArgs e)
        {
            // Hides the tab strip, so the ribbon buttons are the only way to switch pages.
            tcMain.ShowTabHeader = DefaultBoolean.False;
            CheckConfig();

            // A new context replaces the one made at field initialization, so the SMS
            // configuration read below comes fresh from the database.
            FDB = new FeroxDataContext();
            // FirstOrDefault returns null when no SMS configuration exists; every SMS field then
            // keeps its "NONE" default.
            SMSConf = FDB.SMSConfigs.FirstOrDefault();
            if (SMSConf != null)
            {
                SMSAPIKey = SMSConf.SMSAPIKey;
                SMSAPIID = SMSConf.SMSAPIID;
                SMSUserName = SMSConf.SMSUserName;
                SMSPassword = SMSConf.SMSPassword;
                // The API key is copied to api as well, so both fields hold the same value after
                // load.
                api = SMSAPIKey;
            }

            // A missing key reads as null; Convert.ToInt32(null) gives 0 and
            // Convert.ToBoolean(null) gives false, while non-numeric or non-boolean text throws a
            // FormatException and stops the load.
            SMTPServer = ConfigurationManager.AppSettings["BulkMailSMTPServer"];
            SMTPServerPort = Convert.ToInt32(ConfigurationManager.AppSettings["BulkMailSMTPServerPort"]);
            AuthReq = Convert.ToBoolean(ConfigurationManager.AppSettings["BulkMailSMTPrequireAuth"]);
            User = ConfigurationManager.AppSettings["BulkMailSMTPUser"];
            Password = ConfigurationManager.AppSettings["BulkMailSMTPPassword"];
            SSL = Convert.ToBoolean(ConfigurationManager.AppSettings["BulkMailSMTPSSL"]);
            MailFromAddress = ConfigurationManager.AppSettings["BulkMailEMailAddress"];
            // Shows the configured sender address; only the load handler writes this box in the
            // code shown.
            txtFromMail.Text = MailFromAddress;

            // The editor is made visible and added to the design tab here, after the designer has
            // built that tab in the constructor.
            _mailBody.Show();
            tpDesignMail.Controls.Add(_mailBody);
            // Runs every validation rule registered on the first provider against the controls it
            // watches.
            dxValidationProvider1.Validate();

            //When calling the bulkmailer form from the temporary customer list management
            if (IsFromTempCustList)
            {
                // A caller coming from the temporary customer list may only mail, so home and SMS
                // are turned off and the form opens on the design tab; the handler is called with
                // null arguments because it does not read them.
                btnHome.Enabled = false;
                btnBulkSMS.Enabled = false;
                btnDesignDocument_ItemClick(null, null);
            }
        }

        /// <summary>
        /// Shows the SMTP setup dialog only when the server key is missing, as on a first run;
        /// RefreshSection makes the next AppSettings read go back to the config file, so values
        /// saved by the dialog are seen.
        /// </summary>
        public static void CheckConfig()
        {
            if (ConfigurationManager.AppSettings["BulkMailSMTPServer"] == null)
            {
                var frm = new frmConfigSMTPC();
                frm.ShowDialog();
                ConfigurationManager.RefreshSection("appSettings");
            }
        }

        /// <summary>
        /// Unlike CheckConfig, always shows the dialog, then refreshes the section and reloads all
        /// seven SMTP settings, with the same null and parse rules as the load handler.
        /// </summary>
        private void btnConfigureMail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frm = new frmConfigSMTPC();
            frm.ShowDialog();
            ConfigurationManager.RefreshSection("appSettings");
            SMTPServer = ConfigurationManager.AppSettings["BulkMailSMTPServer"];
            SMTPServerPort = Convert.ToInt32(ConfigurationManager.AppSettings["BulkMailSMTPServerPort"]);
            AuthReq = Convert.ToBoolean(ConfigurationManager.AppSettings["BulkMailSMTPrequireAuth"]);
            User = ConfigurationManager.AppSettings["BulkMailSMTPUser"];
            Password = ConfigurationManager.AppSettings["BulkMailSMTPPassword"];
            SSL = Convert.ToBoolean(ConfigurationManager.AppSettings["BulkMailSMTPSSL"]);
            MailFromAddress = ConfigurationManager.AppSettings["BulkMailEMailAddress"];
        }

        /// <summary>
        /// Dispose runs before Close.
        /// </summary>
        private void btnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Dispose();
            Close();
        }

        /// <summary>
        /// Opens the mailer tab and puts the wizard either on its first page or, for a temporary
        /// customer list, straight on page index 2.
        /// </summary>
        private void btnBulkMail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tcMain.SelectedTabPage = tpMailer;

            if (IsFromTempCustList)
            {
                // The flag is set around the direct index jump so wiz_SelectedPageChanging leaves
                // the page unchanged, and is cleared at once so later Next and Back clicks are
                // routed as usual.
                IsButtonSelectForTempCust = true;
                // The recipients are loaded before the jump, so the page at index 2 opens with
                // them in place.
                LoadMelvinixEmails();
                wizMail.SelectedPageIndex = 2;
                IsButtonSelectForTempCust = false;
            }
            else
            {
                wizMail.SelectedPageIndex = 0;
            }
        }

        /// <summary>
        /// Opens the SMS tab and starts the connect worker in the background, so the form does not
        /// freeze while it connects.
        /// </summary>
        private void btnBulkSMS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tcMain.SelectedTabPage = tpSMS;
            // A second click while a connect is still running starts no other.
            if (!BGWConnect.IsBusy) BGWConnect.RunWorkerAsync();
        }

        private void btnHome_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tcMain.SelectedTabPage = tpMain;
        }

        #endregion Controls

        #region Wiz

        /// <summary>
        /// Opening the design tab turns on the bulk mail button, so the user can go from composing
        /// the message to the mailer.
        /// </summary>
        private void btnDesignDocument_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tcMain.SelectedTabPage = tpDesignMail;
            btnBulkMail.Enabled = true;
        }


        /// <summary>
        /// A single handler routes both directions of the mail wizard: each block checks which page
        /// is being left and overwrites e.Page, and since the previous page is one page, at most
        /// one block applies; any direction other than forward or back throws.
        /// </summary>
        private void wiz_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // While code is jumping to a page by index, no routing takes place and the wizard goes
            // to the page it was given.
            if (!IsButtonSelectForTempCust)
            {
                if (e.PrevPage == wizPageWelcome)
                {
                    switch (e.Direction)
                    {
                        case Direction.Forward:
                            e.Page = wizMailRecipientFrom;
                            break;
                        // Going back from the welcome page leaves e.Page as the wizard chose it.
                        case Direction.Backward:
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }


                if (e.PrevPage == wizMailRecipientFrom)
                {
                    switch (e.Direction)
                    {
                        // The chooser index picks the source page: 0 opens the customers page and
                        // loads its filter toolbar, 1 opens the Excel page, 2 opens the saved
                        // lists page, and 3 opens the customers page without that load; any other
                        // index, such as -1 when nothing is selected, leaves the wizard's own next
                        // page.
                        case Direction.Forward:

                            if (radMailRecipientsChooser.SelectedIndex == 0)
                            {
                                e.Page = wizMailRecipientsFerox;
                                LoadDGTB();
                            }
                            if (radMailRecipientsChooser.SelectedIndex == 1)
                            {
                                e.Page = wizMailExcelRecipients;
                            }
                            if (radMailRecipientsChooser.SelectedIndex == 2)
                            {
                                e.Page = wizSavedLists;
                                // The saved list box is rebuilt from scratch each time, so names
                                // from an earlier visit do not pile up; for example, two stored
                                // lists give exactly two entries.
                                var lstList = GetMailLists();
                                lstLists.Items.Clear();
                                foreach (MailLists l in lstList)
                                {
                                    lstLists.Items.Add(l.ListName);
                                }
                                lstLists.Refresh();
                            }
                            if (radMailRecipientsChooser.SelectedIndex == 3)
                            {
                                e.Page = wizMailRecipientsFerox;
                            }
                            // A source page that did not fill the cache would show rows that are not
                            // the cache's, so the cache and every source page start empty.
                            if (e.Page != _customersCachePage)
                            {
                                _customersCache.Clear();
                                bsCustomers.Clear();
                                lstExcelTo.Items.Clear();
                                lstSavedListTo.Items.Clear();
                            }
                            break;
                        case Direction.Backward:
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                // Forward from a source page always means the progress page, and the send list is
                // built from the cache at this step, so it reflects the picks made on that page;
                // back always returns to the chooser.
                if (e.PrevPage == wizMailRecipientsFerox)
                {
                    switch (e.Direction)
                    {
                        case Direction.Forward:
                            e.Page = wizMailProgress;
                            LoadListFromCache();
                            break;
                        case Direction.Backward:
                            e.Page = wizMailRecipientFrom;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                // Same routing as the customers page: forward builds the send list from the cache
                // and opens the progress page, back returns to the chooser.
                if (e.PrevPage == wizMailExcelRecipients)
                {
                    switch (e.Direction)
                    {
                        case Direction.Forward:
                            e.Page = wizMailProgress;
                            LoadListFromCache();
                            break;
                        case Direction.Backward:
                            e.Page = wizMailRecipientFrom;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                // Same routing for saved lists: forward builds the send list from the cache and
                // opens the progress page, back returns to the chooser.
                if (e.PrevPage == wizSavedLists)
                {
                    switch (e.Direction)
                    {
                        case Direction.Forward:
                            e.Page = wizMailProgress;
                            LoadListFromCache();
                            break;
                        case Direction.Backward:
                            e.Page = wizMailRecipientFrom;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                // Forward from progress goes to the finish page; back returns to the source page
                // given by the chooser's current index, so the user lands on the page the list
                // came from.
                if (e.PrevPage == wizMailProgress)
                {
                    switch (e.Direction)
                    {
                        case Direction.Forward:
                            e.Page = wizMailFinish;
                            break;
                        case Direction.Backward:
                            // Index 3, the dashboard, shares the customers page with index 0.
                            if (radMailRecipientsChooser.SelectedIndex == 0 || radMailRecipientsChooser.SelectedIndex == 3)
                            {
                                e.Page = wizMailRecipientsFerox;
                            }
                            if (radMailRecipientsChooser.SelectedIndex == 1)
                            {
                                e.Page = wizMailExcelRecipients;
                            }
                            if (radMailRecipientsChooser.SelectedIndex == 2)
                            {
                                e.Page = wizSavedLists;
                            }
                            // Clearing the cancel flag on the way back means a cancelled run does
                            // not stop the next send before it starts.
                            m_bcancel = false;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }


        #endregion Wiz
    }
}

using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using DevExpress.XtraWizard;

namespace BulkMailer
{
    partial class frmMainBM
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnHome = new BarButtonItem();
            this.btnDesignDocument = new BarButtonItem();
            this.btnBulkMail = new BarButtonItem();
            this.btnBulkSMS = new BarButtonItem();
            this.btnConfigureMail = new BarButtonItem();
            this.btnExit = new BarButtonItem();
            this.tcMain = new XtraTabControl();
            this.tpMain = new XtraTabPage();
            this.labelControl1 = new LabelControl();
            this.tpDesignMail = new XtraTabPage();
            this.tpMailer = new XtraTabPage();
            this.wizMail = new WizardControl();
            this.wizPageWelcome = new WelcomeWizardPage();
            this.wizMailRecipientFrom = new WizardPage();
            this.radMailRecipientsChooser = new RadioGroup();
            this.wizMailRecipientsFerox = new WizardPage();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.bsCustomers = new BindingSource(this.components);
            this.gridCustomers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIndex = new GridColumn();
            this.colCustomerNumber = new GridColumn();
            this.colCustomerName = new GridColumn();
            this.colCustomertFirstName = new GridColumn();
            this.colEmailAddress = new GridColumn();
            this.colSelected = new GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.memFinalExpression = new MemoEdit();
            this.pnlFilters = new PanelControl();
            this.hyperLinkEdit1 = new HyperLinkEdit();
            this.pnlMailInvFilter = new PanelControl();
            this.btnFilter = new SimpleButton();
            this.chkAllBranches = new CheckEdit();
            this.leBranches = new LookUpEdit();
            this.bsBranchName = new BindingSource(this.components);
            this.lblBranch = new LabelControl();
            this.txtMailDescFilter = new TextEdit();
            this.labelControl26 = new LabelControl();
            this.chkIgnoreInvoices = new CheckEdit();
            this.chkByDateMail = new CheckEdit();
            this.pnlMailDGTB = new PanelControl();
            this.pnlContFromFeroxList = new PanelControl();
            this.btnFeroxSaveToList = new SimpleButton();
            this.chkSelection = new CheckEdit();
            this.wizMailExcelRecipients = new WizardPage();
            this.lstExcelTo = new ListView();
            this.colName = new ColumnHeader();
            this.colAddress = new ColumnHeader();
            this.panelControl8 = new PanelControl();
            this.btnExcelSaveToList = new SimpleButton();
            this.btnClearExcel = new SimpleButton();
            this.btnSelectAllExcel = new SimpleButton();
            this.groupControl3 = new GroupControl();
            this.cmbSelectExcelEmailField = new ComboBoxEdit();
            this.labelControl4 = new LabelControl();
            this.cmbSelectExcelNameField = new ComboBoxEdit();
            this.labelControl6 = new LabelControl();
            this.lstSheets = new ListBoxControl();
            this.btnOpenExcelFile = new SimpleButton();
            this.spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.wizSavedLists = new WizardPage();
            this.lstSavedListTo = new ListView();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.panelControl9 = new PanelControl();
            this.btnPrintMailList = new SimpleButton();
            this.btnClearAllLists = new SimpleButton();
            this.btnSelectAllLists = new SimpleButton();
            this.groupControl5 = new GroupControl();
            this.lstLists = new ListBoxControl();
            this.wizMailProgress = new WizardPage();
            this.lstTo = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.colStatus = new ColumnHeader();
            this.groupControl1 = new GroupControl();
            this.status = new LabelControl();
            this.pgbMailCount = new ProgressBarControl();
            this.panelControl2 = new PanelControl();
            this.btnPrintMailReport = new SimpleButton();
            this.btnSendMail = new SimpleButton();
            this.textThreads = new SpinEdit();
            this.labelControl22 = new LabelControl();
            this.txtFromMail = new TextEdit();
            this.labelControl31 = new LabelControl();
            this.txtMailSubject = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.wizMailFinish = new CompletionWizardPage();
            this.tpSMS = new XtraTabPage();
            this.wizSMS = new WizardControl();
            this.wizPageWelcomeSMS = new WelcomeWizardPage();
            this.wizSMSRecipientFrom = new WizardPage();
            this.radSMSRecipientsChooser = new RadioGroup();
            this.wizSMSRecipientsFerox = new WizardPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsSMSCustomers = new BindingSource(this.components);
            this.gridCustomersSMS = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.memFinalExpressionSMS = new MemoEdit();
            this.pnlFiltersSMS = new PanelControl();
            this.hyperLinkEdit2 = new HyperLinkEdit();
            this.pnlSMSLeft = new PanelControl();
            this.btnFilterSMS = new SimpleButton();
            this.txtSMSDescFilter = new TextEdit();
            this.labelControl30 = new LabelControl();
            this.chkIgnoreInvoicesSMS = new CheckEdit();
            this.chkByDateSMS = new CheckEdit();
            this.pnlSMSDGTB = new PanelControl();
            this.panelControl4 = new PanelControl();
            this.btnFeroxSaveToListSMS = new SimpleButton();
            this.chkSelectionSMS = new CheckEdit();
            this.wizSMSExcelRecipients = new WizardPage();
            this.lstExcelToSMS = new ListView();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.panelControl10 = new PanelControl();
            this.btnExcelSaveToListSMS = new SimpleButton();
            this.btnClearExcelSMS = new SimpleButton();
            this.btnSelectAllExcelSMS = new SimpleButton();
            this.groupControl7 = new GroupControl();
            this.cmbSelectExcelCellField = new ComboBoxEdit();
            this.labelControl16 = new LabelControl();
            this.cmbSelectExcelNameFieldSMS = new ComboBoxEdit();
            this.labelControl17 = new LabelControl();
            this.lstSheetsSMS = new ListBoxControl();
            this.btnOpenExcelFileSMS = new SimpleButton();
            this.spreadsheetControl2 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.wizSavedListsSMS = new WizardPage();
            this.lstSavedListToSMS = new ListView();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.panelControl11 = new PanelControl();
            this.btnPrintSMSList = new SimpleButton();
            this.btnClearAllListsSMS = new SimpleButton();
            this.btnSelectAllListsSMS = new SimpleButton();
            this.groupControl9 = new GroupControl();
            this.lstListsSMS = new ListBoxControl();
            this.wizSMSProgress = new WizardPage();
            this.lstToSMS = new ListView();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.groupControl11 = new GroupControl();
            this.statusSMS = new LabelControl();
            this.pgbRecords = new ProgressBarControl();
            this.groupControl10 = new GroupControl();
            this.meSMSText = new MemoEdit();
            this.panelControl5 = new PanelControl();
            this.btnPrintSMSReport = new SimpleButton();
            this.btnSendSMS = new SimpleButton();
            this.lblCreditBalance2 = new LabelControl();
            this.labelControl23 = new LabelControl();
            this.lblRequiredCredits = new LabelControl();
            this.labelControl25 = new LabelControl();
            this.lblNoOfContacts = new LabelControl();
            this.labelControl19 = new LabelControl();
            this.txtCredits = new TextEdit();
            this.labelControl21 = new LabelControl();
            this.txtMessageLength = new TextEdit();
            this.labelControl20 = new LabelControl();
            this.gaugeControl1 = new DevExpress.XtraGauges.Win.GaugeControl();
            this.stateIndicatorGauge2 = new DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorGauge();
            this.stateIndicatorComponent2 = new DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorComponent();
            this.wizSMSFinish = new CompletionWizardPage();
            this.panelControl6 = new PanelControl();
            this.lblCreditBalance = new LabelControl();
            this.labelControl15 = new LabelControl();
            this.labelControl14 = new LabelControl();
            this.sIndicator = new DevExpress.XtraGauges.Win.GaugeControl();
            this.stateIndicatorGauge1 = new DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorGauge();
            this.stateIndicatorComponent1 = new DevExpress.XtraGauges.Win.Gauges.State.StateIndicatorComponent();
            this.BGWConnect = new System.ComponentModel.BackgroundWorker();
            this.BGWSendSMS = new System.ComponentModel.BackgroundWorker();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxValidationProvider2 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.Items.AddRange(new ToolStripItem[] {
            this.btnHome,
            this.btnDesignDocument,
            this.btnBulkMail,
            this.btnBulkSMS,
            this.btnConfigureMail,
            this.btnExit});
            // 
            // btnHome
            // 
            this.btnHome.Caption = "Home";
            this.btnHome.ItemClick += new ItemClickEventHandler(this.btnHome_ItemClick);
            // 
            // btnDesignDocument
            // 
            this.btnDesignDocument.Caption = "Design Document";
            this.btnDesignDocument.ItemClick += new ItemClickEventHandler(this.btnDesignDocument_ItemClick);
            // 
            // btnBulkMail
            // 
            this.btnBulkMail.Caption = "Bulk Mail";
            this.btnBulkMail.Enabled = false;
            this.btnBulkMail.ItemClick += new ItemClickEventHandler(this.btnBulkMail_ItemClick);
            // 
            // btnBulkSMS
            // 
            this.btnBulkSMS.Caption = "Bulk SMS";
            this.btnBulkSMS.ItemClick += new ItemClickEventHandler(this.btnBulkSMS_ItemClick);
            // 
            // btnConfigureMail
            // 
            this.btnConfigureMail.Caption = "Configure Mail";
            this.btnConfigureMail.ItemClick += new ItemClickEventHandler(this.btnConfigureMail_ItemClick);
            // 
            // btnExit
            // 
            this.btnExit.Caption = "Exit";
            this.btnExit.ItemClick += new ItemClickEventHandler(this.btnExit_ItemClick);
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpMain);
            this.tcMain.Controls.Add(this.tpDesignMail);
            this.tcMain.Controls.Add(this.tpMailer);
            this.tcMain.Controls.Add(this.tpSMS);
            this.tcMain.Dock = DockStyle.Fill;
            // 
            // tpMain
            // 
            this.tpMain.Controls.Add(this.labelControl1);
            this.tpMain.Text = "Home";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 20);
            this.labelControl1.Text = "Design a document, then send it by Bulk Mail, or send a text by Bulk SMS.";
            // 
            // tpDesignMail
            // 
            this.tpDesignMail.Text = "Design Document";
            // 
            // tpMailer
            // 
            this.tpMailer.Controls.Add(this.wizMail);
            this.tpMailer.Text = "Bulk Mail";
            // 
            // wizMail
            // 
            this.wizMail.Dock = DockStyle.Fill;
            this.wizMail.Pages.AddRange(new BaseWizardPage[] {
            this.wizPageWelcome,
            this.wizMailRecipientFrom,
            this.wizMailRecipientsFerox,
            this.wizMailExcelRecipients,
            this.wizSavedLists,
            this.wizMailProgress,
            this.wizMailFinish});
            this.wizMail.SelectedPageChanging += new WizardPageChangingEventHandler(this.wiz_SelectedPageChanging);
            // 
            // wizPageWelcome
            // 
            this.wizPageWelcome.Text = "Welcome to the Bulk Mail wizard: press Next to choose the recipients.";
            // 
            // wizMailRecipientFrom
            // 
            this.wizMailRecipientFrom.Controls.Add(this.radMailRecipientsChooser);
            this.wizMailRecipientFrom.Text = "Where do the recipients come from?";
            // 
            // radMailRecipientsChooser
            // 
            this.radMailRecipientsChooser.Dock = DockStyle.Fill;
            this.radMailRecipientsChooser.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Accounting data"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Spreadsheet"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Saved lists"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Dashboard")});
            this.radMailRecipientsChooser.SelectedIndex = 0;
            this.radMailRecipientsChooser.SelectedIndexChanged += new EventHandler(this.radMailRecipientsChooser_SelectedIndexChanged);
            // 
            // wizMailRecipientsFerox
            // 
            this.wizMailRecipientsFerox.Controls.Add(this.gridControl);
            this.wizMailRecipientsFerox.Controls.Add(this.memFinalExpression);
            this.wizMailRecipientsFerox.Controls.Add(this.pnlFilters);
            this.wizMailRecipientsFerox.Controls.Add(this.hyperLinkEdit1);
            this.wizMailRecipientsFerox.Controls.Add(this.pnlMailInvFilter);
            this.wizMailRecipientsFerox.Controls.Add(this.pnlContFromFeroxList);
            this.wizMailRecipientsFerox.Text = "Choose the customers";
            // 
            // bsCustomers
            // 
            this.bsCustomers.DataSource = typeof(BulkMailer.Mailing.CustMailList);
            // 
            // gridControl
            // 
            this.gridControl.DataSource = this.bsCustomers;
            this.gridControl.Dock = DockStyle.Fill;
            this.gridControl.MainView = this.gridCustomers;
            // 
            // gridCustomers
            // 
            this.gridCustomers.Columns.AddRange(new GridColumn[] {
            this.colIndex,
            this.colCustomerNumber,
            this.colCustomerName,
            this.colCustomertFirstName,
            this.colEmailAddress,
            this.colSelected});
            this.gridCustomers.GridControl = this.gridControl;
            this.gridCustomers.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridCustomers_CustomUnboundColumnData);
            this.gridCustomers.ColumnFilterChanged += new EventHandler(this.gridCustomers_ColumnFilterChanged);
            // 
            // colIndex
            // 
            this.colIndex.Caption = "#";
            this.colIndex.FieldName = "Index";
            this.colIndex.Visible = true;
            this.colIndex.VisibleIndex = 0;
            // 
            // colCustomerNumber
            // 
            this.colCustomerNumber.Caption = "Number";
            this.colCustomerNumber.FieldName = "CustomerNumber";
            this.colCustomerNumber.Visible = true;
            this.colCustomerNumber.VisibleIndex = 1;
            // 
            // colCustomerName
            // 
            this.colCustomerName.Caption = "Surname";
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 2;
            // 
            // colCustomertFirstName
            // 
            this.colCustomertFirstName.Caption = "First name";
            this.colCustomertFirstName.FieldName = "CustomertFirstName";
            this.colCustomertFirstName.Visible = true;
            this.colCustomertFirstName.VisibleIndex = 3;
            // 
            // colEmailAddress
            // 
            this.colEmailAddress.Caption = "E-mail";
            this.colEmailAddress.FieldName = "EmailAddress";
            this.colEmailAddress.Visible = true;
            this.colEmailAddress.VisibleIndex = 4;
            // 
            // colSelected
            // 
            this.colSelected.Caption = "Selected";
            this.colSelected.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colSelected.FieldName = "Selected";
            this.colSelected.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colSelected.Visible = true;
            this.colSelected.VisibleIndex = 5;
            // 
            // memFinalExpression
            // 
            this.memFinalExpression.Dock = DockStyle.Top;
            this.memFinalExpression.ReadOnly = true;
            this.memFinalExpression.Size = new System.Drawing.Size(600, 36);
            // 
            // pnlFilters
            // 
            this.pnlFilters.AutoScroll = true;
            this.pnlFilters.Dock = DockStyle.Top;
            this.pnlFilters.Size = new System.Drawing.Size(600, 90);
            // 
            // hyperLinkEdit1
            // 
            this.hyperLinkEdit1.Dock = DockStyle.Top;
            this.hyperLinkEdit1.Text = "Add a filter row";
            this.hyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit1_OpenLink);
            // 
            // pnlMailInvFilter
            // 
            this.pnlMailInvFilter.Controls.Add(this.pnlMailDGTB);
            this.pnlMailInvFilter.Controls.Add(this.chkByDateMail);
            this.pnlMailInvFilter.Controls.Add(this.chkIgnoreInvoices);
            this.pnlMailInvFilter.Controls.Add(this.labelControl26);
            this.pnlMailInvFilter.Controls.Add(this.txtMailDescFilter);
            this.pnlMailInvFilter.Controls.Add(this.lblBranch);
            this.pnlMailInvFilter.Controls.Add(this.leBranches);
            this.pnlMailInvFilter.Controls.Add(this.chkAllBranches);
            this.pnlMailInvFilter.Controls.Add(this.btnFilter);
            this.pnlMailInvFilter.Dock = DockStyle.Top;
            this.pnlMailInvFilter.Size = new System.Drawing.Size(600, 200);
            // 
            // pnlMailDGTB
            // 
            this.pnlMailDGTB.Dock = DockStyle.Top;
            this.pnlMailDGTB.Size = new System.Drawing.Size(600, 110);
            // 
            // chkByDateMail
            // 
            this.chkByDateMail.Location = new System.Drawing.Point(5, 115);
            this.chkByDateMail.Text = "By date";
            // 
            // chkIgnoreInvoices
            // 
            this.chkIgnoreInvoices.Location = new System.Drawing.Point(110, 115);
            this.chkIgnoreInvoices.Text = "Ignore invoices";
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(5, 145);
            this.labelControl26.Text = "Description";
            // 
            // txtMailDescFilter
            // 
            this.txtMailDescFilter.Location = new System.Drawing.Point(80, 142);
            this.txtMailDescFilter.Size = new System.Drawing.Size(130, 20);
            // 
            // lblBranch
            // 
            this.lblBranch.Location = new System.Drawing.Point(230, 145);
            this.lblBranch.Text = "Branch";
            this.lblBranch.Visible = false;
            // 
            // leBranches
            // 
            this.leBranches.Location = new System.Drawing.Point(280, 142);
            this.leBranches.Properties.DataSource = this.bsBranchName;
            this.leBranches.Properties.DisplayMember = "Branch";
            this.leBranches.Size = new System.Drawing.Size(130, 20);
            this.leBranches.Visible = false;
            // 
            // chkAllBranches
            // 
            this.chkAllBranches.Location = new System.Drawing.Point(420, 142);
            this.chkAllBranches.Text = "All branches";
            this.chkAllBranches.Visible = false;
            // 
            // btnFilter
            // 
            this.btnFilter.Location = new System.Drawing.Point(5, 170);
            this.btnFilter.Text = "Filter";
            this.btnFilter.Click += new EventHandler(this.btnFilter_Click);
            // 
            // pnlContFromFeroxList
            // 
            this.pnlContFromFeroxList.Controls.Add(this.btnFeroxSaveToList);
            this.pnlContFromFeroxList.Controls.Add(this.chkSelection);
            this.pnlContFromFeroxList.Dock = DockStyle.Bottom;
            this.pnlContFromFeroxList.Size = new System.Drawing.Size(600, 30);
            // 
            // btnFeroxSaveToList
            // 
            this.btnFeroxSaveToList.Dock = DockStyle.Right;
            this.btnFeroxSaveToList.Text = "Save to list";
            this.btnFeroxSaveToList.Click += new EventHandler(this.btnMelvinixSaveToList_Click);
            // 
            // chkSelection
            // 
            this.chkSelection.Dock = DockStyle.Left;
            this.chkSelection.Text = "Select all";
            this.chkSelection.CheckedChanged += new EventHandler(this.chkSelection_CheckedChanged);
            // 
            // wizMailExcelRecipients
            // 
            this.wizMailExcelRecipients.Controls.Add(this.lstExcelTo);
            this.wizMailExcelRecipients.Controls.Add(this.panelControl8);
            this.wizMailExcelRecipients.Controls.Add(this.groupControl3);
            this.wizMailExcelRecipients.Controls.Add(this.spreadsheetControl1);
            this.wizMailExcelRecipients.Text = "Choose the recipients from a spreadsheet";
            // 
            // lstExcelTo
            // 
            this.lstExcelTo.CheckBoxes = true;
            this.lstExcelTo.Columns.AddRange(new ColumnHeader[] {
            this.colName,
            this.colAddress});
            this.lstExcelTo.Dock = DockStyle.Fill;
            this.lstExcelTo.View = View.Details;
            this.lstExcelTo.ItemChecked += new ItemCheckedEventHandler(this.lstExcelTo_ItemChecked);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 200;
            // 
            // colAddress
            // 
            this.colAddress.Text = "E-mail";
            this.colAddress.Width = 250;
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.btnExcelSaveToList);
            this.panelControl8.Controls.Add(this.btnClearExcel);
            this.panelControl8.Controls.Add(this.btnSelectAllExcel);
            this.panelControl8.Dock = DockStyle.Bottom;
            this.panelControl8.Size = new System.Drawing.Size(600, 30);
            // 
            // btnExcelSaveToList
            // 
            this.btnExcelSaveToList.Dock = DockStyle.Right;
            this.btnExcelSaveToList.Text = "Save to list";
            this.btnExcelSaveToList.Click += new EventHandler(this.btnExcelSaveToList_Click);
            // 
            // btnClearExcel
            // 
            this.btnClearExcel.Dock = DockStyle.Left;
            this.btnClearExcel.Text = "Clear all";
            this.btnClearExcel.Click += new EventHandler(this.btnClearExcel_Click);
            // 
            // btnSelectAllExcel
            // 
            this.btnSelectAllExcel.Dock = DockStyle.Left;
            this.btnSelectAllExcel.Text = "Select all";
            this.btnSelectAllExcel.Click += new EventHandler(this.btnSelectAllExcel_Click);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.cmbSelectExcelEmailField);
            this.groupControl3.Controls.Add(this.labelControl4);
            this.groupControl3.Controls.Add(this.cmbSelectExcelNameField);
            this.groupControl3.Controls.Add(this.labelControl6);
            this.groupControl3.Controls.Add(this.lstSheets);
            this.groupControl3.Controls.Add(this.btnOpenExcelFile);
            this.groupControl3.Dock = DockStyle.Left;
            this.groupControl3.Size = new System.Drawing.Size(220, 300);
            this.groupControl3.Text = "Workbook";
            // 
            // cmbSelectExcelEmailField
            // 
            this.cmbSelectExcelEmailField.Dock = DockStyle.Top;
            this.cmbSelectExcelEmailField.SelectedIndexChanged += new EventHandler(this.cmbSelectExcelEmailField_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Dock = DockStyle.Top;
            this.labelControl4.Text = "E-mail column";
            // 
            // cmbSelectExcelNameField
            // 
            this.cmbSelectExcelNameField.Dock = DockStyle.Top;
            this.cmbSelectExcelNameField.SelectedIndexChanged += new EventHandler(this.cmbSelectExcelField_SelectedIndexChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Dock = DockStyle.Top;
            this.labelControl6.Text = "Name column";
            // 
            // lstSheets
            // 
            this.lstSheets.Dock = DockStyle.Top;
            this.lstSheets.Size = new System.Drawing.Size(200, 100);
            this.lstSheets.SelectedIndexChanged += new EventHandler(this.lstSheets_SelectedIndexChanged);
            this.lstSheets.DataSourceChanged += new EventHandler(this.lstSheets_DataSourceChanged);
            // 
            // btnOpenExcelFile
            // 
            this.btnOpenExcelFile.Dock = DockStyle.Top;
            this.btnOpenExcelFile.Text = "Open";
            this.btnOpenExcelFile.Click += new EventHandler(this.btnOpenExcelFile_Click);
            // 
            // spreadsheetControl1
            // 
            this.spreadsheetControl1.Visible = false;
            // 
            // wizSavedLists
            // 
            this.wizSavedLists.Controls.Add(this.lstSavedListTo);
            this.wizSavedLists.Controls.Add(this.panelControl9);
            this.wizSavedLists.Controls.Add(this.groupControl5);
            this.wizSavedLists.Text = "Choose a saved list";
            // 
            // lstSavedListTo
            // 
            this.lstSavedListTo.CheckBoxes = true;
            this.lstSavedListTo.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lstSavedListTo.Dock = DockStyle.Fill;
            this.lstSavedListTo.View = View.Details;
            this.lstSavedListTo.ItemChecked += new ItemCheckedEventHandler(this.lstSavedListTo_ItemChecked);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "E-mail";
            this.columnHeader4.Width = 250;
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.btnPrintMailList);
            this.panelControl9.Controls.Add(this.btnClearAllLists);
            this.panelControl9.Controls.Add(this.btnSelectAllLists);
            this.panelControl9.Dock = DockStyle.Bottom;
            this.panelControl9.Size = new System.Drawing.Size(600, 30);
            // 
            // btnPrintMailList
            // 
            this.btnPrintMailList.Dock = DockStyle.Right;
            this.btnPrintMailList.Text = "Print";
            this.btnPrintMailList.Click += new EventHandler(this.btnPrintMailList_Click);
            // 
            // btnClearAllLists
            // 
            this.btnClearAllLists.Dock = DockStyle.Left;
            this.btnClearAllLists.Text = "Clear all";
            this.btnClearAllLists.Click += new EventHandler(this.btnClearAllLists_Click);
            // 
            // btnSelectAllLists
            // 
            this.btnSelectAllLists.Dock = DockStyle.Left;
            this.btnSelectAllLists.Text = "Select all";
            this.btnSelectAllLists.Click += new EventHandler(this.btnSelectAllLists_Click);
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.lstLists);
            this.groupControl5.Dock = DockStyle.Left;
            this.groupControl5.Size = new System.Drawing.Size(200, 300);
            this.groupControl5.Text = "Saved lists";
            // 
            // lstLists
            // 
            this.lstLists.Dock = DockStyle.Fill;
            this.lstLists.SelectedIndexChanged += new EventHandler(this.lstLists_SelectedIndexChanged);
            // 
            // wizMailProgress
            // 
            this.wizMailProgress.Controls.Add(this.lstTo);
            this.wizMailProgress.Controls.Add(this.groupControl1);
            this.wizMailProgress.Controls.Add(this.panelControl2);
            this.wizMailProgress.Text = "Send the mail";
            // 
            // lstTo
            // 
            this.lstTo.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.colStatus});
            this.lstTo.Dock = DockStyle.Fill;
            this.lstTo.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "E-mail";
            this.columnHeader2.Width = 250;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 250;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.status);
            this.groupControl1.Controls.Add(this.pgbMailCount);
            this.groupControl1.Dock = DockStyle.Bottom;
            this.groupControl1.Size = new System.Drawing.Size(600, 60);
            this.groupControl1.Text = "Progress";
            // 
            // status
            // 
            this.status.Dock = DockStyle.Bottom;
            // 
            // pgbMailCount
            // 
            this.pgbMailCount.Dock = DockStyle.Top;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.txtMailSubject);
            this.panelControl2.Controls.Add(this.labelControl31);
            this.panelControl2.Controls.Add(this.txtFromMail);
            this.panelControl2.Controls.Add(this.labelControl22);
            this.panelControl2.Controls.Add(this.textThreads);
            this.panelControl2.Controls.Add(this.btnSendMail);
            this.panelControl2.Controls.Add(this.btnPrintMailReport);
            this.panelControl2.Dock = DockStyle.Top;
            this.panelControl2.Size = new System.Drawing.Size(600, 65);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 8);
            this.labelControl3.Text = "Subject";
            // 
            // txtMailSubject
            // 
            this.txtMailSubject.Location = new System.Drawing.Point(60, 5);
            this.txtMailSubject.Size = new System.Drawing.Size(350, 20);
            this.txtMailSubject.EditValueChanged += new EventHandler(this.txtMailSubject_EditValueChanged);
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(5, 38);
            this.labelControl31.Text = "From";
            // 
            // txtFromMail
            // 
            this.txtFromMail.Location = new System.Drawing.Point(60, 35);
            this.txtFromMail.Size = new System.Drawing.Size(350, 20);
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(425, 8);
            this.labelControl22.Text = "Threads";
            // 
            // textThreads
            // 
            this.textThreads.Location = new System.Drawing.Point(480, 5);
            this.textThreads.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textThreads.Size = new System.Drawing.Size(50, 20);
            // 
            // btnSendMail
            // 
            this.btnSendMail.Location = new System.Drawing.Point(425, 33);
            this.btnSendMail.Text = "Send";
            this.btnSendMail.Click += new EventHandler(this.btnSendMail_Click);
            // 
            // btnPrintMailReport
            // 
            this.btnPrintMailReport.Location = new System.Drawing.Point(510, 33);
            this.btnPrintMailReport.Text = "Print";
            this.btnPrintMailReport.Click += new EventHandler(this.btnPrintMailReport_Click);
            // 
            // wizMailFinish
            // 
            this.wizMailFinish.Text = "The bulk mail is done.";
            // 
            // tpSMS
            // 
            this.tpSMS.Controls.Add(this.wizSMS);
            this.tpSMS.Controls.Add(this.panelControl6);
            this.tpSMS.Text = "Bulk SMS";
            // 
            // wizSMS
            // 
            this.wizSMS.Dock = DockStyle.Fill;
            this.wizSMS.Pages.AddRange(new BaseWizardPage[] {
            this.wizPageWelcomeSMS,
            this.wizSMSRecipientFrom,
            this.wizSMSRecipientsFerox,
            this.wizSMSExcelRecipients,
            this.wizSavedListsSMS,
            this.wizSMSProgress,
            this.wizSMSFinish});
            this.wizSMS.SelectedPageChanging += new WizardPageChangingEventHandler(this.wizSMS_SelectedPageChanging);
            // 
            // wizPageWelcomeSMS
            // 
            this.wizPageWelcomeSMS.Text = "Welcome to the Bulk SMS wizard: press Next to choose the recipients.";
            // 
            // wizSMSRecipientFrom
            // 
            this.wizSMSRecipientFrom.Controls.Add(this.radSMSRecipientsChooser);
            this.wizSMSRecipientFrom.Text = "Where do the recipients come from?";
            // 
            // radSMSRecipientsChooser
            // 
            this.radSMSRecipientsChooser.Dock = DockStyle.Fill;
            this.radSMSRecipientsChooser.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Accounting data"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Spreadsheet"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Saved lists")});
            this.radSMSRecipientsChooser.SelectedIndex = 0;
            // 
            // wizSMSRecipientsFerox
            // 
            this.wizSMSRecipientsFerox.Controls.Add(this.gridControl1);
            this.wizSMSRecipientsFerox.Controls.Add(this.memFinalExpressionSMS);
            this.wizSMSRecipientsFerox.Controls.Add(this.pnlFiltersSMS);
            this.wizSMSRecipientsFerox.Controls.Add(this.hyperLinkEdit2);
            this.wizSMSRecipientsFerox.Controls.Add(this.pnlSMSLeft);
            this.wizSMSRecipientsFerox.Controls.Add(this.panelControl4);
            this.wizSMSRecipientsFerox.Text = "Choose the customers";
            // 
            // bsSMSCustomers
            // 
            this.bsSMSCustomers.DataSource = typeof(BulkMailer.Mailing.CustMailList);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsSMSCustomers;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridCustomersSMS;
            // 
            // gridCustomersSMS
            // 
            this.gridCustomersSMS.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridCustomersSMS.GridControl = this.gridControl1;
            this.gridCustomersSMS.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridCustomersSMS_CustomUnboundColumnData);
            this.gridCustomersSMS.ColumnFilterChanged += new EventHandler(this.gridCustomersSMS_ColumnFilterChanged);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "#";
            this.gridColumn1.FieldName = "Index";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Number";
            this.gridColumn2.FieldName = "CustomerNumber";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Surname";
            this.gridColumn3.FieldName = "CustomerName";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "First name";
            this.gridColumn4.FieldName = "CustomertFirstName";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Cell number";
            this.gridColumn5.FieldName = "TelCellNumber";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Selected";
            this.gridColumn6.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gridColumn6.FieldName = "Selected";
            this.gridColumn6.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            // 
            // memFinalExpressionSMS
            // 
            this.memFinalExpressionSMS.Dock = DockStyle.Top;
            this.memFinalExpressionSMS.ReadOnly = true;
            this.memFinalExpressionSMS.Size = new System.Drawing.Size(600, 36);
            // 
            // pnlFiltersSMS
            // 
            this.pnlFiltersSMS.AutoScroll = true;
            this.pnlFiltersSMS.Dock = DockStyle.Top;
            this.pnlFiltersSMS.Size = new System.Drawing.Size(600, 90);
            // 
            // hyperLinkEdit2
            // 
            this.hyperLinkEdit2.Dock = DockStyle.Top;
            this.hyperLinkEdit2.Text = "Add a filter row";
            this.hyperLinkEdit2.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit2_OpenLink);
            // 
            // pnlSMSLeft
            // 
            this.pnlSMSLeft.Controls.Add(this.pnlSMSDGTB);
            this.pnlSMSLeft.Controls.Add(this.chkByDateSMS);
            this.pnlSMSLeft.Controls.Add(this.chkIgnoreInvoicesSMS);
            this.pnlSMSLeft.Controls.Add(this.labelControl30);
            this.pnlSMSLeft.Controls.Add(this.txtSMSDescFilter);
            this.pnlSMSLeft.Controls.Add(this.btnFilterSMS);
            this.pnlSMSLeft.Dock = DockStyle.Top;
            this.pnlSMSLeft.Size = new System.Drawing.Size(600, 200);
            // 
            // pnlSMSDGTB
            // 
            this.pnlSMSDGTB.Dock = DockStyle.Top;
            this.pnlSMSDGTB.Size = new System.Drawing.Size(600, 110);
            // 
            // chkByDateSMS
            // 
            this.chkByDateSMS.Location = new System.Drawing.Point(5, 115);
            this.chkByDateSMS.Text = "By date";
            // 
            // chkIgnoreInvoicesSMS
            // 
            this.chkIgnoreInvoicesSMS.Location = new System.Drawing.Point(110, 115);
            this.chkIgnoreInvoicesSMS.Text = "Ignore invoices";
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(5, 145);
            this.labelControl30.Text = "Description";
            // 
            // txtSMSDescFilter
            // 
            this.txtSMSDescFilter.Location = new System.Drawing.Point(80, 142);
            this.txtSMSDescFilter.Size = new System.Drawing.Size(130, 20);
            // 
            // btnFilterSMS
            // 
            this.btnFilterSMS.Location = new System.Drawing.Point(5, 170);
            this.btnFilterSMS.Text = "Filter";
            this.btnFilterSMS.Click += new EventHandler(this.btnFilterSMS_Click);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btnFeroxSaveToListSMS);
            this.panelControl4.Controls.Add(this.chkSelectionSMS);
            this.panelControl4.Dock = DockStyle.Bottom;
            this.panelControl4.Size = new System.Drawing.Size(600, 30);
            // 
            // btnFeroxSaveToListSMS
            // 
            this.btnFeroxSaveToListSMS.Dock = DockStyle.Right;
            this.btnFeroxSaveToListSMS.Text = "Save to list";
            this.btnFeroxSaveToListSMS.Click += new EventHandler(this.btnMelvinixSaveToListSMS_Click);
            // 
            // chkSelectionSMS
            // 
            this.chkSelectionSMS.Dock = DockStyle.Left;
            this.chkSelectionSMS.Text = "Select all";
            this.chkSelectionSMS.CheckedChanged += new EventHandler(this.chkSelectionSMS_CheckedChanged);
            // 
            // wizSMSExcelRecipients
            // 
            this.wizSMSExcelRecipients.Controls.Add(this.lstExcelToSMS);
            this.wizSMSExcelRecipients.Controls.Add(this.panelControl10);
            this.wizSMSExcelRecipients.Controls.Add(this.groupControl7);
            this.wizSMSExcelRecipients.Controls.Add(this.spreadsheetControl2);
            this.wizSMSExcelRecipients.Text = "Choose the recipients from a spreadsheet";
            // 
            // lstExcelToSMS
            // 
            this.lstExcelToSMS.CheckBoxes = true;
            this.lstExcelToSMS.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lstExcelToSMS.Dock = DockStyle.Fill;
            this.lstExcelToSMS.View = View.Details;
            this.lstExcelToSMS.ItemChecked += new ItemCheckedEventHandler(this.lstExcelToSMS_ItemChecked);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Name";
            this.columnHeader5.Width = 200;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Cell number";
            this.columnHeader6.Width = 200;
            // 
            // panelControl10
            // 
            this.panelControl10.Controls.Add(this.btnExcelSaveToListSMS);
            this.panelControl10.Controls.Add(this.btnClearExcelSMS);
            this.panelControl10.Controls.Add(this.btnSelectAllExcelSMS);
            this.panelControl10.Dock = DockStyle.Bottom;
            this.panelControl10.Size = new System.Drawing.Size(600, 30);
            // 
            // btnExcelSaveToListSMS
            // 
            this.btnExcelSaveToListSMS.Dock = DockStyle.Right;
            this.btnExcelSaveToListSMS.Text = "Save to list";
            this.btnExcelSaveToListSMS.Click += new EventHandler(this.btnExcelSaveToListSMS_Click);
            // 
            // btnClearExcelSMS
            // 
            this.btnClearExcelSMS.Dock = DockStyle.Left;
            this.btnClearExcelSMS.Text = "Clear all";
            this.btnClearExcelSMS.Click += new EventHandler(this.btnClearExcelSMS_Click);
            // 
            // btnSelectAllExcelSMS
            // 
            this.btnSelectAllExcelSMS.Dock = DockStyle.Left;
            this.btnSelectAllExcelSMS.Text = "Select all";
            this.btnSelectAllExcelSMS.Click += new EventHandler(this.btnSelectAllExcelSMS_Click);
            // 
            // groupControl7
            // 
            this.groupControl7.Controls.Add(this.cmbSelectExcelCellField);
            this.groupControl7.Controls.Add(this.labelControl16);
            this.groupControl7.Controls.Add(this.cmbSelectExcelNameFieldSMS);
            this.groupControl7.Controls.Add(this.labelControl17);
            this.groupControl7.Controls.Add(this.lstSheetsSMS);
            this.groupControl7.Controls.Add(this.btnOpenExcelFileSMS);
            this.groupControl7.Dock = DockStyle.Left;
            this.groupControl7.Size = new System.Drawing.Size(220, 300);
            this.groupControl7.Text = "Workbook";
            // 
            // cmbSelectExcelCellField
            // 
            this.cmbSelectExcelCellField.Dock = DockStyle.Top;
            this.cmbSelectExcelCellField.SelectedIndexChanged += new EventHandler(this.cmbSelectExcelCellField_SelectedIndexChanged);
            // 
            // labelControl16
            // 
            this.labelControl16.Dock = DockStyle.Top;
            this.labelControl16.Text = "Cell number column";
            // 
            // cmbSelectExcelNameFieldSMS
            // 
            this.cmbSelectExcelNameFieldSMS.Dock = DockStyle.Top;
            // 
            // labelControl17
            // 
            this.labelControl17.Dock = DockStyle.Top;
            this.labelControl17.Text = "Name column";
            // 
            // lstSheetsSMS
            // 
            this.lstSheetsSMS.Dock = DockStyle.Top;
            this.lstSheetsSMS.Size = new System.Drawing.Size(200, 100);
            this.lstSheetsSMS.SelectedIndexChanged += new EventHandler(this.lstSheetsSMS_SelectedIndexChanged);
            // 
            // btnOpenExcelFileSMS
            // 
            this.btnOpenExcelFileSMS.Dock = DockStyle.Top;
            this.btnOpenExcelFileSMS.Text = "Open";
            this.btnOpenExcelFileSMS.Click += new EventHandler(this.btnOpenExcelFileSMS_Click);
            // 
            // spreadsheetControl2
            // 
            this.spreadsheetControl2.Visible = false;
            // 
            // wizSavedListsSMS
            // 
            this.wizSavedListsSMS.Controls.Add(this.lstSavedListToSMS);
            this.wizSavedListsSMS.Controls.Add(this.panelControl11);
            this.wizSavedListsSMS.Controls.Add(this.groupControl9);
            this.wizSavedListsSMS.Text = "Choose a saved list";
            // 
            // lstSavedListToSMS
            // 
            this.lstSavedListToSMS.CheckBoxes = true;
            this.lstSavedListToSMS.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8});
            this.lstSavedListToSMS.Dock = DockStyle.Fill;
            this.lstSavedListToSMS.View = View.Details;
            this.lstSavedListToSMS.ItemChecked += new ItemCheckedEventHandler(this.lstSavedListToSMS_ItemChecked);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Name";
            this.columnHeader7.Width = 200;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Cell number";
            this.columnHeader8.Width = 200;
            // 
            // panelControl11
            // 
            this.panelControl11.Controls.Add(this.btnPrintSMSList);
            this.panelControl11.Controls.Add(this.btnClearAllListsSMS);
            this.panelControl11.Controls.Add(this.btnSelectAllListsSMS);
            this.panelControl11.Dock = DockStyle.Bottom;
            this.panelControl11.Size = new System.Drawing.Size(600, 30);
            // 
            // btnPrintSMSList
            // 
            this.btnPrintSMSList.Dock = DockStyle.Right;
            this.btnPrintSMSList.Text = "Print";
            this.btnPrintSMSList.Click += new EventHandler(this.btnPrintSMSList_Click);
            // 
            // btnClearAllListsSMS
            // 
            this.btnClearAllListsSMS.Dock = DockStyle.Left;
            this.btnClearAllListsSMS.Text = "Clear all";
            this.btnClearAllListsSMS.Click += new EventHandler(this.btnClearAllListsSMS_Click);
            // 
            // btnSelectAllListsSMS
            // 
            this.btnSelectAllListsSMS.Dock = DockStyle.Left;
            this.btnSelectAllListsSMS.Text = "Select all";
            this.btnSelectAllListsSMS.Click += new EventHandler(this.btnSelectAllListsSMS_Click);
            // 
            // groupControl9
            // 
            this.groupControl9.Controls.Add(this.lstListsSMS);
            this.groupControl9.Dock = DockStyle.Left;
            this.groupControl9.Size = new System.Drawing.Size(200, 300);
            this.groupControl9.Text = "Saved lists";
            // 
            // lstListsSMS
            // 
            this.lstListsSMS.Dock = DockStyle.Fill;
            this.lstListsSMS.SelectedIndexChanged += new EventHandler(this.lstListsSMS_SelectedIndexChanged);
            // 
            // wizSMSProgress
            // 
            this.wizSMSProgress.Controls.Add(this.lstToSMS);
            this.wizSMSProgress.Controls.Add(this.groupControl11);
            this.wizSMSProgress.Controls.Add(this.groupControl10);
            this.wizSMSProgress.Text = "Send the SMS";
            // 
            // lstToSMS
            // 
            this.lstToSMS.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.lstToSMS.Dock = DockStyle.Fill;
            this.lstToSMS.View = View.Details;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Name";
            this.columnHeader9.Width = 200;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Cell number";
            this.columnHeader10.Width = 150;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Status";
            this.columnHeader11.Width = 200;
            // 
            // groupControl11
            // 
            this.groupControl11.Controls.Add(this.statusSMS);
            this.groupControl11.Controls.Add(this.pgbRecords);
            this.groupControl11.Dock = DockStyle.Bottom;
            this.groupControl11.Size = new System.Drawing.Size(600, 60);
            this.groupControl11.Text = "Progress";
            // 
            // statusSMS
            // 
            this.statusSMS.Dock = DockStyle.Bottom;
            // 
            // pgbRecords
            // 
            this.pgbRecords.Dock = DockStyle.Top;
            // 
            // groupControl10
            // 
            this.groupControl10.Controls.Add(this.meSMSText);
            this.groupControl10.Controls.Add(this.panelControl5);
            this.groupControl10.Dock = DockStyle.Top;
            this.groupControl10.Size = new System.Drawing.Size(600, 150);
            this.groupControl10.Text = "Message";
            // 
            // meSMSText
            // 
            this.meSMSText.Dock = DockStyle.Fill;
            this.meSMSText.EditValueChanged += new EventHandler(this.meSMSText_EditValueChanged);
            this.meSMSText.TextChanged += new EventHandler(this.meSMSText_TextChanged);
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.labelControl20);
            this.panelControl5.Controls.Add(this.txtMessageLength);
            this.panelControl5.Controls.Add(this.labelControl21);
            this.panelControl5.Controls.Add(this.txtCredits);
            this.panelControl5.Controls.Add(this.labelControl19);
            this.panelControl5.Controls.Add(this.lblNoOfContacts);
            this.panelControl5.Controls.Add(this.labelControl25);
            this.panelControl5.Controls.Add(this.lblRequiredCredits);
            this.panelControl5.Controls.Add(this.labelControl23);
            this.panelControl5.Controls.Add(this.lblCreditBalance2);
            this.panelControl5.Controls.Add(this.gaugeControl1);
            this.panelControl5.Controls.Add(this.btnSendSMS);
            this.panelControl5.Controls.Add(this.btnPrintSMSReport);
            this.panelControl5.Dock = DockStyle.Right;
            this.panelControl5.Size = new System.Drawing.Size(260, 130);
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(5, 8);
            this.labelControl20.Text = "Length";
            // 
            // txtMessageLength
            // 
            this.txtMessageLength.Location = new System.Drawing.Point(110, 5);
            this.txtMessageLength.ReadOnly = true;
            this.txtMessageLength.Size = new System.Drawing.Size(50, 20);
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(5, 32);
            this.labelControl21.Text = "Credits each";
            // 
            // txtCredits
            // 
            this.txtCredits.Location = new System.Drawing.Point(110, 29);
            this.txtCredits.ReadOnly = true;
            this.txtCredits.Size = new System.Drawing.Size(50, 20);
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(5, 56);
            this.labelControl19.Text = "Contacts";
            // 
            // lblNoOfContacts
            // 
            this.lblNoOfContacts.Location = new System.Drawing.Point(110, 56);
            this.lblNoOfContacts.Text = "0";
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(5, 76);
            this.labelControl25.Text = "Required credits";
            // 
            // lblRequiredCredits
            // 
            this.lblRequiredCredits.Location = new System.Drawing.Point(110, 76);
            this.lblRequiredCredits.Text = "0";
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(5, 96);
            this.labelControl23.Text = "Balance";
            // 
            // lblCreditBalance2
            // 
            this.lblCreditBalance2.Location = new System.Drawing.Point(110, 96);
            // 
            // gaugeControl1
            // 
            this.gaugeControl1.Gauges.Add(this.stateIndicatorGauge2);
            this.gaugeControl1.Location = new System.Drawing.Point(170, 5);
            this.gaugeControl1.Size = new System.Drawing.Size(24, 24);
            // 
            // stateIndicatorGauge2
            // 
            this.stateIndicatorGauge2.Indicators.Add(this.stateIndicatorComponent2);
            // 
            // btnSendSMS
            // 
            this.btnSendSMS.Enabled = false;
            this.btnSendSMS.Location = new System.Drawing.Point(170, 40);
            this.btnSendSMS.Text = "Send";
            this.btnSendSMS.Click += new EventHandler(this.btnSendSMS_Click);
            // 
            // btnPrintSMSReport
            // 
            this.btnPrintSMSReport.Location = new System.Drawing.Point(170, 70);
            this.btnPrintSMSReport.Text = "Print";
            this.btnPrintSMSReport.Click += new EventHandler(this.btnPrintSMSReport_Click);
            // 
            // wizSMSFinish
            // 
            this.wizSMSFinish.Text = "The bulk SMS is done.";
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.sIndicator);
            this.panelControl6.Controls.Add(this.labelControl14);
            this.panelControl6.Controls.Add(this.labelControl15);
            this.panelControl6.Controls.Add(this.lblCreditBalance);
            this.panelControl6.Dock = DockStyle.Top;
            this.panelControl6.Size = new System.Drawing.Size(600, 30);
            // 
            // sIndicator
            // 
            this.sIndicator.Gauges.Add(this.stateIndicatorGauge1);
            this.sIndicator.Location = new System.Drawing.Point(5, 3);
            this.sIndicator.Size = new System.Drawing.Size(24, 24);
            // 
            // stateIndicatorGauge1
            // 
            this.stateIndicatorGauge1.Indicators.Add(this.stateIndicatorComponent1);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(35, 8);
            this.labelControl14.Text = "SMS gateway";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(160, 8);
            this.labelControl15.Text = "Credit balance:";
            // 
            // lblCreditBalance
            // 
            this.lblCreditBalance.Location = new System.Drawing.Point(260, 8);
            // 
            // BGWConnect
            // 
            this.BGWConnect.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWConnect_DoWork);
            this.BGWConnect.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGWConnect_RunWorkerCompleted);
            // 
            // BGWSendSMS
            // 
            this.BGWSendSMS.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWSendSMS_DoWork);
            this.BGWSendSMS.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BGWSendSMS_ProgressChanged);
            this.BGWSendSMS.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BGWSendSMS_RunWorkerCompleted);
            // 
            // dxValidationProvider1
            // 
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Please enter a subject";
            this.dxValidationProvider1.SetValidationRule(this.txtMailSubject, conditionValidationRule1);
            // 
            // dxValidationProvider2
            // 
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "Please enter the message";
            this.dxValidationProvider2.SetValidationRule(this.meSMSText, conditionValidationRule2);
            // 
            // frmMainBM
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.ribbon);
            this.Name = "frmMainBM";
            this.Text = "Bulk Mailer";
            this.Load += new EventHandler(this.frmMainBM_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

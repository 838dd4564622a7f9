/*
 * Handles recipient selection for the form's mail and SMS wizards. The SMS wizard's page changes
 * are routed by the recipient-source radio group. Customers matching database filters are loaded
 * into a grid. Recipients can also be read from a chosen sheet and columns of a spreadsheet file,
 * or from a saved mail list. Checked recipients can be saved as named mail or SMS lists. Two
 * caches, _customersCache and _SMScustomersCache, hold the current recipients with a Selected flag
 * each, and _customersCachePage and _SMScustomersCachePage record which page last filled them. For
 * spreadsheets, the order is: open a file, which fills the sheet list; pick a sheet, which fills
 * the column combos; pick the name column and then the address column, which fills the list and
 * the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraWizard;
using FeroxDataLib;
using FeroxSMS;


namespace BulkMailer
{
    public partial class frmMainBM : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        /// <summary>
        /// Runs before each SMS wizard page change and redirects it by setting e.Page. Each block
        /// matches only the page being left, and any direction other than forward or backward
        /// throws. Where a case leaves e.Page alone, the wizard's default neighbour is used.
        /// </summary>
        private void wizSMS_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            if (e.PrevPage == wizPageWelcomeSMS)
            {
                switch (e.Direction)
                {
                    case Direction.Forward:
                        e.Page = wizSMSRecipientFrom;
                        break;

                    case Direction.Backward:
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            if (e.PrevPage == wizSMSRecipientFrom)
            {
                switch (e.Direction)
                {
                    case Direction.Forward:
                        // A chooser value other than 0, 1 or 2 leaves e.Page at the wizard's
                        // default next page.
                        if (radSMSRecipientsChooser.SelectedIndex == 0)
                        {
                            e.Page = wizSMSRecipientsFerox;
                            // DGTB and DTP are single control instances shared with the mail
                            // wizard. Adding them here moves them out of the mail panel, because a
                            // WinForms control has only one parent.
                            LoadDGTBSMS();
                        }
                        if (radSMSRecipientsChooser.SelectedIndex == 1)
                        {
                            e.Page = wizSMSExcelRecipients;
                        }
                        if (radSMSRecipientsChooser.SelectedIndex == 2)
                        {
                            e.Page = wizSavedListsSMS;
                            // The saved-list names are reloaded on every forward step, so lists
                            // saved since the last visit appear.
                            var listnames = GetSMSLists();
                            lstListsSMS.Items.Clear();
                            foreach (var list in listnames)
                            {
                                lstListsSMS.Items.Add(list.ListName);
                            }
                            lstListsSMS.Refresh();
                        }
                        // As in the mail wizard, a source page that did not fill the cache starts empty.
                        if (e.Page != _SMScustomersCachePage)
                        {
                            // The cache and all three recipient list views are cleared together.
                            // The ItemChecked handlers index the cache by list position, so a list
                            // left filled over an empty cache would point at missing entries.
                            _SMScustomersCache.Clear();
                            bsSMSCustomers.Clear();
                            lstExcelToSMS.Items.Clear();
                            lstSavedListToSMS.Items.Clear();
                        }

                        break;

                    case Direction.Backward:
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            if (e.PrevPage == wizSMSRecipientsFerox)
            {
                switch (e.Direction)
                {
                    case Direction.Forward:
                        // All three source pages lead to the same progress page. Only the contents
                        // of _SMScustomersCache carry which recipients were chosen.
                        e.Page = wizSMSProgress;
                        LoadListFromCacheSMS();
                        break;

                    case Direction.Backward:
                        e.Page = wizSMSRecipientFrom;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            if (e.PrevPage == wizSMSExcelRecipients)
            {
                switch (e.Direction)
                {
                    case Direction.Forward:
                        e.Page = wizSMSProgress;
                        LoadListFromCacheSMS();
                        break;

                    case Direction.Backward:
                        e.Page = wizSMSRecipientFrom;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            if (e.PrevPage == wizSavedListsSMS)
            {
                switch (e.Direction)
                {
                    case Direction.Forward:
                        e.Page = wizSMSProgress;
                        LoadListFromCacheSMS();
                        break;
                    case Direction.Backward:
                        e.Page = wizSMSRecipientFrom;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            if (e.PrevPage == wizSMSProgress)
            {
                switch (e.Direction)
                {
                    case Direction.Forward:

                        e.Page = wizSMSFinish;
                        break;

                    case Direction.Backward:
                        // Going back returns to whichever source page the chooser still names.
                        if (radSMSRecipientsChooser.SelectedIndex == 0)
                        {
                            e.Page = wizSMSRecipientsFerox;
                        }
                        if (radSMSRecipientsChooser.SelectedIndex == 1)
                        {
                            e.Page = wizSMSExcelRecipients;
                        }
                        if (radSMSRecipientsChooser.SelectedIndex == 2)
                        {
                            e.Page = wizSavedListsSMS;
                        }

                        // m_bcancel is reset so that a later run from the progress page starts
                        // uncancelled.
                        m_bcancel = false;

                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }


        private void btnFilter_Click(object sender, EventArgs e)
        {
            LoadMelvinixEmails();
        }

        /// <summary>
        /// Puts the shared filter controls into the mail panel, taking them back from the SMS panel
        /// if LoadDGTBSMS had moved them there.
        /// </summary>
        private void LoadDGTB()
        {
            DGTB.Dock = DockStyle.Right;
            DTP.Dock = DockStyle.Left;
            pnlMailDGTB.Controls.Add(DGTB);
            pnlMailDGTB.Controls.Add(DTP);
        }

        private void LoadDGTBSMS()
        {
            DGTB.Dock = DockStyle.Right;
            DTP.Dock = DockStyle.Left;
            pnlSMSDGTB.Controls.Add(DGTB);
            pnlSMSDGTB.Controls.Add(DTP);
        }

        /// <summary>
        /// Rebuilds the mail cache and the grid's data source from one query. The branches are
        /// checked in order: temporary list, association list, ignore invoices, chooser index 0,
        /// then chooser index 3. The first match wins. Any other state leaves CMList empty from the
        /// Clear above, so the grid shows nothing.
        /// </summary>
        private void LoadMelvinixEmails()
        {
            _customersCache.Clear();
            CMList.Clear();
            // Marks the mail cache as filled by the database page, so the wizard keeps it when
            // moving forward to that page.
            _customersCachePage = wizMailRecipientsFerox;

            string divfilter = DGTB.Div;
            string grpfilter = DGTB.Grp;
            string tpefilter = DGTB.Tpe;
            string brnfilter = DGTB.Brn;
            string descfilter = txtMailDescFilter.Text.Trim();
            DateTime datefrom = DTP.DateFrom;
            DateTime dateto = DTP.DateTo;

            if (IsFromTempCustList)
            {
                // Load  Tempo Temp Cust But Ignore Filter
                CMList = Mailing.FilterCustTempCust(ListGroupName);

            } else if (IsFromAssociationList)
            {
                // Load Association Cust But Ignore Filter
                    CMList = Mailing.FilterCustAssociationCust(ListGroupName);

            } else if (chkIgnoreInvoices.Checked == true)
            {
                // Load All Customers And Ignore All Filters
                CMList = Mailing.FilterCustNoInvoices();

            } else if (radMailRecipientsChooser.SelectedIndex == 0) 
            {

                // Load Customers By Filters That the User choose from
                CMList = Mailing.FilterCust(datefrom, dateto, chkByDateMail.Checked, divfilter, grpfilter, tpefilter,
                    brnfilter, descfilter);

            } else if (radMailRecipientsChooser.SelectedIndex == 3)
            {
                // Filters For The Dashboard Reports
                if (chkAllBranches.Checked == true)
                {
                    CMList = Mailing.FilterCustDashBoard();
                }
                else
                {
                    string branch_name  = leBranches.Text;

                    CMList = Mailing.FilterCustDashBoardByBranch(branch_name);
                }
            }

            // The cache is built from CMList in the same order the grid will show it, which the
            // unbound Selected column depends on. Each entry's Name is CustomerName, a space, then
            // CustomertFirstName.
            foreach (var cust in CMList)
            {
                _customersCache.Add(new CustomerCacheElement()
                {
                    EmailAddress = cust.EmailAddress,
                    Name = cust.CustomerName + " " + cust.CustomertFirstName,
                    CustNumber = cust.CustomerNumber,
                    Index = cust.Index
                });
            }
            // The data source is bound only after the cache is complete, so the grid never asks
            // for a cache row that does not yet exist.
            bsCustomers.DataSource = CMList;
            gridCustomers.BestFitColumns();

        }

        private void gridCustomers_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // ListSourceRowIndex is used as a position in _customersCache, so the cache must hold
            // the same rows in the same order as the grid's data source. LoadMelvinixEmails keeps
            // that true by clearing and refilling both from CMList in one pass.
            if (e.Column.FieldName == "Selected" && e.IsGetData) e.Value = _customersCache[e.ListSourceRowIndex].Selected;
            if (e.Column.FieldName == "Selected" && e.IsSetData) _customersCache[e.ListSourceRowIndex].Selected = (bool)e.Value;
        }

        /// <summary>
        /// Checking the box selects only the rows the grid currently shows, since RowCount counts
        /// rows left after filtering. Unchecking clears every cache entry, including rows that are
        /// filtered out.
        /// </summary>
        private void chkSelection_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSelection.Checked == true)
            {
                gridCustomers.BeginUpdate();
                for (int row = 0; row < gridCustomers.RowCount; row++)
                {
                    // SelectedIndex is the value the FindCust predicate compares against, so it
                    // must be set before each FindIndex call.
                    SelectedIndex  = (int)gridCustomers.GetRowCellValue(row, "Index");

                    // Every visible row's Index must be present in the cache; here a miss gives
                    // -1, and the indexer below throws.
                    int index = _customersCache.FindIndex(FindCust);

                    _customersCache[index].Selected = chkSelection.Checked;
                }
                gridCustomers.EndUpdate();
            }
            else {
                ClearAllSelected();
            }
        }

        /// <summary>
        /// Unchecking chkSelection first runs its CheckedChanged handler only if it was checked,
        /// and that handler clears all selections. The loop then writes each visible row's Selected
        /// value back into the cache entry with the same Index.
        /// </summary>
        private void gridCustomers_ColumnFilterChanged(object sender, EventArgs e)
        {
            chkSelection.Checked = false;

            gridCustomers.BeginUpdate();
            
            for (int row = 0; row < gridCustomers.RowCount; row++)
            {
                SelectedIndex = (int)gridCustomers.GetRowCellValue(row, "Index");
                // Convert.ToBoolean turns a null cell value into false.
                bool check = Convert.ToBoolean(gridCustomers.GetRowCellValue(row, "Selected"));

                int index = _customersCache.FindIndex(FindCust);
                // Rows whose Index has no cache entry are skipped rather than failing.
                if (index >= 0)
                {
                    _customersCache[index].Selected = check;
                }
            }
            gridCustomers.EndUpdate();
        }

        private void ClearAllSelected()
        {
            gridCustomers.BeginUpdate();
                foreach (var cust in _customersCache)
                {
                    cust.Selected = false;
                }
            gridCustomers.EndUpdate();
        }

        /// <summary>
        /// Predicate for List.FindIndex. It reads the form field SelectedIndex instead of taking a
        /// parameter, so a match always refers to the last value stored there.
        /// </summary>
        private bool FindCust(CustomerCacheElement Cust)
        {
            if (Cust.Index == SelectedIndex)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds a new filter row to pnlFilters. BringToFront moves it to index 0 of the Controls
        /// collection. Top-docked controls are laid out from the last index to the first, so the
        /// new row appears below the existing ones.
        /// </summary>
        private void hyperLinkEdit1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            cntFilterObject cnt = new cntFilterObject(pnlFilters)
            {
                Dock = DockStyle.Top
            };
            pnlFilters.Controls.Add(cnt);
            cnt.BringToFront();
            // The handler is attached after the control is added. Any later edit in the row
            // rebuilds the combined expression through cnt_OnUpdated.
            cnt.OnUpdated += cnt_OnUpdated;

            UpdateExpression();


        }

        void cnt_OnUpdated()
        {
            UpdateExpression();
        }

        /// <summary>
        /// Builds the grid filter from every filter row in on-screen order. pnlFilters must contain
        /// only cntFilterObject controls, because the foreach casts each child and any other type
        /// would throw.
        /// </summary>
        private void UpdateExpression()
        {
            _curExpression = string.Empty;

            var conts = new List<cntFilterObject>();
            foreach (cntFilterObject cnt in pnlFilters.Controls)
            {
                conts.Add(cnt);
            }

            // Controls holds the newest row first, so reversing gives oldest to newest, which is
            // top to bottom on screen. For example, rows added as A then B are stored as B, A and
            // joined as A then B.
            conts.Reverse();

            foreach (var cnt in conts)
            {
                // The expressions are joined with nothing between them, so any connective between
                // conditions has to come from each control's own Expression text.
                _curExpression += cnt.Expression;
            }
            memFinalExpression.Text = _curExpression;
            gridCustomers.ActiveFilterString = _curExpression; 
        }

        #region "Load Excel Spreadsheet Documents And Sheets"

        private void LoadExcelEmails()
        {
            lstExcelTo.Items.Clear();
            _customersCache.Clear();
            _customersCachePage = wizMailExcelRecipients;
            // Row 0 of the used range is the header row and is skipped. The combo's SelectedIndex
            // is a column offset within the used range, because the combo items were built in that
            // order. Nothing is listed until a name column is chosen.
            if (cmbSelectExcelNameField.SelectedIndex < 0) return;
            // For example, a used range of 4 rows reads rows 1 to 3. Rows whose address cell is
            // empty are skipped in both the cache and lstExcelTo, so the two keep the same count
            // and order for lstExcelTo_ItemChecked.
            for (int i = 0; i < CurRange.RowCount; i++)
            {
                if (i > 0)
                {
                    CellValue CurValue = (CurRange[i, cmbSelectExcelEmailField.SelectedIndex]).Value;
                    CellValue ExcelName = (CurRange[i, cmbSelectExcelNameField.SelectedIndex]).Value;
                   
                    if (!string.IsNullOrEmpty(CurValue.TextValue))
                    {
                        _customersCache.Add(new CustomerCacheElement()
                        {
                            EmailAddress = CurValue.TextValue,
                            Name = ExcelName.TextValue
                        });

                        ListViewItem li = lstExcelTo.Items.Add(ExcelName.TextValue);
                        li.SubItems.Add(CurValue.TextValue);
                    }
                }
            }
        }

        /// <summary>
        /// SMS counterpart of LoadExcelEmails. It reads the cell-number column instead of the
        /// address column, fills _SMScustomersCache and lstExcelToSMS, and marks the Excel SMS page
        /// as the one that filled the cache.
        /// </summary>
        private void LoadExcelSMS()
        {
            lstExcelToSMS.Items.Clear();
            _SMScustomersCache.Clear();
            _SMScustomersCachePage = wizSMSExcelRecipients;

            // Nothing is listed until a name column is chosen. Row 0 is skipped below as the
            // header row.
            if (cmbSelectExcelNameFieldSMS.SelectedIndex < 0) return;
            for (int i = 0; i < CurRangeSMS.RowCount; i++)
            {
                if (i > 0)
                {
                    CellValue CurValue = CurRangeSMS[i, cmbSelectExcelCellField.SelectedIndex].Value;
                    CellValue ExcelName = CurRangeSMS[i, cmbSelectExcelNameFieldSMS.SelectedIndex].Value;

                    if (!string.IsNullOrEmpty(CurValue.TextValue))
                    {
                        _SMScustomersCache.Add(new SMSCustomerCacheElement()
                        {
                            CellNumber = CurValue.TextValue,
                            Name = ExcelName.TextValue
                        });

                        ListViewItem li = lstExcelToSMS.Items.Add(ExcelName.TextValue);
                        li.SubItems.Add(CurValue.TextValue);
                    }
                }

            }
        }

        /// <summary>
        /// Read fresh on every access from the control's active worksheet. Changing ActiveSheet
        /// therefore changes which cells every later CurRange call sees.
        /// </summary>
        private Range CurRange
        {
            get
            {

                return _spreadsheetControl.ActiveWorksheet.GetUsedRange();
            }
        }

        private Range CurRangeSMS
        {
            get
            {
                return _spreadsheetControlSMS.ActiveWorksheet.GetUsedRange();
            }
        }

        private Worksheet ActiveSheet
        {
            get { return _spreadsheetControl.Document.Worksheets.ActiveWorksheet; }
            set { _spreadsheetControl.Document.Worksheets.ActiveWorksheet = value; }
        }

        private Worksheet ActiveSheetSMS
        {
            get { return _spreadsheetControlSMS.Document.Worksheets.ActiveWorksheet; }
            set { _spreadsheetControlSMS.Document.Worksheets.ActiveWorksheet = value; }
        }


        /// <summary>
        /// The dialog's result is not checked. A cancelled dialog leaves FileName empty and reaches
        /// the message branch, and the control keeps whatever document it already had.
        /// </summary>
        private void LoadExcelDocument()
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.ShowDialog();

                if (!string.IsNullOrEmpty(openFileDialog.FileName))
                {

                    _spreadsheetControl.LoadDocument(openFileDialog.FileName);
                }
                else
                {
                    MessageBox.Show("Error Loading Document");
                }
            }
        }

        private void LoadExcelDocumentSMS()
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.ShowDialog();

                if (!string.IsNullOrEmpty(openFileDialog.FileName))
                {

                    _spreadsheetControlSMS.LoadDocument(openFileDialog.FileName);
                }
                else
                {
                    MessageBox.Show("Error Loading Document");
                }
            }
        }

        /// <summary>
        /// Binds the sheet list to the workbook's worksheets and makes the first one active. The
        /// workbook must have at least one sheet for index 0 to exist. The list's
        /// SelectedIndexChanged handler rebuilds the column combos for the selected sheet.
        /// </summary>
        private void PopulateSheetListBox()
        {
            BindingSource binding = new BindingSource();
            binding.DataSource = _spreadsheetControl.Document.Worksheets;
            lstSheets.DataSource = binding;
            ActiveSheet = _spreadsheetControl.Document.Worksheets[0];
            lstSheets.Refresh();
            lstSheets.SelectedIndex = 0;
        }

        private void PopulateSheetListBoxSMS()
        {
            BindingSource binding = new BindingSource();
            binding.DataSource = _spreadsheetControlSMS.Document.Worksheets;
            lstSheetsSMS.DataSource = binding;
            ActiveSheetSMS = _spreadsheetControlSMS.Document.Worksheets[0];
            lstSheetsSMS.Refresh();
            lstSheetsSMS.SelectedIndex = 0;
        }
        /// <summary>
        /// Opening the file comes first, so the sheet list is bound to the newly loaded workbook's
        /// worksheets.
        /// </summary>
        private void btnOpenExcelFile_Click(object sender, EventArgs e)
        {
            LoadExcelDocument();
            PopulateSheetListBox();
        }

        private void btnOpenExcelFileSMS_Click(object sender, EventArgs e)
        {
            LoadExcelDocumentSMS();
            PopulateSheetListBoxSMS();
        }

        #endregion

        private void cmbSelectExcelField_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The recipient list is rebuilt only when the address column changes, and LoadExcelEmails
        /// returns early with no name column. So the name column must be picked before the address
        /// column for the list to fill.
        /// </summary>
        private void cmbSelectExcelEmailField_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstExcelTo.Items.Clear();
            LoadExcelEmails();
        }

        /// <summary>
        /// As with the mail combos, the name column must be chosen before this one for LoadExcelSMS
        /// to list anything.
        /// </summary>
        private void cmbSelectExcelCellField_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstExcelToSMS.Items.Clear();
            LoadExcelSMS();
        }

        /// <summary>
        /// Converts a zero-based column index to spreadsheet letters: 0 gives A, 25 gives Z and 26
        /// gives AA. For 27, 27 % 26 = 1 gives B, then (27 - 2) / 26 ≈ 0.96, and the char cast
        /// truncates 65.96 to 65, giving A, so the result is AB. The next step is negative and ends
        /// the loop. A negative input returns an empty string.
        /// </summary>
        private static string ExcelColumnFromNumber(int column)
        {
            string columnString = "";
            decimal columnNumber = column;
            while (columnNumber >= 0)
            {
                decimal currentLetterNumber = columnNumber % 26;
                // The fractional part left by decimal division is dropped by the explicit char
                // conversion, which truncates toward zero.
                char currentLetter = (char)(currentLetterNumber + 65);
                columnString = currentLetter + columnString;
                columnNumber = (columnNumber - (currentLetterNumber + 1)) / 26;
            }
            return columnString;
        }



        /// <summary>
        /// Makes the chosen sheet active and refills both column combos with one item per column of
        /// its used range. The item order matches the column offsets that LoadExcelEmails reads
        /// with SelectedIndex.
        /// </summary>
        private void lstSheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstSheets.SelectedItem != null)
            {
                ActiveSheet = lstSheets.SelectedItem as Worksheet;
            }

            cmbSelectExcelEmailField.Properties.Items.Clear();
            cmbSelectExcelNameField.Properties.Items.Clear();

            for (int i = 0; i < CurRange.ColumnCount; i++)
            {
                // CurRange[i] with one index walks the range's cells row by row. For i below
                // ColumnCount it reads the header row. The label joins the sheet column letter
                // with the header value, for example B [Email] for a used range that starts at
                // column B.
                cmbSelectExcelEmailField.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex),
                        CurRange[i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex), CurRange[i].Value)));

                cmbSelectExcelNameField.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex),
                        CurRange[i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRange[i].ColumnIndex), CurRange[i].Value)));
            }
        }

        /// <summary>
        /// SMS counterpart of lstSheets_SelectedIndexChanged. It fills the cell-number and name
        /// combos from the header row of the active SMS sheet.
        /// </summary>
        private void lstSheetsSMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstSheetsSMS.SelectedItem != null)
            {
                ActiveSheetSMS = lstSheetsSMS.SelectedItem as Worksheet;
            }

            cmbSelectExcelCellField.Properties.Items.Clear();
            cmbSelectExcelNameFieldSMS.Properties.Items.Clear();

            for (int i = 0; i < CurRangeSMS.ColumnCount; i++)
            {
                cmbSelectExcelCellField.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRangeSMS[i].ColumnIndex),
                        CurRangeSMS[i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRangeSMS[i].ColumnIndex), CurRangeSMS[i].Value)));

                cmbSelectExcelNameFieldSMS.Properties.Items.Add(new RadioGroupItem(string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRangeSMS[i].ColumnIndex),
                        CurRangeSMS[i].Value), string.Format("{0} [{1}]", ExcelColumnFromNumber(CurRangeSMS[i].ColumnIndex), CurRangeSMS[i].Value)));
            }
        }

        private void lstSheets_DataSourceChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks every list item and also marks every cache entry. The cache loop sets Selected
        /// even for entries that ItemChecked does not reach.
        /// </summary>
        private void btnSelectAllExcel_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem cust in lstExcelTo.Items)
            {
                cust.Checked = true;
            }
            lstExcelTo.Refresh();
            foreach (var cust in _customersCache)
            {
                cust.Selected = true;
            }
        }

        private void btnClearExcel_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem cust in lstExcelTo.Items)
            {
                cust.Checked = false;
            }
            lstExcelTo.Refresh();
            foreach (var cust in _customersCache)
            {
                cust.Selected = false;
            }
        }

        private void btnSelectAllExcelSMS_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem cust in lstExcelToSMS.Items)
            {
                cust.Checked = true;
            }
            lstExcelToSMS.Refresh();
            foreach (var cust in _SMScustomersCache)
            {
                cust.Selected = true;
            }
        }

        private void btnClearExcelSMS_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem cust in lstExcelToSMS.Items)
            {
                cust.Checked = false;
            }
            lstExcelToSMS.Refresh();
            foreach (var cust in _SMScustomersCache)
            {
                cust.Selected = false;
            }
        }

        /// <summary>
        /// The list position is used as a cache position. This holds because LoadExcelEmails adds
        /// to lstExcelTo and _customersCache in the same pass with the same skips.
        /// </summary>
        private void lstExcelTo_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            int index = e.Item.Index;
            _customersCache[index].Selected = e.Item.Checked;

        }

        private void lstExcelToSMS_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            int index = e.Item.Index;
            _SMScustomersCache[index].Selected = e.Item.Checked;
        }

        /// <summary>
        /// Saves the checked rows of the Excel mail list under a name the user enters. The list
        /// file is created first if it does not exist.
        /// </summary>
        private void btnExcelSaveToList_Click(object sender, EventArgs e)
        {
            if (!System.IO.File.Exists(MailListFile))
            {
                CreateMailListXMLFile();
            }

            using (frmListName frmList = new frmListName())
            {
                if (frmList.ShowDialog(this) == DialogResult.OK)
                {
                    string ListName = frmList.txtListName.Text;
                    if (ListName.Length == 0)
                        ListName = "";

                    List<MailList> Mail = new List<MailList>();

                    // Values are read from the list items, not the cache. SubItems[1] holds the
                    // address and Text holds the name, both only trimmed. Every saved entry gets
                    // PostalCode 0000 and Selected true.
                    foreach (ListViewItem item in lstExcelTo.CheckedItems)
                {
                        MailList m = new MailList();

                        // Remove Spaces Emails
                        m.EMailAddress = (item.SubItems[1].Text).Trim();

                        // Removed Spaces Before And After String
                        m.Name = (item.Text).Trim();
                        m.PostalCode = "0000";
                        m.Selected = true;
                        Mail.Add(m);
                    }

                    // Save To List
                    AddNewList(ListName, Mail);
                }
                frmList.Dispose();
            }
            XtraMessageBox.Show("List saved", "save List", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// SMS counterpart of btnExcelSaveToList_Click. It saves checked rows of lstExcelToSMS,
        /// with SubItems[1] taken as the cell number, through AddNewSMSList.
        /// </summary>
        private void btnExcelSaveToListSMS_Click(object sender, EventArgs e)
        {
            if (!System.IO.File.Exists(SMSListFile))
            {
                CreateSMSListXMLFile();
            }

            using (frmListName frmList = new frmListName())
            {
                if (frmList.ShowDialog(this) == DialogResult.OK)
                {
                    string ListName = frmList.txtListName.Text;
                    if (ListName.Length == 0)
                        ListName = "";

                    List<CellList> Celllist = new List<CellList>();

                    foreach(ListViewItem item in lstExcelToSMS.CheckedItems)
                    {
                        CellList m = new CellList();

                        // Remove Spaces
                        m.CellNumber = (item.SubItems[1].Text).Trim();

                        m.Name = (item.Text).Trim();
                        m.PostalCode = "0000";
                        m.Selected = true;
                        Celllist.Add(m);
                    }

                    // Save To List
                    AddNewSMSList(ListName, Celllist);
                }
                frmList.Dispose();
            }
            XtraMessageBox.Show("List saved", "save List", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }



        /// <summary>
        /// Saves the selected cache entries from the database grid as a named mail list. Unlike the
        /// Excel save, addresses are checked and names are normalised.
        /// </summary>
        private void btnMelvinixSaveToList_Click(object sender, EventArgs e)
        {
            if (!System.IO.File.Exists(MailListFile))
            {
                CreateMailListXMLFile();
            }

            using (frmListName frmList = new frmListName())
            {
                if (frmList.ShowDialog(this) == DialogResult.OK)
                {
                    string ListName = frmList.txtListName.Text;
                    if (ListName.Length == 0)
                        ListName = "";

                    List<MailList> Mail = new List<MailList>();

                    var CacheCust = _customersCache.Where(x => x.Selected == true).ToList();

                    foreach (CustomerCacheElement Cust in CacheCust)
                    {
                        // Entries whose address fails ValidEmailExpression, compared without
                        // regard to case, are dropped from the saved list without notice.
                        if (Regex.IsMatch(Cust.EmailAddress, ValidEmailExpression, RegexOptions.IgnoreCase))
                        {
                            MailList m = new MailList();

                            m.EMailAddress = Cust.EmailAddress;

                            // Remove Unnessessary Spaces In A String And Ussually Double Spaces
                            // or more Spaces Are Replaced With Exactly One Space
                            string SingleSpacedName = Regex.Replace(Cust.Name, @"\s+", " ");
                            m.Name = SingleSpacedName.ToUpper(); // Make Upper

                            m.PostalCode = "0000";
                            m.Selected = true;
                            Mail.Add(m);
                        }
                    }

                    // Save To List
                    AddNewList(ListName, Mail);
                }
                frmList.Dispose();
            }
            XtraMessageBox.Show("List saved", "save List", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        /// <summary>
        /// Saves selected _SMScustomersCache entries as a named SMS list. Every selected entry is
        /// kept, because there is no format check on the number.
        /// </summary>
        private void btnMelvinixSaveToListSMS_Click(object sender, EventArgs e)
        {
            if (!System.IO.File.Exists(SMSListFile))
            {
                CreateSMSListXMLFile();
            }

            using (frmListName frmList = new frmListName())
            {
                if (frmList.ShowDialog(this) == DialogResult.OK)
                {
                    string ListName = frmList.txtListName.Text;
                    if (ListName.Length == 0)
                        ListName = "";

                    List<CellList> Cell = new List<CellList>();

                    var CacheCust = _SMScustomersCache.Where(x => x.Selected == true).ToList();

                    foreach (SMSCustomerCacheElement Cust in CacheCust)
                    {
                        CellList m = new CellList();

                        // Remove Spaces
                        string CellPhNo = Regex.Replace(Cust.CellNumber, @"\s+", "");
                        // All whitespace is removed from the number, for example 12 34 56 becomes
                        // 123456. The name below is only collapsed to single spaces.
                        m.CellNumber = CellPhNo;

                        // Remove Unnessessary Spaces In A String And Ussually Double Spaces
                        // or more Spaces Are Replaced With Exactly One Space
                        string SingleSpacedName = Regex.Replace(Cust.Name, @"\s+", " ");
                        m.Name = SingleSpacedName.ToUpper(); // Make Upper


                        m.PostalCode = "0000";
                        m.Selected = true;
                        Cell.Add(m);
                    }

                    // Save To List
                    AddNewSMSList(ListName, Cell);
                }
                frmList.Dispose();
            }
            XtraMessageBox.Show("List saved", "save List", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }




        /// <summary>
        /// Loads the selected saved mail list into both lstSavedListTo and the cache, and marks the
        /// saved-lists page as the cache's source. With no list selected, both are left empty and
        /// listloaded is unchanged.
        /// </summary>
        private void lstLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstSavedListTo.Items.Clear();
            _customersCache.Clear();
            _customersCachePage = wizSavedLists;

            if (lstLists.SelectedItem != null)
            {
                string SelList = lstLists.SelectedItem.ToString();

                List<MailList> Mail = GetMailingList(SelList);
                // listloaded is false while items are being added and is set true only after the
                // loop finishes.
                listloaded = false;
                foreach (MailList m in Mail)
                {
                    var li = lstSavedListTo.Items.Add(m.Name);
                    li.SubItems.Add(m.EMailAddress);
                    // Each check box shows the Selected value stored with the list, but every
                    // cache entry below is added with Selected true whatever that stored value is.
                    li.Checked = m.Selected;

                    _customersCache.Add(new CustomerCacheElement()
                    {
                        EmailAddress = m.EMailAddress,
                        Name = m.Name,
                        Selected = true
                    });

                }

                listloaded = true;
            }
        }
    }
}

/*
 * Persists named mail and SMS recipient lists as XML and drives the saved-list pages of the form.
 * Each add reads the whole file through XmlSerializer, appends one SavedList entry and rewrites
 * the file, while lookups read it and match on ListName. Selecting a saved SMS list fills
 * lstSavedListToSMS and _SMScustomersCache together, row for row. The select-all, clear-all and
 * item-checked handlers keep the check boxes and the cache's Selected flags equal, so a row's
 * ListView index must stay its cache index. While rows are being added, listloaded is false so
 * that check events raised during the fill are ignored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BulkMailer
{
    /// <summary>Saved mail and SMS lists, kept in MailList.xml and SMSList.xml in the current directory.</summary>
    public partial class frmMainBM : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private const string MailListFile = "MailList.xml";
        private const string SMSListFile = "SMSList.xml";

        /// <summary>
        /// Overwrites any existing file with an empty list, so every saved list in it is lost.
        /// </summary>
        public static void CreateMailListXMLFile() => WriteLists(MailListFile, new List<MailLists>());

        public static void CreateSMSListXMLFile() => WriteLists(SMSListFile, new List<CellLists>());

        /// <summary>
        /// Names are not checked for duplicates: a second list with the same name is appended, and
        /// GetMailingList then returns only the first one.
        /// </summary>
        public static void AddNewList(string listName, List<MailList> entries) => AddList<MailLists, MailList>(MailListFile, listName, entries);

        public static void AddNewSMSList(string listName, List<CellList> entries) => AddList<CellLists, CellList>(SMSListFile, listName, entries);

        public static List<MailLists> GetMailLists() => ReadLists<MailLists>(MailListFile);

        public static List<CellLists> GetSMSLists() => ReadLists<CellLists>(SMSListFile);

        public static List<MailList> GetMailingList(string listName) => GetList<MailLists, MailList>(MailListFile, listName);

        public static List<CellList> GetSMSList(string listName) => GetList<CellLists, CellList>(SMSListFile, listName);

        /// <summary>No file yet means no saved lists.</summary>
        private static List<TList> ReadLists<TList>(string file)
        {
            if (!File.Exists(file))
                return new List<TList>();
            using (var stream = File.OpenRead(file))
                return (List<TList>)new XmlSerializer(typeof(List<TList>)).Deserialize(stream);
        }

        private static void WriteLists<TList>(string file, List<TList> lists)
        {
            // File.Create truncates an existing file, so the full collection must be passed in,
            // not just the new entries.
            using (var stream = File.Create(file))
                new XmlSerializer(typeof(List<TList>)).Serialize(stream, lists);
        }

        private static void AddList<TList, T>(string file, string listName, List<T> entries) where TList : SavedList<T>, new()
        {
            List<TList> lists = ReadLists<TList>(file);
            lists.Add(new TList { ListName = listName, Entries = entries });
            WriteLists(file, lists);
        }

        /// <summary>
        /// A name that matches no list yields a new empty list rather than null, so callers can
        /// enumerate the result directly; the == match is ordinal and case-sensitive.
        /// </summary>
        private static List<T> GetList<TList, T>(string file, string listName) where TList : SavedList<T> =>
            ReadLists<TList>(file).FirstOrDefault(l => l.ListName == listName)?.Entries ?? new List<T>();

        private void lstListsSMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstSavedListToSMS.Items.Clear();
            // Rows and cache are cleared together so that entry i of _SMScustomersCache stays the
            // i-th ListView row, which lstSavedListToSMS_ItemChecked relies on.
            _SMScustomersCache.Clear();
            _SMScustomersCachePage = wizSavedListsSMS;

            if (lstListsSMS.SelectedItem != null)
            {
                listloaded = false;
                foreach (CellList c in GetSMSList(lstListsSMS.SelectedItem.ToString()))
                {
                    var li = lstSavedListToSMS.Items.Add(c.Name);
                    li.SubItems.Add(c.CellNumber);
                    // Setting Checked raises ItemChecked before this row's cache entry is added on
                    // the next line.
                    li.Checked = c.Selected;
                    _SMScustomersCache.Add(new SMSCustomerCacheElement { CellNumber = c.CellNumber, Name = c.Name, Selected = c.Selected });
                }
                listloaded = true;
            }
        }

        private void btnSelectAllLists_Click(object sender, EventArgs e)
        {
            CheckAll(lstSavedListTo, true);
            // When listloaded is true, CheckAll's changes already reach the cache through
            // ItemChecked; this loop sets every entry even when it is false.
            _customersCache.ForEach(c => c.Selected = true);
        }

        private void btnClearAllLists_Click(object sender, EventArgs e)
        {
            CheckAll(lstSavedListTo, false);
            _customersCache.ForEach(c => c.Selected = false);
        }

        private void btnSelectAllListsSMS_Click(object sender, EventArgs e)
        {
            CheckAll(lstSavedListToSMS, true);
            _SMScustomersCache.ForEach(c => c.Selected = true);
        }

        private void btnClearAllListsSMS_Click(object sender, EventArgs e)
        {
            CheckAll(lstSavedListToSMS, false);
            _SMScustomersCache.ForEach(c => c.Selected = false);
        }

        private static void CheckAll(ListView list, bool check)
        {
            foreach (ListViewItem item in list.Items)
                item.Checked = check;
            list.Refresh();
        }

        // While a list loads (listloaded false) the row's cache entry may not exist yet.
        private void lstSavedListTo_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // e.Item.Index is used directly as the cache index, so rows and cache entries must be
            // in the same order, with none removed from only one of them.
            if (listloaded)
                _customersCache[e.Item.Index].Selected = e.Item.Checked;
        }

        private void lstSavedListToSMS_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (listloaded)
                _SMScustomersCache[e.Item.Index].Selected = e.Item.Checked;
        }
    }
}

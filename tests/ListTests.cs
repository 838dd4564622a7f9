/*
 * Checks the static list storage on frmMainBM, which keeps named mail lists in MailList.xml and
 * SMS lists in SMSList.xml in the working directory. It also checks the four comparers that order
 * list entries. WriteWorkbook builds a minimal spreadsheet package as a zip archive: a workbook
 * part naming the sheets, a relationships part and one worksheet per row string.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xunit;

namespace BulkMailer.Tests
{
    public class ListTests
    {
        [Fact]
        public void SavedListsRoundTrip()
        {
            // Both files are removed first so that entries from an earlier run cannot leak in;
            // with no file, GetMailLists returns an empty set.
            File.Delete("MailList.xml");
            File.Delete("SMSList.xml");
            try
            {
                Assert.Empty(frmMainBM.GetMailLists());
                frmMainBM.CreateMailListXMLFile();
                frmMainBM.AddNewList("Staff", new List<MailList> { new MailList { Name = "ANN", EMailAddress = "ann@x.com", PostalCode = "0000", Selected = true } });
                frmMainBM.AddNewList("Club", new List<MailList> { new MailList { Name = "BOB", EMailAddress = "bob@x.com" }, new MailList { Name = "CY", EMailAddress = "cy@x.com" } });
                // Lists come back in the order they were added. GetMailingList returns each list's
                // entries with name, address, postal code and Selected intact, or an empty list
                // for an unknown name.
                Assert.Equal(new[] { "Staff", "Club" }, frmMainBM.GetMailLists().Select(l => l.ListName));
                MailList ann = frmMainBM.GetMailingList("Staff").Single();
                Assert.Equal("ANN|ann@x.com|0000|True", $"{ann.Name}|{ann.EMailAddress}|{ann.PostalCode}|{ann.Selected}");
                Assert.Equal(new[] { "bob@x.com", "cy@x.com" }, frmMainBM.GetMailingList("Club").Select(m => m.EMailAddress));
                Assert.Empty(frmMainBM.GetMailingList("None"));

                // The SMS store follows the same pattern in its own file: create it, add a named
                // list of cell numbers, then read the names and entries back.
                frmMainBM.CreateSMSListXMLFile();
                frmMainBM.AddNewSMSList("Cells", new List<CellList> { new CellList { Name = "DEE", CellNumber = "0821234567", Selected = true } });
                Assert.Equal("Cells", frmMainBM.GetSMSLists().Single().ListName);
                Assert.Equal("0821234567", frmMainBM.GetSMSList("Cells").Single().CellNumber);
            }
            finally
            {
                // The finally block deletes both files even when an assert fails, so later runs
                // start without them.
                File.Delete("MailList.xml");
                File.Delete("SMSList.xml");
            }
        }

        [Fact]
        public void SortsByNameIgnoringCaseThenByAddressOrNumber()
        {
            var mail = new List<MailList> { new MailList { Name = "bob", EMailAddress = "b@x" }, new MailList { Name = "Ann", EMailAddress = "z@x" }, new MailList { Name = "BOB", EMailAddress = "a@x" } };
            // Names compare without case, so Ann sorts first and the bob/BOB tie falls to the
            // address, putting a@x before b@x.
            mail.Sort(new MailListSort());
            Assert.Equal(new[] { "z@x", "a@x", "b@x" }, mail.Select(m => m.EMailAddress));

            var cells = new List<CellList> { new CellList { Name = "A", CellNumber = "2" }, new CellList { Name = "A", CellNumber = "1" } };
            // Equal names fall back to the cell number, so "1" precedes "2".
            cells.Sort(new CellListSort());
            Assert.Equal("1", cells[0].CellNumber);
            var mailSent = new List<MailSentList> { new MailSentList { Name = "A", EMailAddress = "b" }, new MailSentList { Name = "A", EMailAddress = "a" } };
            mailSent.Sort(new MailSentListSort());
            Assert.Equal("a", mailSent[0].EMailAddress);
            var smsSent = new List<SMSSentList> { new SMSSentList { Name = "B", CellNumber = "1" }, new SMSSentList { Name = "A", CellNumber = "2" } };
            // Here the names differ, so A comes first whatever its number.
            smsSent.Sort(new SMSSentListSort());
            Assert.Equal("2", smsSent[0].CellNumber);
        }

        /// <summary>
        /// Each string in sheetRows becomes the sheetData of sheet i, named from names[i], so at
        /// most two sheets fit. Sheet i gets relationship id r{i} and the entry
        /// xl/worksheets/s{i}.xml, which the workbook and rels parts point to.
        /// </summary>
        internal static void WriteWorkbook(string path, params string[] sheetRows)
        {
            using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                var names = new[] { "Mail", "Other" };
                string sheets = "", rels = "";
                for (int i = 0; i < sheetRows.Length; i++)
                {
                    sheets += $"<sheet name=\"{names[i]}\" sheetId=\"{i + 1}\" r:id=\"r{i}\"/>";
                    rels += $"<Relationship Id=\"r{i}\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/s{i}.xml\"/>";
                    Add(zip, $"xl/worksheets/s{i}.xml", $"<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>{sheetRows[i]}</sheetData></worksheet>");
                }
                Add(zip, "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets>" + sheets + "</sheets></workbook>");
                Add(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" + rels + "</Relationships>");
            }
        }

        /// <summary>
        /// Writes one archive entry as UTF-8 without a byte order mark; disposing the writer closes
        /// the entry stream.
        /// </summary>
        private static void Add(ZipArchive zip, string name, string xml)
        {
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                writer.Write(xml);
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using DevExpress.XtraSpreadsheet;
using Xunit;

namespace BulkMailer.Tests
{
    public class ListTests
    {
        [Fact]
        public void SavedListsRoundTripAndSameNameReplaces()
        {
            File.Delete("MailList.xml");
            File.Delete("SMSList.xml");
            try
            {
                Assert.Empty(frmMainBM.GetMailLists());
                frmMainBM.CreateMailListXMLFile();
                frmMainBM.AddNewList("Club", new List<MailList> { new MailList { Name = "OLD", EMailAddress = "old@x.com" } });
                frmMainBM.AddNewList("Staff", new List<MailList> { new MailList { Name = "ANN", EMailAddress = "ann@x.com", PostalCode = "0000", Selected = true } });
                frmMainBM.AddNewList("Club", new List<MailList> { new MailList { Name = "BOB", EMailAddress = "bob@x.com" }, new MailList { Name = "CY", EMailAddress = "cy@x.com" } });
                Assert.Equal(new[] { "Staff", "Club" }, frmMainBM.GetMailLists().Select(l => l.ListName));
                MailList ann = frmMainBM.GetMailingList("Staff").Single();
                Assert.Equal("ANN|ann@x.com|0000|True", $"{ann.Name}|{ann.EMailAddress}|{ann.PostalCode}|{ann.Selected}");
                Assert.Equal(new[] { "bob@x.com", "cy@x.com" }, frmMainBM.GetMailingList("Club").Select(m => m.EMailAddress));
                Assert.Empty(frmMainBM.GetMailingList("None"));

                frmMainBM.CreateSMSListXMLFile();
                frmMainBM.AddNewSMSList("Cells", new List<CellList> { new CellList { Name = "DEE", CellNumber = "0821234567", Selected = true } });
                Assert.Equal("Cells", frmMainBM.GetSMSLists().Single().ListName);
                Assert.Equal("0821234567", frmMainBM.GetSMSList("Cells").Single().CellNumber);
                Assert.Single(frmMainBM.GetMailLists(), l => l.ListName == "Club");
            }
            finally
            {
                File.Delete("MailList.xml");
                File.Delete("SMSList.xml");
            }
        }

        [Fact]
        public void SortsByNameIgnoringCaseThenByAddressOrNumber()
        {
            var mail = new List<MailList> { new MailList { Name = "bob", EMailAddress = "b@x" }, new MailList { Name = "Ann", EMailAddress = "z@x" }, new MailList { Name = "BOB", EMailAddress = "a@x" } };
            mail.Sort(new MailListSort());
            Assert.Equal(new[] { "z@x", "a@x", "b@x" }, mail.Select(m => m.EMailAddress));

            var cells = new List<CellList> { new CellList { Name = "A", CellNumber = "2" }, new CellList { Name = "A", CellNumber = "1" } };
            cells.Sort(new CellListSort());
            Assert.Equal("1", cells[0].CellNumber);
            var mailSent = new List<MailSentList> { new MailSentList { Name = "A", EMailAddress = "b" }, new MailSentList { Name = "A", EMailAddress = "a" } };
            mailSent.Sort(new MailSentListSort());
            Assert.Equal("a", mailSent[0].EMailAddress);
            var smsSent = new List<SMSSentList> { new SMSSentList { Name = "B", CellNumber = "1" }, new SMSSentList { Name = "A", CellNumber = "2" } };
            smsSent.Sort(new SMSSentListSort());
            Assert.Equal("2", smsSent[0].CellNumber);
        }

        [Fact]
        public void SpreadsheetReadsUsedRangeOfEachSheet()
        {
            string path = Path.Combine(Path.GetTempPath(), "bulkmailer-test.xlsx");
            WriteWorkbook(path,
                "<row r=\"2\"><c r=\"C2\" t=\"inlineStr\"><is><t>Name</t></is></c><c r=\"D2\" t=\"inlineStr\"><is><t>Cell</t></is></c></row>"
                + "<row r=\"3\"><c r=\"C3\" t=\"inlineStr\"><is><t>Ann</t></is></c><c r=\"D3\"><v>27821234567</v></c></row>"
                + "<row r=\"4\"><c r=\"D4\" t=\"inlineStr\"><is><t>0831</t></is></c></row>",
                "<row r=\"1\"><c r=\"A1\" t=\"inlineStr\"><is><t>Only</t></is></c></row>");
            using (var control = new SpreadsheetControl())
            {
                control.LoadDocument(path);
                var sheets = control.Document.Worksheets;
                Assert.Equal(new[] { "Mail", "Other" }, sheets.Select(s => s.ToString()));
                var range = control.ActiveWorksheet.GetUsedRange();
                Assert.Equal("3x2", $"{range.RowCount}x{range.ColumnCount}");
                Assert.Equal("3 [Cell]", string.Format("{0} [{1}]", range[1].ColumnIndex, range[1].Value));
                Assert.Equal("27821234567", range[1, 1].Value.TextValue);
                Assert.True(string.IsNullOrEmpty(range[2, 0].Value.TextValue));
                Assert.Equal("0831", range[2, 1].Value.TextValue);
                sheets.ActiveWorksheet = sheets[1];
                Assert.Equal("Only", control.ActiveWorksheet.GetUsedRange()[0].Value.TextValue);
            }
        }

        private static void WriteWorkbook(string path, params string[] sheetRows)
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

        private static void Add(ZipArchive zip, string name, string xml)
        {
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                writer.Write(xml);
        }
    }
}

// Stands in for DevExpress Spreadsheet: SpreadsheetControl and its workbook, read through ExcelDataReader.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using ExcelDataReader;

namespace DevExpress.Spreadsheet
{
    public class CellValue
    {
        public CellValue(string text)
        {
            TextValue = text;
        }

        public string TextValue { get; }

        public override string ToString() => TextValue;
    }

    public class Cell
    {
        public Cell(int columnIndex, string text)
        {
            ColumnIndex = columnIndex;
            Value = new CellValue(text);
        }

        public int ColumnIndex { get; }
        public CellValue Value { get; }
    }

    /// <summary>A block of cells; the one-index indexer walks it row by row.</summary>
    public class Range
    {
        private readonly Worksheet _sheet;
        private readonly int _top, _left;

        internal Range(Worksheet sheet, int top, int left, int rowCount, int columnCount)
        {
            _sheet = sheet;
            _top = top;
            _left = left;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        public int RowCount { get; }
        public int ColumnCount { get; }

        public Cell this[int index] => this[index / ColumnCount, index % ColumnCount];

        public Cell this[int row, int column] => _sheet.GetCell(_top + row, _left + column);
    }

    public class Worksheet
    {
        internal readonly List<string[]> Rows = new List<string[]>();

        internal Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; }

        internal Cell GetCell(int row, int column)
        {
            string[] cells = row < Rows.Count ? Rows[row] : new string[0];
            return new Cell(column, column < cells.Length ? cells[column] : "");
        }

        /// <summary>The smallest block holding every non-empty cell (A1 alone on an empty sheet).</summary>
        public Range GetUsedRange()
        {
            int top = -1, bottom = 0, left = int.MaxValue, right = 0;
            for (int r = 0; r < Rows.Count; r++)
            {
                for (int c = 0; c < Rows[r].Length; c++)
                {
                    if (Rows[r][c].Length == 0)
                        continue;
                    if (top < 0)
                        top = r;
                    bottom = r;
                    left = Math.Min(left, c);
                    right = Math.Max(right, c);
                }
            }
            return top < 0 ? new Range(this, 0, 0, 1, 1) : new Range(this, top, left, bottom - top + 1, right - left + 1);
        }

        public override string ToString() => Name;
    }

    public class WorksheetCollection : List<Worksheet>
    {
        private Worksheet _active;

        internal event EventHandler ActiveChanged;

        public Worksheet ActiveWorksheet
        {
            get => _active;
            set
            {
                _active = value;
                ActiveChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class Workbook
    {
        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();
    }
}

namespace DevExpress.XtraSpreadsheet
{
    /// <summary>Shows the active sheet as a read-only grid; a new control holds one empty sheet.</summary>
    public class SpreadsheetControl : DataGridView
    {
        public SpreadsheetControl()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            Document.Worksheets.Add(new Worksheet("Sheet1"));
            Document.Worksheets.ActiveWorksheet = Document.Worksheets[0];
        }

        public Workbook Document { get; private set; } = new Workbook();

        public Worksheet ActiveWorksheet => Document.Worksheets.ActiveWorksheet;

        public void LoadDocument(string path)
        {
            var book = new Workbook();
            using (var stream = File.OpenRead(path))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    var sheet = new Worksheet(reader.Name);
                    while (reader.Read())
                    {
                        var row = new string[reader.FieldCount];
                        for (int c = 0; c < row.Length; c++)
                            row[c] = Convert.ToString(reader.GetValue(c));
                        sheet.Rows.Add(row);
                    }
                    book.Worksheets.Add(sheet);
                } while (reader.NextResult());
            }
            book.Worksheets.ActiveChanged += (s, e) => ShowSheet();
            // Loading swaps in a new Workbook, so a Workbook or Worksheet fetched before the load
            // keeps the old content, whereas DevExpress keeps one Document object and loads into
            // it.
            Document = book;
            book.Worksheets.ActiveWorksheet = book.Worksheets[0];
        }

        private void ShowSheet()
        {
            Rows.Clear();
            ColumnCount = 0;
            Range range = ActiveWorksheet.GetUsedRange();
            ColumnCount = range.ColumnCount;
            for (int r = 0; r < range.RowCount; r++)
            {
                var values = new object[range.ColumnCount];
                for (int c = 0; c < values.Length; c++)
                    values[c] = range[r, c].Value.TextValue;
                Rows.Add(values);
            }
        }
    }
}

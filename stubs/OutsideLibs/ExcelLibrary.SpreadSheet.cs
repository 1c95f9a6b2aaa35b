// Stand-in for ExcelLibrary.SpreadSheet (outside code, not served by the package registry).
// Written from its caller 004_rentaLin/ExcelImport: Workbook.Load reads every sheet of an .xls/.xlsx
// file through the served ExcelDataReader package; rows and columns are counted from 0 as in the file.
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace ExcelLibrary.SpreadSheet
{
    public class Workbook
    {
        public List<Worksheet> Worksheets = new List<Worksheet>();

        public static Workbook Load(string file)
        {
            var wb = new Workbook();
            using (var stream = File.Open(file, FileMode.Open, FileAccess.Read))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    var sheet = new Worksheet();
                    for (int r = 0; reader.Read(); r++)
                        for (int c = 0; c < reader.FieldCount; c++)
                        {
                            object v = reader.GetValue(c);
                            if (v != null) sheet.Cells.GetRow(r).cells[c] = new Cell(v);
                        }
                    wb.Worksheets.Add(sheet);
                } while (reader.NextResult());
            }
            return wb;
        }
    }

    public class Worksheet
    {
        public CellCollection Cells = new CellCollection();
    }

    public class CellCollection
    {
        private readonly Dictionary<int, Row> rows = new Dictionary<int, Row>();

        /// <summary>An empty row for a row index without cells.</summary>
        public Row GetRow(int rowIndex)
        {
            if (!rows.TryGetValue(rowIndex, out Row row)) rows[rowIndex] = row = new Row();
            return row;
        }
    }

    public class Row
    {
        internal readonly SortedDictionary<int, Cell> cells = new SortedDictionary<int, Cell>();

        /// <summary>Index of the first column with a value (0 in an empty row).</summary>
        public int FirstColIndex
        {
            get { foreach (int c in cells.Keys) return c; return 0; }
        }

        public Cell GetCell(int colIndex)
        {
            return cells.TryGetValue(colIndex, out Cell cell) ? cell : new Cell(null);
        }
    }

    public class Cell
    {
        public object Value;

        public Cell(object value) { Value = value; }

        public string StringValue { get { return Value == null ? "" : Value.ToString(); } }
    }
}

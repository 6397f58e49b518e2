// Stand-in for Excel's interop (Microsoft.Office.Interop.Excel), for this project: the in-memory
// worksheet and workbook, read from and saved to an Excel 2003 XML Spreadsheet (SpreadsheetML).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    internal sealed class Cell
    {
        internal object Value;      // null, string, double or bool; a date is its serial number
        internal string Formula;    // as written, A1 style
        internal bool IsDate;       // the cell's number format is a short date
        internal bool Locked = true;
        internal string Comment, Link, Style;

        internal bool HasContent => Value != null || Formula != null || Comment != null;

        internal bool Saved => HasContent || Link != null || !Locked || IsDate || Style != null;
    }

    public class Worksheet
    {
        internal readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
        internal readonly Dictionary<int, double> heights = new Dictionary<int, double>();
        internal List<XElement> columns = new List<XElement>();
        internal Workbook workbook;
        internal string password;

        internal Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public string CodeName { get; internal set; }

        public bool ProtectContents { get; internal set; }

        /// <summary>From A1 to the last row and the last column that hold a value or a comment.</summary>
        public Range UsedRange
        {
            get
            {
                int lastRow = 1, lastColumn = 1;
                foreach (var pair in cells.Where(p => p.Value.HasContent))
                {
                    lastRow = Math.Max(lastRow, (int)(pair.Key >> 16));
                    lastColumn = Math.Max(lastColumn, (int)(pair.Key & 0xFFFF));
                }
                return new RangeClass(this, 1, 1, lastRow, lastColumn);
            }
        }

        public Range Cells => new RangeClass(this, 1, 1, RangeClass.MaxRow, RangeClass.MaxCol);

        public RangeIndexer Range => new RangeIndexer(this, 1, 1);

        public Range get_Range(object Cell1, object Cell2 = null) => Range[Cell1, Cell2];

        public void Protect(object Password = null, object DrawingObjects = null, object Contents = null, object Scenarios = null,
            object UserInterfaceOnly = null, object AllowFormattingCells = null, object AllowFormattingColumns = null,
            object AllowFormattingRows = null, object AllowInsertingColumns = null, object AllowInsertingRows = null,
            object AllowInsertingHyperlinks = null, object AllowDeletingColumns = null, object AllowDeletingRows = null,
            object AllowSorting = null, object AllowFiltering = null, object AllowUsingPivotTables = null)
        {
            ProtectContents = true;
            password = Password as string;
        }

        public void Unprotect(object Password = null)
        {
            if (ProtectContents && password != null && !password.Equals(Password))
                throw Error("La contraseña proporcionada no es correcta.");
            ProtectContents = false;
            password = null;
        }

        public void Activate() => workbook?.OnActivated(this);

        internal static long Key(int r, int c) => (long)r << 16 | (uint)c;

        internal Cell Find(int r, int c) => cells.TryGetValue(Key(r, c), out var cell) ? cell : null;

        internal Cell Get(int r, int c) => Find(r, c) ?? (cells[Key(r, c)] = new Cell());

        internal static COMException Error(string message) => new COMException(message, unchecked((int)0x800A03EC));

        /// <summary>Excel refuses to change a locked cell of a protected sheet.</summary>
        internal void CheckWritable(RangeClass range)
        {
            if (ProtectContents && range.Positions().Any(p => Find(p.r, p.c)?.Locked ?? true))
                throw Error("La celda o el gráfico que intenta cambiar está en una hoja protegida.");
        }

        /// <summary>
        /// Writes as Excel does: numbers of any type become doubles, a DateTime its serial number with a
        /// short-date format, a text that reads as a number that number ("016" gives 16), a text starting
        /// with "=" a formula, with "'" the text after it; null or "" empties the cell.
        /// </summary>
        internal void SetValue(int r, int c, object value)
        {
            var cell = Get(r, c);
            cell.Formula = null;
            switch (value)
            {
                case null:
                case string s when s.Length == 0:
                    cell.Value = null;
                    break;
                case string s when s.Length > 1 && s[0] == '=':
                    cell.Formula = s;
                    cell.Value = null;
                    break;
                case string s when s[0] == '\'':
                    cell.Value = s.Substring(1);
                    break;
                case string s:
                    cell.Value = Regex.IsMatch(s, @"^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$") ? (object)double.Parse(s, CultureInfo.InvariantCulture) : s;
                    break;
                case DateTime date:
                    cell.Value = date.ToOADate();
                    cell.IsDate = true;
                    break;
                case bool b:
                    cell.Value = b;
                    break;
                default:
                    cell.Value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    break;
            }
        }

        /// <summary>Value2 (asValue false) or Value, which gives a DateTime for a cell formatted as a date.</summary>
        internal object ValueOf(int r, int c, bool asValue)
        {
            var cell = Find(r, c);
            object value = cell?.Formula != null ? Evaluate(cell.Formula) : cell?.Value;
            return asValue && cell?.IsDate == true && value is double d ? (object)DateTime.FromOADate(d) : value;
        }

        internal string TextOf(int r, int c)
        {
            object value = ValueOf(r, c, false);
            switch (value)
            {
                case null: return "";
                case double d: return Find(r, c).IsDate ? DateTime.FromOADate(d).ToShortDateString() : d.ToString("0.##########");
                case bool b: return b ? "VERDADERO" : "FALSO";
                default: return value.ToString();
            }
        }

        /// <summary>
        /// Formulas made of cells and numbers joined by + and - (what the customization writes, such as
        /// "=O7 - P7") are worked out; any other formula is left as its text.
        /// </summary>
        private object Evaluate(string formula)
        {
            string expression = formula.Substring(1).Replace(" ", "").Replace("$", "");
            var terms = Regex.Matches(expression, @"(^|[-+])([A-Z]{1,3}\d+|\d+(?:\.\d+)?)").Cast<Match>().ToList();
            if (string.Concat(terms.Select(t => t.Value)) != expression) return formula;
            double total = 0;
            foreach (var term in terms)
            {
                string operand = term.Groups[2].Value;
                var cell = Regex.Match(operand, @"^([A-Z]+)(\d+)$");
                object value = cell.Success ? ValueOf(int.Parse(cell.Groups[2].Value), RangeClass.ColumnNumber(cell.Groups[1].Value), false) ?? 0d
                    : double.Parse(operand, CultureInfo.InvariantCulture);
                if (!(value is double d)) return "#¡VALOR!";
                total += term.Groups[1].Value == "-" ? -d : d;
            }
            return total;
        }

        /// <summary>count &gt; 0 inserts count rows (or columns) before position; count &lt; 0 deletes -count
        /// of them from position on. The cells after move with their values, comments, links and formats.</summary>
        internal void Shift(bool rows, int position, int count)
        {
            var old = cells.ToList();
            cells.Clear();
            foreach (var pair in old)
            {
                int r = (int)(pair.Key >> 16), c = (int)(pair.Key & 0xFFFF), p = rows ? r : c;
                if (count < 0 && p >= position && p < position - count) continue;
                if (p >= position) p += count;
                cells[rows ? Key(p, c) : Key(r, p)] = pair.Value;
            }
            if (!rows) return;
            var oldHeights = heights.ToList();
            heights.Clear();
            foreach (var pair in oldHeights)
                if (count > 0 || pair.Key < position || pair.Key >= position - count)
                    heights[pair.Key >= position ? pair.Key + count : pair.Key] = pair.Value;
        }

        internal void Insert(bool rows, int position, int count, bool formatFromAfter)
        {
            Shift(rows, position, count);
            int from = formatFromAfter ? position + count : position - 1;
            foreach (var pair in cells.ToList())
            {
                int r = (int)(pair.Key >> 16), c = (int)(pair.Key & 0xFFFF);
                if ((rows ? r : c) != from || (pair.Value.Locked && !pair.Value.IsDate)) continue;
                for (int k = position; k < position + count; k++)
                {
                    var cell = rows ? Get(k, c) : Get(r, k);
                    cell.Locked = pair.Value.Locked;
                    cell.IsDate = pair.Value.IsDate;
                }
            }
        }
    }

    public sealed class Sheets
    {
        internal readonly List<Worksheet> list = new List<Worksheet>();

        /// <summary>By name (any case) or by 1-based position.</summary>
        public dynamic this[object Index] => Index is string name
            ? list.FirstOrDefault(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw new COMException("Índice no válido.", unchecked((int)0x8002000B))
            : list[Convert.ToInt32(Index) - 1];

        public int Count => list.Count;
    }

    /// <summary>
    /// The open workbook. Opening a workbook again in the same process reuses the Worksheet objects of
    /// the same name, their contents replaced: the customization keeps worksheets and ranges in static
    /// fields (for example WebServiceController.configuracion and usedRangeConfiguracion), which must stay
    /// valid when a fresh copy of the workbook is opened (as the tests do).
    /// </summary>
    internal sealed class Workbook
    {
        private static readonly Dictionary<string, Worksheet> opened = new Dictionary<string, Worksheet>(StringComparer.OrdinalIgnoreCase);

        internal readonly Sheets Worksheets = new Sheets();
        internal string FullName;
        internal XElement styles;
        internal event Action<Worksheet> Activated;

        internal void OnActivated(Worksheet ws) => Activated?.Invoke(ws);

        internal static Workbook Open(string path) => SpreadsheetML.Read(path, opened);

        /// <summary>A separate copy, sharing no worksheet with the open workbook.</summary>
        internal static Workbook Read(string path) => SpreadsheetML.Read(path, new Dictionary<string, Worksheet>());

        internal void Save() => SpreadsheetML.Write(this, FullName);
    }
}

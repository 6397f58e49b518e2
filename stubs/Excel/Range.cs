// Stand-in for Excel's interop (Microsoft.Office.Interop.Excel), for this project: ranges of an
// in-memory worksheet with only the members the customization calls, following Excel's rules.
// What Excel's interop hands back as a variant is dynamic here too.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlReferenceStyle { xlA1 = 1, xlR1C1 = -4150 }

    public enum XlInsertShiftDirection { xlShiftDown = -4121, xlShiftToRight = -4161 }

    public enum XlInsertFormatOrigin { xlFormatFromLeftOrAbove = 0, xlFormatFromRightOrBelow = 1 }

    public interface Range
    {
        dynamic Value { get; set; }
        dynamic Value2 { get; set; }
        dynamic Text { get; }
        dynamic Locked { get; set; }
        dynamic RowHeight { get; set; }
        Comment Comment { get; }
        Comment AddComment(object Text = null);
        void ClearComments();
        Hyperlinks Hyperlinks { get; }
        Range Rows { get; }
        Range Columns { get; }
        Range Cells { get; }
        Range EntireRow { get; }
        Range EntireColumn { get; }
        int Count { get; }
        dynamic this[object RowIndex] { get; }
        dynamic this[object RowIndex, object ColumnIndex] { get; }
        RangeIndexer Range { get; }
        Range get_Range(object Cell1, object Cell2 = null);
        string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null);
        dynamic Delete(object Shift = null);
        dynamic Insert(object Shift = null, object CopyOrigin = null);
    }

    /// <summary>
    /// A rectangle of a worksheet (rows and columns 1-based, inclusive). It keeps only its corners, so
    /// it stays valid while the sheet's contents change. Rows and Columns give the same rectangle seen
    /// as rows or columns: one index then picks the r-th row or c-th column; on any other range one
    /// index walks left to right, then down, and may run past the end; two are row and column.
    /// </summary>
    public sealed class RangeClass : Range
    {
        internal const int MaxRow = 1048576, MaxCol = 16384;
        internal enum Kind { Cells, Rows, Columns }

        internal readonly Worksheet ws;
        internal readonly int r1, c1, r2, c2;
        private readonly Kind kind;

        internal RangeClass(Worksheet ws, int r1, int c1, int r2, int c2, Kind kind = Kind.Cells)
        {
            this.ws = ws; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2; this.kind = kind;
        }

        private int RowCount => r2 - r1 + 1;
        private int ColumnCount => c2 - c1 + 1;

        internal IEnumerable<(int r, int c)> Positions()
        {
            for (int r = r1; r <= r2; r++)
                for (int c = c1; c <= c2; c++)
                    yield return (r, c);
        }

        public dynamic Value { get => Read(true); set => Write(value); }

        public dynamic Value2 { get => Read(false); set => Write(value); }

        private object Read(bool asValue)
        {
            if (r1 == r2 && c1 == c2) return ws.ValueOf(r1, c1, asValue);
            var array = Array.CreateInstance(typeof(object), new[] { RowCount, ColumnCount }, new[] { 1, 1 });
            foreach (var (r, c) in Positions()) array.SetValue(ws.ValueOf(r, c, asValue), r - r1 + 1, c - c1 + 1);
            return array;
        }

        private void Write(object value)
        {
            ws.CheckWritable(this);
            foreach (var (r, c) in Positions()) ws.SetValue(r, c, value);
        }

        /// <summary>As Excel shows it; for several cells their common text, or null when they differ.</summary>
        public dynamic Text
        {
            get
            {
                var texts = Positions().Select(p => ws.TextOf(p.r, p.c)).Distinct().Take(2).ToList();
                return texts.Count == 1 ? texts[0] : null;
            }
        }

        /// <summary>Cells start locked; null when the cells differ. As in Excel, it can't be changed
        /// while the sheet is protected.</summary>
        public dynamic Locked
        {
            get
            {
                var all = Positions().Select(p => ws.Find(p.r, p.c)?.Locked ?? true).Distinct().Take(2).ToList();
                return all.Count == 1 ? (object)all[0] : null;
            }
            set
            {
                if (ws.ProtectContents) throw Worksheet.Error("No se puede establecer la propiedad Locked de la clase Range.");
                bool locked = Convert.ToBoolean(value);
                foreach (var (r, c) in Positions())
                    if (!locked || ws.Find(r, c) != null) ws.Get(r, c).Locked = locked;
            }
        }

        public dynamic RowHeight
        {
            get => ws.heights.TryGetValue(r1, out var h) ? h : 15d;
            set { for (int r = r1; r <= r2; r++) ws.heights[r] = Convert.ToDouble(value); }
        }

        public Comment Comment => ws.Find(r1, c1)?.Comment is string text ? new Comment(text) : null;

        public Comment AddComment(object Text = null)
        {
            if (Comment != null) throw Worksheet.Error("No se puede agregar un comentario a una celda que ya tiene uno.");
            ws.CheckWritable(new RangeClass(ws, r1, c1, r1, c1));
            ws.Get(r1, c1).Comment = Text as string ?? "";
            return Comment;
        }

        public void ClearComments()
        {
            ws.CheckWritable(this);
            foreach (var (r, c) in Positions())
                if (ws.Find(r, c) is Cell cell) cell.Comment = null;
        }

        public Hyperlinks Hyperlinks => new Hyperlinks(this);

        public Range Rows => new RangeClass(ws, r1, c1, r2, c2, Kind.Rows);

        public Range Columns => new RangeClass(ws, r1, c1, r2, c2, Kind.Columns);

        public Range Cells => new RangeClass(ws, r1, c1, r2, c2);

        public Range EntireRow => new RangeClass(ws, r1, 1, r2, MaxCol, Kind.Rows);

        public Range EntireColumn => new RangeClass(ws, 1, c1, MaxRow, c2, Kind.Columns);

        public int Count => kind == Kind.Rows ? RowCount : kind == Kind.Columns ? ColumnCount : RowCount * ColumnCount;

        public dynamic this[object RowIndex] => this[RowIndex, null];

        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int i = Convert.ToInt32(RowIndex);
                if (!Absent(ColumnIndex)) return new RangeClass(ws, r1 + i - 1, c1 + Convert.ToInt32(ColumnIndex) - 1, r1 + i - 1, c1 + Convert.ToInt32(ColumnIndex) - 1);
                if (kind == Kind.Rows) return new RangeClass(ws, r1 + i - 1, c1, r1 + i - 1, c2);
                if (kind == Kind.Columns) return new RangeClass(ws, r1, c1 + i - 1, r2, c1 + i - 1);
                int r = r1 + (i - 1) / ColumnCount, c = c1 + (i - 1) % ColumnCount;
                return new RangeClass(ws, r, c, r, c);
            }
        }

        /// <summary>Addresses here are relative to this range's top-left cell, as in Excel.</summary>
        public RangeIndexer Range => new RangeIndexer(ws, r1, c1);

        public Range get_Range(object Cell1, object Cell2 = null) => Range[Cell1, Cell2];

        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null)
        {
            string row = Absent(RowAbsolute) || Convert.ToBoolean(RowAbsolute) ? "$" : "";
            string col = Absent(ColumnAbsolute) || Convert.ToBoolean(ColumnAbsolute) ? "$" : "";
            string first = col + ColumnName(c1) + row + r1;
            return r1 == r2 && c1 == c2 ? first : first + ":" + col + ColumnName(c2) + row + r2;
        }

        /// <summary>Only whole rows or whole columns, as the customization deletes them.</summary>
        public dynamic Delete(object Shift = null)
        {
            if (c1 == 1 && c2 == MaxCol) ws.Shift(true, r1, -RowCount);
            else if (r1 == 1 && r2 == MaxRow) ws.Shift(false, c1, -ColumnCount);
            else throw new NotSupportedException("Este sustituto de Excel solo elimina filas o columnas enteras.");
            return true;
        }

        /// <summary>Only whole rows or whole columns; the new ones take the format (locked, date) of the
        /// row above or column to the left, or of the one below/to the right with xlFormatFromRightOrBelow.</summary>
        public dynamic Insert(object Shift = null, object CopyOrigin = null)
        {
            bool fromAfter = CopyOrigin is XlInsertFormatOrigin o && o == XlInsertFormatOrigin.xlFormatFromRightOrBelow;
            if (c1 == 1 && c2 == MaxCol) ws.Insert(true, r1, RowCount, fromAfter);
            else if (r1 == 1 && r2 == MaxRow) ws.Insert(false, c1, ColumnCount, fromAfter);
            else throw new NotSupportedException("Este sustituto de Excel solo inserta filas o columnas enteras.");
            return true;
        }

        internal static bool Absent(object o) => o == null || o is Missing;

        internal static string ColumnName(int c)
        {
            string name = "";
            for (; c > 0; c = (c - 1) / 26) name = (char)('A' + (c - 1) % 26) + name;
            return name;
        }

        internal static int ColumnNumber(string letters) => letters.Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1);
    }

    /// <summary>The Range[...] of a worksheet or of a range: Range["B2"], Range["A1:C3"], Range["A1", "C3"]
    /// (a Range object may stand for an address), relative to the given top-left cell.</summary>
    public sealed class RangeIndexer
    {
        private readonly Worksheet ws;
        private readonly int row, column;

        internal RangeIndexer(Worksheet ws, int row, int column)
        {
            this.ws = ws; this.row = row; this.column = column;
        }

        public Range this[object Cell1] => this[Cell1, null];

        public Range this[object Cell1, object Cell2]
        {
            get
            {
                var a = Bounds(Cell1);
                if (RangeClass.Absent(Cell2)) return a;
                var b = Bounds(Cell2);
                return new RangeClass(ws, Math.Min(a.r1, b.r1), Math.Min(a.c1, b.c1), Math.Max(a.r2, b.r2), Math.Max(a.c2, b.c2));
            }
        }

        private RangeClass Bounds(object cell)
        {
            if (cell is RangeClass range) return range;
            var corners = ((string)cell).Split(':').Select(a => Regex.Match(a.Trim().ToUpperInvariant(), @"^\$?([A-Z]{1,3})\$?(\d+)$")).ToList();
            if (!corners.All(m => m.Success)) throw Worksheet.Error("La dirección '" + cell + "' no es válida.");
            var rows = corners.Select(m => row - 1 + int.Parse(m.Groups[2].Value)).ToList();
            var columns = corners.Select(m => column - 1 + RangeClass.ColumnNumber(m.Groups[1].Value)).ToList();
            return new RangeClass(ws, rows.Min(), columns.Min(), rows.Max(), columns.Max());
        }
    }

    public sealed class Comment
    {
        private readonly string text;

        internal Comment(string text)
        {
            this.text = text;
        }

        public string Text() => text;
    }

    public sealed class Hyperlinks
    {
        private readonly RangeClass range;

        internal Hyperlinks(RangeClass range)
        {
            this.range = range;
        }

        /// <summary>Puts the link on the anchor's top-left cell, which then shows TextToDisplay (or the
        /// address when it is empty).</summary>
        public dynamic Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null)
        {
            var anchor = (RangeClass)Anchor;
            anchor.ws.CheckWritable(new RangeClass(anchor.ws, anchor.r1, anchor.c1, anchor.r1, anchor.c1));
            var cell = anchor.ws.Get(anchor.r1, anchor.c1);
            cell.Link = Address + (SubAddress is string sub && sub != "" ? "#" + sub : "");
            if (TextToDisplay is string text) { cell.Value = text; cell.Formula = null; }
            else if (!cell.HasContent) cell.Value = Address;
            return new Hyperlink(cell.Link, anchor.ws.TextOf(anchor.r1, anchor.c1));
        }

        public int Count => Links().Count();

        public Hyperlink this[object Index] => Links().ElementAt(Convert.ToInt32(Index) - 1);

        private IEnumerable<Hyperlink> Links() =>
            range.Positions().Where(p => range.ws.Find(p.r, p.c)?.Link != null)
                .Select(p => new Hyperlink(range.ws.Find(p.r, p.c).Link, range.ws.TextOf(p.r, p.c)));
    }

    public sealed class Hyperlink
    {
        internal Hyperlink(string address, string textToDisplay)
        {
            Address = address; TextToDisplay = textToDisplay;
        }

        public string Address { get; }

        public string TextToDisplay { get; }
    }
}

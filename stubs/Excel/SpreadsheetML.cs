// Stand-in for Excel's file handling, for this project: reads and writes the workbook as an Excel 2003
// XML Spreadsheet (SpreadsheetML), which Excel and LibreOffice open. Kept: typed values (Number,
// String, DateTime, Boolean), formulas, comments, hyperlinks (ss:HRef), each cell's Locked flag and
// date format through its style (Protection ss:Protected="0", NumberFormat "Short Date"), row heights,
// column elements, sheet protection (ss:Protected, x:ProtectContents) and code names (x:CodeName).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    internal static class SpreadsheetML
    {
        private static readonly XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
        private static readonly XNamespace x = "urn:schemas-microsoft-com:office:excel";
        private static readonly XNamespace o = "urn:schemas-microsoft-com:office:office";
        private static readonly XNamespace html = "http://www.w3.org/TR/REC-html40";
        private const string Unlocked = "sDesbloqueada", Date = "sFecha", UnlockedDate = "sFechaDesbloqueada";

        internal static Workbook Read(string path, Dictionary<string, Worksheet> byName)
        {
            // Loads only XML Spreadsheet files: an .xlsx or .xls path fails inside XDocument.Load
            // with an XML error, whereas Excel's Workbooks.Open reads those formats.
            var root = XDocument.Load(path).Root;
            var workbook = new Workbook { FullName = path, styles = root.Element(ss + "Styles") ?? new XElement(ss + "Styles") };
            var formats = Formats(workbook.styles);
            foreach (var sheet in root.Elements(ss + "Worksheet"))
            {
                string name = (string)sheet.Attribute(ss + "Name");
                if (!byName.TryGetValue(name, out var ws)) byName[name] = ws = new Worksheet(name);
                var options = sheet.Element(x + "WorksheetOptions");
                ws.workbook = workbook;
                ws.CodeName = (string)options?.Element(x + "CodeName") ?? name;
                ws.password = null;
                ws.ProtectContents = (string)sheet.Attribute(ss + "Protected") == "1" || (string)options?.Element(x + "ProtectContents") == "True";
                ws.cells.Clear();
                ws.heights.Clear();
                var table = sheet.Element(ss + "Table");
                ws.columns = table?.Elements(ss + "Column").ToList() ?? new List<XElement>();
                int r = 0;
                foreach (var row in table?.Elements(ss + "Row") ?? Enumerable.Empty<XElement>())
                {
                    r = (int?)row.Attribute(ss + "Index") ?? r + 1;
                    if (row.Attribute(ss + "Height") != null) ws.heights[r] = double.Parse((string)row.Attribute(ss + "Height"), CultureInfo.InvariantCulture);
                    int c = 0;
                    foreach (var element in row.Elements(ss + "Cell"))
                    {
                        c = (int?)element.Attribute(ss + "Index") ?? c + 1;
                        ReadCell(element, ws.Get(r, c), r, c, formats);
                        // MergeAcross only moves the column counter here, no merged area is kept,
                        // and MergeDown is ignored; Excel, opening the same file, merges those
                        // cells.
                        c += (int?)element.Attribute(ss + "MergeAcross") ?? 0;
                    }
                }
                workbook.Worksheets.list.Add(ws);
            }
            return workbook;
        }

        /// <summary>Each style's (locked, date) pair; a cell without a style takes the Default one.</summary>
        private static Dictionary<string, (bool locked, bool date)> Formats(XElement styles) =>
            styles.Elements(ss + "Style").ToDictionary(s => (string)s.Attribute(ss + "ID"), s => (
                (string)s.Element(ss + "Protection")?.Attribute(ss + "Protected") != "0",
                Regex.IsMatch((string)s.Element(ss + "NumberFormat")?.Attribute(ss + "Format") ?? "", @"Date|^[dmy/.\- ]+$", RegexOptions.IgnoreCase)));

        private static void ReadCell(XElement element, Cell cell, int r, int c, Dictionary<string, (bool locked, bool date)> formats)
        {
            cell.Style = (string)element.Attribute(ss + "StyleID");
            if (formats.TryGetValue(cell.Style ?? "Default", out var format)) (cell.Locked, cell.IsDate) = format;
            cell.Link = (string)element.Attribute(ss + "HRef");
            cell.Comment = element.Element(ss + "Comment")?.Element(ss + "Data")?.Value;
            var formula = (string)element.Attribute(ss + "Formula");
            if (formula != null) cell.Formula = Regex.Replace(formula, @"R(\[-?\d+\]|\d+)?C(\[-?\d+\]|\d+)?",
                m => RangeClass.ColumnName(Position(m.Groups[2], c)) + Position(m.Groups[1], r));
            var data = element.Element(ss + "Data");
            if (data == null || cell.Formula != null) return;
            switch ((string)data.Attribute(ss + "Type"))
            {
                case "Number":
                    cell.Value = double.Parse(data.Value, CultureInfo.InvariantCulture);
                    break;
                case "DateTime":
                    cell.Value = DateTime.Parse(data.Value, CultureInfo.InvariantCulture).ToOADate();
                    cell.IsDate = true;
                    break;
                case "Boolean":
                    cell.Value = data.Value == "1";
                    break;
                default:
                    cell.Value = data.Value == "" ? null : data.Value;
                    break;
            }
        }

        private static int Position(Group reference, int here) =>
            !reference.Success ? here : reference.Value[0] == '[' ? here + int.Parse(reference.Value.Trim('[', ']')) : int.Parse(reference.Value);

        internal static void Write(Workbook workbook, string path)
        {
            var formats = Formats(workbook.styles);
            var styles = new XElement(ss + "Styles", workbook.styles.Elements());
            foreach (var (id, locked, date) in new[] { (Unlocked, false, false), (Date, true, true), (UnlockedDate, false, true) })
                if (!formats.ContainsKey(id))
                    styles.Add(new XElement(ss + "Style", new XAttribute(ss + "ID", id),
                        date ? new XElement(ss + "NumberFormat", new XAttribute(ss + "Format", "Short Date")) : null,
                        locked ? null : new XElement(ss + "Protection", new XAttribute(ss + "Protected", "0"))));
            var book = new XElement(ss + "Workbook",
                new XAttribute(XNamespace.Xmlns + "ss", ss.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "o", o.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "x", x.NamespaceName),
                new XAttribute("xmlns", ss.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "html", html.NamespaceName),
                styles,
                workbook.Worksheets.list.Select(ws => Sheet(ws, formats)));
            new XDocument(new XDeclaration("1.0", "utf-8", null), new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""), book).Save(path);
        }

        private static XElement Sheet(Worksheet ws, Dictionary<string, (bool locked, bool date)> formats)
        {
            var cells = ws.cells.Where(p => p.Value.Saved).Select(p => p.Key).ToList();
            var rows = cells.Select(k => (int)(k >> 16)).Concat(ws.heights.Keys).Distinct().OrderBy(r => r);
            return new XElement(ss + "Worksheet", new XAttribute(ss + "Name", ws.Name),
                ws.ProtectContents ? new XAttribute(ss + "Protected", "1") : null,
                new XElement(ss + "Table", ws.columns, rows.Select(r => new XElement(ss + "Row", new XAttribute(ss + "Index", r),
                    ws.heights.TryGetValue(r, out var h) ? new[] { new XAttribute(ss + "AutoFitHeight", "0"), new XAttribute(ss + "Height", h.ToString(CultureInfo.InvariantCulture)) } : null,
                    cells.Where(k => k >> 16 == r).Select(k => (int)(k & 0xFFFF)).OrderBy(c => c).Select(c => WriteCell(ws, r, c, formats))))),
                new XElement(x + "WorksheetOptions",
                    new XElement(x + "CodeName", ws.CodeName),
                    new XElement(x + "ProtectContents", ws.ProtectContents ? "True" : "False"),
                    new XElement(x + "ProtectObjects", ws.ProtectContents ? "True" : "False"),
                    new XElement(x + "ProtectScenarios", ws.ProtectContents ? "True" : "False")));
        }

        private static XElement WriteCell(Worksheet ws, int r, int c, Dictionary<string, (bool locked, bool date)> formats)
        {
            var cell = ws.Find(r, c);
            string style = cell.Style != null && formats.TryGetValue(cell.Style, out var f) && f == (cell.Locked, cell.IsDate) ? cell.Style
                : cell.Locked ? (cell.IsDate ? Date : null) : (cell.IsDate ? UnlockedDate : Unlocked);
            object value = ws.ValueOf(r, c, false);
            return new XElement(ss + "Cell", new XAttribute(ss + "Index", c),
                style == null ? null : new XAttribute(ss + "StyleID", style),
                cell.Link == null ? null : new XAttribute(ss + "HRef", cell.Link),
                cell.Formula == null ? null : new XAttribute(ss + "Formula", Regex.Replace(cell.Formula, @"\$?\b([A-Z]{1,3})\$?(\d+)\b",
                    m => "R" + Relative(int.Parse(m.Groups[2].Value) - r) + "C" + Relative(RangeClass.ColumnNumber(m.Groups[1].Value) - c))),
                value == null ? null : new XElement(ss + "Data",
                    new XAttribute(ss + "Type", value is bool ? "Boolean" : !(value is double) ? "String" : cell.IsDate ? "DateTime" : "Number"),
                    value is bool b ? (b ? "1" : "0")
                    : value is double d ? (cell.IsDate ? DateTime.FromOADate(d).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) : d.ToString("R", CultureInfo.InvariantCulture))
                    : value.ToString()),
                cell.Comment == null ? null : new XElement(ss + "Comment", new XElement(ss + "Data", new XAttribute("xmlns", html.NamespaceName), cell.Comment)));
        }

        private static string Relative(int offset) => offset == 0 ? "" : "[" + offset + "]";
    }
}

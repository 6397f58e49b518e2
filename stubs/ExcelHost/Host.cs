// Stand-in for Excel's part, for this project: opens a workbook (SpreadsheetML), loads the
// customization assembly and starts it as VSTO does, and shows a tab per sheet with its buttons over
// its cells. A cell can be typed into only where Excel allows it: sheet unprotected, or cell unlocked.
// Archivo → Guardar (Ctrl+S) saves the workbook; a handler's exception shows its message, as in Excel.
//   mono ExcelHost.exe <workbook.xml> <path/to/ExcelWorkbook1.dll>
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Excel;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Button = System.Windows.Forms.Button;

namespace ExcelHost
{
    public sealed class Host : Form
    {
        private readonly Workbook workbook;
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // As Excel, an exception in a customization's handler shows its message and the window stays open.
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message, "Excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Run(Open(args[0], args[1]));
        }

        /// <summary>
        /// Opens the workbook and starts the customization: ThisWorkbook and each StartupObjectAttribute
        /// class are created in attribute order, each sheet class is bound to the worksheet whose code
        /// name is the class name, then all run Initialize, then InitializeDataBindings, then
        /// FinishInitialization (which raises Startup). The window is returned neither shown nor run.
        /// </summary>
        public static Host Open(string workbookPath, string assemblyPath)
        {
            var factory = new Factory();
            var types = Assembly.LoadFrom(assemblyPath).GetTypes()
                .Where(t => t.IsDefined(typeof(StartupObjectAttribute)) || t.IsSubclassOf(typeof(WorkbookBase)))
                .OrderBy(t => t.GetCustomAttribute<StartupObjectAttribute>()?.Index ?? -1);
            var items = types.Select(t => (HostItemBase)(t.GetConstructor(new[] { typeof(Factory), typeof(IServiceProvider) })?.Invoke(new object[] { factory, null })
                ?? Activator.CreateInstance(t, true))).ToList();
            return new Host(Workbook.Open(Path.GetFullPath(workbookPath)), items);
        }

        private Host(Workbook workbook, List<HostItemBase> items)
        {
            this.workbook = workbook;
            Text = Path.GetFileName(workbook.FullName) + " - Excel";
            Size = new Size(1000, 650);
            foreach (var ws in workbook.Worksheets.list)
            {
                var page = new TabPage(ws.Name) { Tag = ws };
                page.Controls.Add(Grid(ws));
                page.Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true });
                tabs.TabPages.Add(page);
            }
            Controls.Add(tabs);
            // Excel's File → Save (Ctrl+S): writes the workbook file as the Save() that the code calls.
            var archivo = new ToolStripMenuItem("Archivo");
            // ShortcutKeys as a property: Mono's constructor drops its shortcutKeys argument.
            archivo.DropDownItems.Add(new ToolStripMenuItem("Guardar", null, (sender, e) => workbook.Save()) { ShortcutKeys = Keys.Control | Keys.S });
            MainMenuStrip = new MenuStrip();
            MainMenuStrip.Items.Add(archivo);
            Controls.Add(MainMenuStrip);
            workbook.Activated += ws => tabs.SelectedTab = Page(ws.Name);
            foreach (var item in items)
            {
                if (item is WorkbookBase book) book.workbook = workbook;
                if (item is WorksheetBase sheet) sheet.worksheet = workbook.Worksheets.list.First(w => w.CodeName == item.GetType().Name);
                item.Startup += (sender, e) => Started.Add(sender);
            }
            for (int step = 0; step < 3; step++)
                items.ForEach(item => item.Start(step));
            foreach (var sheet in items.OfType<WorksheetBase>())
                foreach (var control in sheet.controls)
                {
                    control.AutoSize = true;
                    control.Click += (sender, e) => RefreshGrids();
                    Page(sheet.worksheet.Name).Controls.OfType<FlowLayoutPanel>().First().Controls.Add(control);
                }
            tabs.SelectedIndexChanged += (sender, e) => RefreshGrids();
            FormClosed += (sender, e) => items.ForEach(item => item.Close());
            RefreshGrids();
        }

        /// <summary>The workbook and sheet objects whose Startup was raised, in order.</summary>
        public IList<object> Started { get; } = new List<object>();

        public string WorkbookPath => workbook.FullName;

        /// <summary>The name of the sheet whose tab is selected.</summary>
        public string ActiveSheetName => tabs.SelectedTab.Text;

        /// <summary>The open workbook's worksheet, as the customization sees it.</summary>
        public Worksheet Sheet(string name) => (Worksheet)workbook.Worksheets[name];

        /// <summary>The button showing that text on that sheet's tab, or null.</summary>
        public Button FindButton(string sheetName, string text) =>
            Page(sheetName).Controls.OfType<FlowLayoutPanel>().First().Controls.OfType<Button>().FirstOrDefault(b => b.Text == text);

        /// <summary>A worksheet of the workbook file as saved, apart from the open one.</summary>
        public static Worksheet ReadSaved(string workbookPath, string sheetName) => (Worksheet)Workbook.Read(workbookPath).Worksheets[sheetName];

        private TabPage Page(string sheetName) =>
            tabs.TabPages.Cast<TabPage>().First(p => string.Equals(p.Text, sheetName, StringComparison.OrdinalIgnoreCase));

        /// <summary>Column 0 holds the row numbers; column c shows the cell's Text as Excel shows it. A comment
        /// gives the cell a yellow background and its tooltip, a link blue text; locked cells of a
        /// protected sheet are grey and refuse editing.</summary>
        private static DataGridView Grid(Worksheet ws)
        {
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill, VirtualMode = true, RowHeadersVisible = false, Tag = ws,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
            };
            grid.CellValueNeeded += (sender, e) => e.Value = e.ColumnIndex == 0 ? (object)(e.RowIndex + 1) : ws.TextOf(e.RowIndex + 1, e.ColumnIndex);
            grid.CellToolTipTextNeeded += (sender, e) => e.ToolTipText = e.RowIndex < 0 || e.ColumnIndex < 1 ? "" : ws.Find(e.RowIndex + 1, e.ColumnIndex)?.Comment ?? "";
            grid.CellFormatting += (sender, e) =>
            {
                var cell = e.ColumnIndex < 1 ? null : ws.Find(e.RowIndex + 1, e.ColumnIndex);
                if (cell?.Comment != null) e.CellStyle.BackColor = Color.LightYellow;
                else if (e.ColumnIndex > 0 && ws.ProtectContents && (cell?.Locked ?? true)) e.CellStyle.BackColor = Color.Gainsboro;
                if (cell?.Link != null) e.CellStyle.ForeColor = Color.Blue;
            };
            grid.CellBeginEdit += (sender, e) => e.Cancel = e.ColumnIndex == 0 || ws.ProtectContents && (ws.Find(e.RowIndex + 1, e.ColumnIndex)?.Locked ?? true);
            grid.CellValuePushed += (sender, e) => ((Range)ws.Cells[e.RowIndex + 1, e.ColumnIndex]).Value2 = e.Value;
            return grid;
        }

        /// <summary>Sizes each grid to its sheet's used range and some room beyond, and repaints it.</summary>
        private void RefreshGrids()
        {
            foreach (var grid in tabs.TabPages.Cast<TabPage>().Select(p => p.Controls.OfType<DataGridView>().First()))
            {
                var used = (RangeClass)((Worksheet)grid.Tag).UsedRange;
                if (grid.ColumnCount != used.c2 + 6)
                {
                    grid.ColumnCount = used.c2 + 6;
                    grid.Columns[0].Frozen = true;
                    grid.Columns[0].Width = 40;
                    grid.Columns[0].HeaderText = "";
                    for (int c = 1; c < grid.ColumnCount; c++) grid.Columns[c].HeaderText = RangeClass.ColumnName(c);
                }
                grid.RowCount = used.r2 + 20;
                grid.Invalidate();
            }
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExcelHost;
using Microsoft.Office.Interop.Excel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExcelWorkbook1.Tests
{
    /// <summary>
    /// Starts the program as a user does: a fresh copy of the workbook document (src/ExcelWorkbook1.xml)
    /// opened in the Excel host stand-in with the ExcelWorkbook1.dll beside the tests, its window shown.
    /// </summary>
    public static class TestHost
    {
        private static Host current;

        public static Host Open()
        {
            current?.Close();
            current?.Dispose();
            Ui.Reset();
            if (current != null) Reiniciar();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string workbook = Path.Combine(Path.GetTempPath(), "ExcelWorkbook1-" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(dir, "ExcelWorkbook1.xml"), workbook);
            current = Host.Open(workbook, Path.Combine(dir, "ExcelWorkbook1.dll"));
            current.Show();
            Application.DoEvents();
            return current;
        }

        /// <summary>VSTO gives each document its own AppDomain: before another copy opens, the customization's
        /// static fields (but Globals, which the new document sets) go back to their initial values.</summary>
        private static void Reiniciar()
        {
            foreach (var tipo in typeof(ThisWorkbook).Assembly.GetTypes())
            {
                if (tipo.Name == "Globals" || tipo.IsGenericTypeDefinition) continue;
                foreach (var campo in tipo.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!campo.IsLiteral && !campo.IsInitOnly)
                        campo.SetValue(null, campo.FieldType.IsValueType ? Activator.CreateInstance(campo.FieldType) : null);
                tipo.TypeInitializer?.Invoke(null, null);
            }
        }

        /// <summary>Brings the sheet's tab forward and clicks its button showing that text; the dialogs
        /// it opens are answered by what was queued with Ui.Then.</summary>
        public static void Press(this Host host, string sheet, string text)
        {
            var button = host.FindButton(sheet, text);
            Assert.NotNull(button);
            var page = (TabPage)button.Parent.Parent;
            ((TabControl)page.Parent).SelectedTab = page;
            button.PerformClick();
        }

        /// <summary>Brings the sheet's tab forward and types the text into that cell of its grid, as a user
        /// does; false when the host refuses to edit the cell.</summary>
        public static bool TypeInto(this Host host, string sheet, int row, int column, string text)
        {
            var page = host.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().First(p => p.Text == sheet);
            ((TabControl)page.Parent).SelectedTab = page;
            var grid = page.Controls.OfType<DataGridView>().Single();
            grid.CurrentCell = grid[column, row - 1];
            if (!grid.BeginEdit(false)) return false;
            grid.EditingControl.Text = text;
            return grid.EndEdit();
        }

        /// <summary>The sheet as saved in the workbook file (the open one is host.Sheet(name)).</summary>
        public static Worksheet Saved(this Host host, string sheet) => Host.ReadSaved(host.WorkbookPath, sheet);
    }
}

/*
 * Reads and writes the department catalogue kept in columns A and B of the CATALOGOS sheet, with
 * headers in row 2 and entries from row 3. GetDepartamentos copies the entries into a DataTable.
 * AddDepartamento checks one new entry, writes it into the first free row and saves the workbook.
 * UpdateDepartamento clears the listed entries and rewrites them all from an edited DataTable.
 * Both writers unprotect the sheet and unlock the cells before writing, then lock the cells and
 * protect the sheet again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Data;
using ExcelWorkbook1.Utils;
using ExcelWorkbook1.Models;


namespace ExcelWorkbook1.Controllers
{
    public static class DepartamentoController
    {
        /// <summary>
        /// Looked up once, when the class is first used; UpdateDepartamento looks the sheet up
        /// again into a local of the same name.
        /// </summary>
        public static Worksheet catalogos = (Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];

        public static DataTable GetDepartamentos()
        {
            DataTable table = new DataTable();

            // UsedRange.Rows.Count is a count of rows, not a row number, so it equals the last
            // used row only when the used area starts at row 1; for example, rows 1 to 5 in use
            // gives A2:B5.
            int lastRow = catalogos.UsedRange.Rows.Count;


            Range range = catalogos.Range["A2", $"B{lastRow}"];

            for (int col = 1; col < range.Columns.Count + 1; col++)
            {
                // Cells A2 and B2 supply the column names, so entries are read from range row 2,
                // which is sheet row 3.
                table.Columns.Add(range.Columns.Cells[col].Text);
            }

            for (int row = 2; row < range.Rows.Count + 1; row++)
            {
                List<string> contenidoFila = new List<string>();
                for (int col = 1; col < range.Columns.Count + 1; col++)
                {
                    contenidoFila.Add(range.Cells[row, col].Text);
                }
                // Reading stops at the first row where both code and name are blank; a row with
                // only one of them filled is still added.
                if (string.IsNullOrEmpty(contenidoFila[0].ToString()) && string.IsNullOrEmpty(contenidoFila[1].ToString()))
                {
                    break;
                }
                table.Rows.Add(contenidoFila.ToArray());


            }

            return table;

        }

        public static void AddDepartamento(DepartamentoModel item)
        {
            // The key check runs before the blank-field check, so a duplicate key is reported even
            // when a field is empty.
            if (Helper.ValidarClaveUnica(catalogos.UsedRange, "A", item.Clave))
            {
                if (!string.IsNullOrEmpty(item.Clave) && !string.IsNullOrEmpty(item.Nombre))
                {
                    DataTable table = new DataTable();
                    Range rangoUsado = catalogos.UsedRange;

                    catalogos.Unprotect();
                    rangoUsado.Locked = false;


                    // The new item fills the first blank code cell, at the latest the row below
                    // UsedRange.
                    for (int row = 2; row <= rangoUsado.Rows.Count + 1; row++)
                    {
                        if (rangoUsado.Cells[row, 1].Text == "" || rangoUsado.Cells[row, 1].Text == null)
                        {
                            rangoUsado.Cells[row, 1].Value2 = item.Clave;
                            rangoUsado.Cells[row, 2].Value2 = item.Nombre;
                            break;
                        }
                    }

                    // The workbook is saved while the sheet is still unprotected; the cells are
                    // locked and the sheet protected only afterwards.
                    Globals.ThisWorkbook.Save();

                    rangoUsado.Locked = true;
                    catalogos.Protect();

                }
                else
                {
                    throw new Exception("No debes dejar campos vacíos");
                }

            }
            else
            {
                throw new Exception("Ya existe un departamento con esa clave");
            }
        }

        public static void UpdateDepartamento(DataTable tablaDepartamentos)
        {
            Worksheet catalogos = (Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];
            int lastRow = catalogos.UsedRange.Rows.Count;

            // The range starts at row 3 to skip the headers in row 2.
            Range range = catalogos.Range["A3", $"B{lastRow}"];

            catalogos.Unprotect();
            range.Locked = false;

            // Pairs are cleared until the first row where either cell is empty; for example, with
            // rows 3 to 6 filled and row 7 blank, only rows 3 to 6 are cleared.
            for (int row = 1; row <= range.Rows.Count; row++)
            {
                if (range.Cells[row, 1].Value2 != null && range.Cells[row, 2].Value2 != null && range.Cells[row, 1].Value2.ToString() != "" && range.Cells[row, 2].Value2.ToString() != "")
                {
                    range.Cells[row, 1].Value2 = "";
                    range.Cells[row, 2].Value2 = "";
                }
                else
                {
                    break;
                }
            }

            if (tablaDepartamentos.Rows.Count > 0)
            {
                // Table row 0 goes to sheet row 3. Cells can index past the end of the range, so a
                // table longer than the old list is still written in full. Only the first two
                // columns of the table are used.
                for (int row = 1; row <= tablaDepartamentos.Rows.Count; row++)
                {
                    range.Cells[row, 1].Value2 = tablaDepartamentos.Rows[row - 1].ItemArray[0].ToString();
                    range.Cells[row, 2].Value2 = tablaDepartamentos.Rows[row - 1].ItemArray[1].ToString();
                }
            }

            range.Locked = true;
            catalogos.Protect();

        }
    }
}

/*
 * Keeps a catalog of job positions in columns F to H (key, description, department) of the
 * CATALOGOS worksheet. GetPuestos reads the catalog into a DataTable whose column names come from
 * sheet row 2 and whose data starts at row 3. UpdatePuesto writes such a table back starting at
 * row 3. AddPuesto puts a single entry in the first blank key cell. Both writers unprotect the
 * sheet, unlock cells, write, then relock the cells and protect the sheet again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using ExcelWorkbook1.Utils;

using ExcelWorkbook1.Models;

namespace ExcelWorkbook1.Controllers
{
    public static class PuestoController
    {
        /// <summary>
        /// Looked up by name once, when the class is first used; GetPuestos and AddPuesto share it,
        /// while UpdatePuesto looks the sheet up again itself.
        /// </summary>
        public static Excel.Worksheet catalogos = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];

        public static DataTable GetPuestos()
        {
            DataTable tablaPuestos = new DataTable();

            Excel.Range UsedRange = catalogos.UsedRange;
            int NumberOfRows = UsedRange.Rows.Count;

            // The range starts at F2, so its first row holds the headers; the last row comes from
            // the used range's row count, e.g. 10 used rows gives F2:H10.
            Excel.Range rangoPuestos = catalogos.Range["F2", "H" + NumberOfRows];
            for (int i = 1; i < rangoPuestos.Columns.Count + 1; i++)
                tablaPuestos.Columns.Add(rangoPuestos.Columns.Cells[i].Text);

            // k starts at 2 to skip the header row already used for column names.
            for (int k = 2; k < rangoPuestos.Rows.Count + 1; k++)
            {
                List<string> contenidoFila = new List<string>();

                for (int j = 1; j < rangoPuestos.Columns.Count + 1; j++)
                    contenidoFila.Add(rangoPuestos.Cells[k, j].Text);

                // Reading stops at the first row whose key and description are both blank, so rows
                // below such a gap are not returned.
                if (string.IsNullOrEmpty(contenidoFila[0].ToString()) && string.IsNullOrEmpty(contenidoFila[1].ToString()))
                {
                    break;
                }
                tablaPuestos.Rows.Add(contenidoFila.ToArray());
            }
            return tablaPuestos;
        }


        public static void AddPuesto(PuestoModel item)
        {
            // The uniqueness check runs before the empty-field check, so a duplicate key is
            // reported even when other fields are blank.
            if (Helper.ValidarClaveUnica(catalogos.UsedRange, "F", item.Clave))
            {
                if (!string.IsNullOrEmpty(item.Clave) && !string.IsNullOrEmpty(item.Descripcion) && !string.IsNullOrEmpty(item.Departamento))
                {
                    DataTable tablaPuestos = new DataTable();

                    Excel.Range UsedRange = catalogos.UsedRange;

                    // The sheet must be unprotected before its cells can be written.
                    catalogos.Unprotect();
                    UsedRange.Locked = false;

                    Excel.Range rangoPuestos = catalogos.UsedRange.get_Range("F1", "H" + UsedRange.Rows.Count);


                    // Scans for the first blank key from range row 2 down to the row below the last
                    // used row, which is always blank, so the new position is always written.
                    for (int i = 2; i <= rangoPuestos.Rows.Count + 1; i++)
                    {
                        if (rangoPuestos.Cells[i, 1].Text == "" || rangoPuestos.Cells[i, 1].Text == null)
                        {
                            rangoPuestos.Cells[i, 1].Value2 = item.Clave;
                            rangoPuestos.Cells[i, 2].Value2 = item.Descripcion;
                            rangoPuestos.Cells[i, 3].Value2 = item.Departamento;
                            break;
                        }
                    }
                    // The workbook is saved on every successful add, before protection is
                    // restored.
                    Globals.ThisWorkbook.Save();

                    UsedRange.Locked = true;
                    catalogos.Protect();
                }
                else
                {
                    throw new Exception("No debes dejar campos vacíos");
                }
            }
            else
            {
                throw new Exception("Ya existe un puesto con esa clave");
            }

        }
        public static void UpdatePuesto(DataTable tablaPuestos)
        {
            Excel.Worksheet ws = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];

            int NumberOfRows = ws.UsedRange.Rows.Count;
            // Starts at F3, the first data row below the header row that GetPuestos reads.
            Excel.Range rangoPuestos = ws.Range["F3", "H" + NumberOfRows];

            ws.Unprotect();
            rangoPuestos.Locked = false;            
            // Clears rows from the top while all three cells hold values; the first incomplete row
            // ends the clearing, and rows below it keep their contents.
            for (int p = 1; p <= rangoPuestos.Rows.Count; p++)
            {
                if (rangoPuestos.Cells[p, 1].Value2 != null && rangoPuestos.Cells[p, 2].Value2 != null && rangoPuestos.Cells[p, 3].Value2 != null
                    && rangoPuestos.Cells[p, 1].Value2.ToString() != "" && rangoPuestos.Cells[p, 2].Value2.ToString() != "" && rangoPuestos.Cells[p, 3].Value2.ToString() != "")
                {
                    rangoPuestos.Cells[p, 1].Value2 = "";
                    rangoPuestos.Cells[p, 2].Value2 = "";
                    rangoPuestos.Cells[p, 3].Value2 = "";
                }
                else
                {
                    break;
                }
            }
            // With an empty table the cleared rows simply stay blank.
            if (tablaPuestos.Rows.Count > 0)
            {
                // Table row i-1 goes to range row i, so 4 table rows fill F3:H6; only the first
                // three columns are used, each written as text, and cleared rows beyond the table
                // stay blank.
                for (int i = 1; i <= tablaPuestos.Rows.Count; i++)
                {
                    rangoPuestos.Cells[i, 1].Value2 = tablaPuestos.Rows[i - 1].ItemArray[0].ToString();
                    rangoPuestos.Cells[i, 2].Value2 = tablaPuestos.Rows[i - 1].ItemArray[1].ToString();
                    rangoPuestos.Cells[i, 3].Value2 = tablaPuestos.Rows[i - 1].ItemArray[2].ToString();
                }
            }
            rangoPuestos.Locked = true;
            ws.Protect();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using ExcelWorkbook1.Utils;

using ExcelWorkbook1.Models;

namespace ExcelWorkbook1.Controllers
{
    /// <summary>
    /// Catalog of positions kept in columns F–H of the protected CATALOGOS sheet: row 1 precedes
    /// the header row, row 2 holds the headers and data starts at row 3.
    /// </summary>
    public static class PuestoController
    {
        public static Excel.Worksheet catalogos = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];

        public static DataTable GetPuestos()
        {
            DataTable tablaPuestos = new DataTable();

            Excel.Range UsedRange = catalogos.UsedRange;
            int NumberOfRows = UsedRange.Rows.Count;

            // Range starts at F2, so its first row supplies the DataTable column names and data is
            // read from its second row on.
            Excel.Range Dr = catalogos.Range["F2", "H" + NumberOfRows];
            for (int i = 1; i < Dr.Columns.Count + 1; i++)
                tablaPuestos.Columns.Add(Dr.Columns.Cells[i].Text);

            for (int k = 2; k < Dr.Rows.Count + 1; k++)
            {
                List<string> rRows = new List<string>();

                for (int j = 1; j < Dr.Columns.Count + 1; j++)
                    rRows.Add(Dr.Cells[k, j].Text);

                // Reading stops at the first row whose key and description are both blank; rows
                // after that gap are not returned.
                if (string.IsNullOrEmpty(rRows[0].ToString()) && string.IsNullOrEmpty(rRows[1].ToString()))
                {
                    break;
                }
                tablaPuestos.Rows.Add(rRows.ToArray());
            }
            return tablaPuestos;
        }


        public static void AddPuesto(PuestoModel item)
        {
            // Uniqueness is checked before the empty-field test, so a duplicate key is reported
            // even when other fields are empty.
            if (Helper.ValidarClaveUnica(catalogos.UsedRange, "F", item.Clave))
            {
                if (!string.IsNullOrEmpty(item.Clave) && !string.IsNullOrEmpty(item.Descripcion) && !string.IsNullOrEmpty(item.Departamento))
                {
                    DataTable tablaPuestos = new DataTable();

                    Excel.Range UsedRange = catalogos.UsedRange;

                    // The sheet must be unprotected before cells are written, and protected again
                    // afterwards.
                    catalogos.Unprotect();
                    UsedRange.Locked = false;

                    Excel.Range Dr = catalogos.UsedRange.get_Range("F1", "H" + UsedRange.Rows.Count);


                    // Scans for the first blank key from range row 2 down to the row below the last
                    // used row, which is always blank, so the new position is always written.
                    for (int i = 2; i <= Dr.Rows.Count + 1; i++)
                    {
                        if (Dr.Cells[i, 1].Text == "" || Dr.Cells[i, 1].Text == null)
                        {
                            Dr.Cells[i, 1].Value2 = item.Clave;
                            Dr.Cells[i, 2].Value2 = item.Descripcion;
                            Dr.Cells[i, 3].Value2 = item.Departamento;
                            break;
                        }
                    }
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
            Excel.Range Dr = ws.Range["F3", "H" + NumberOfRows];

            ws.Unprotect();
            Dr.Locked = false;            
            // Clears existing rows until the first row with any blank or null field, so rows past
            // a gap are left in place.
            for (int p = 1; p <= Dr.Rows.Count; p++)
            {
                if (Dr.Cells[p, 1].Value2 != null && Dr.Cells[p, 2].Value2 != null && Dr.Cells[p, 3].Value2 != null
                    && Dr.Cells[p, 1].Value2.ToString() != "" && Dr.Cells[p, 2].Value2.ToString() != "" && Dr.Cells[p, 3].Value2.ToString() != "")
                {
                    Dr.Cells[p, 1].Value2 = "";
                    Dr.Cells[p, 2].Value2 = "";
                    Dr.Cells[p, 3].Value2 = "";
                }
                else
                {
                    break;
                }
            }
            // Writes the table back from F3 in row order; column order must be key, description,
            // department.
            if (tablaPuestos.Rows.Count > 0)
            {
                for (int unpu = 1; unpu <= tablaPuestos.Rows.Count; unpu++)
                {
                    Dr.Cells[unpu, 1].Value2 = tablaPuestos.Rows[unpu - 1].ItemArray[0].ToString();
                    Dr.Cells[unpu, 2].Value2 = tablaPuestos.Rows[unpu - 1].ItemArray[1].ToString();
                    Dr.Cells[unpu, 3].Value2 = tablaPuestos.Rows[unpu - 1].ItemArray[2].ToString();
                }
            }
            Dr.Locked = true;
            ws.Protect();
        }
    }
}

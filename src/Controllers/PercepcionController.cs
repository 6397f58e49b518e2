/*
 * Manages a catalogue kept in columns Y to AA of the CATALOGOS sheet, where Y holds a key, Z a
 * description and AA a status, with a header row at sheet row 2 and data from row 3. Reads scan
 * that block into DataTables filtered by status and stop at the first row whose key and
 * description are both blank. Writes unprotect the sheet, unlock its used range, change cells,
 * save the workbook, then lock and protect again. Activating or adding an entry calls
 * NominaController.AddPercepcionToEmpleado, and deactivating calls DeletePercepcionToEmpleado, so
 * employee data follows the catalogue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.Data;
using ExcelWorkbook1.Models;
using System.Windows.Forms;
using ExcelWorkbook1.General.Forms;
using ExcelWorkbook1.Utils;

namespace ExcelWorkbook1.Controllers
{
    public class PercepcionController
    {
        /// <summary>
        /// Fetched once, when the class is first used, and shared by every method below.
        /// </summary>
        public static Worksheet catalogos = Globals.ThisWorkbook.Worksheets["CATALOGOS"];

        /// <summary>
        /// Counts leading non-blank headers in row 1 between BA and EL of EMPLEADOS, stopping at
        /// the first blank one; headers in BA, BB and BC with BD empty give 3, even if later
        /// columns are filled.
        /// </summary>
        public static int GetNumPercepcionesEstaticas()
        {
            Worksheet hojaEmpleados = Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            // The address is taken relative to the used range, so it matches sheet cells BA1:EL1
            // only when the used range starts at A1.
            Range headers = hojaEmpleados.UsedRange.Range["BA1", "EL1"];
            int numPercepciones = 0;

            for (int i = 1; i < headers.Columns.Count + 1; i++)
            {
                var cellHeader = headers.Columns.Cells[i];
                if (cellHeader.Text == null || cellHeader.Text == "")
                {
                    break;
                }
                else
                {
                    numPercepciones++;
                }
            }

            return numPercepciones;
        }

        /// <summary>
        /// Returns catalogue rows whose status is active; when frm is true and an employee is
        /// selected, that employee's temporary entries are appended and marked active.
        /// </summary>
        public static System.Data.DataTable GetPercepciones(bool frm)
        {
            DataTable table = new DataTable();

            var usedRange = catalogos.UsedRange;
            int lastRow = usedRange.Rows.Count;

            // The used range's row count serves as the bottom row; the blank-row check below
            // usually ends the scan sooner.
            Range busquedaCell = catalogos.Range["Y2", "AA" + lastRow.ToString()];

            for (int i = 1; i < busquedaCell.Columns.Count + 1; i++)
            {
                // With a single index, Cells walks the first row of the block, so the column names
                // come from the header cells at sheet row 2.
                table.Columns.Add(busquedaCell.Columns.Cells[i].Text);

            }
            // Range row 2 is sheet row 3, the first data row.
            for (int j = 2; j < busquedaCell.Rows.Count + 1; j++)
            {
                var Row = new List<string>();
                for (int k = 1; k < busquedaCell.Columns.Count + 1; k++)
                {
                    Row.Add(busquedaCell.Cells[j, k].Text);
                }
                if (string.IsNullOrEmpty(Row[0].ToString()) && string.IsNullOrEmpty(Row[1].ToString()))
                {
                    break;
                }

                // The status is upper-cased before comparison, so "activo" also matches; any other
                // text is left out.
                if (Row[2].ToString().ToUpper().Equals(StatusPercepcionDeduccion.ACTIVO.ToString()))
                    table.Rows.Add(Row.ToArray());
            }

            if (DetalleNomina.empleadoGlobal != null && frm)
            {
                // The lookup key is "HI" followed by the selected employee's RowValue; a null
                // result adds nothing.
                IncidenciaModel[] perceptionXEmployee = TemporalesController.GetPercepcionesTemporales("HI" + DetalleNomina.empleadoGlobal.RowValue);
                if(perceptionXEmployee != null)
                {
                    foreach (IncidenciaModel item in perceptionXEmployee)
                    {
                        List<string> Row = new List<string>();
                        Row.Add(item.Clave);
                        Row.Add(item.Descripcion);
                        Row.Add(StatusPercepcionDeduccion.ACTIVO.ToString());
                        table.Rows.Add(Row.ToArray());
                    }
                }
            }

            return table;
        }

        /// <summary>
        /// Marks every row whose key and description match as active, so duplicate rows all change.
        /// </summary>
        public static void ActivarPercepcion(string clave, string descripcion)
        {
            var usedRange = catalogos.UsedRange;
            catalogos.Unprotect(Type.Missing);
            usedRange.Locked = false;
            int lastRow = usedRange.Rows.Count;

            Range busquedaCell = catalogos.Range["Y2", "AA" + lastRow.ToString()];

            // Unlike the reads, this loop does not stop at a blank row; it checks each row up to
            // lastRow.
            for (int i = 2; i < busquedaCell.Rows.Count + 1; i++)
            {

                for (int j = 1; j < busquedaCell.Columns.Count + 1; j++)
                {
                    // The key and description pair is tested at each column offset, but the status
                    // written below always goes to the last column, AA, of that row.
                    if (busquedaCell.Cells[i, j].Text.Equals(clave) && busquedaCell.Cells[i, j + 1].Text.Equals(descripcion))
                    {
                        busquedaCell.Cells[i, busquedaCell.Columns.Count].Value2 = StatusPercepcionDeduccion.ACTIVO.ToString();
                        // The employee update takes its values from columns Y and Z of the matched
                        // row, not from the arguments.
                        NominaController.AddPercepcionToEmpleado(busquedaCell.Cells[i, 1].Value2.ToString(), busquedaCell.Cells[i, 2].Value2.ToString());
                    }
                }
            }
            // Saving comes before locking and protecting, so the sheet is stored while still
            // unprotected.
            Globals.ThisWorkbook.Save();
            usedRange.Locked = true;
            catalogos.Protect();
        }

        /// <summary>
        /// Mirrors ActivarPercepcion: it writes the inactive status and removes the entry from
        /// employees instead of adding it.
        /// </summary>
        public static void DesactivarPercepcion(string clave, string descripcion)
        {
            var usedRange = catalogos.UsedRange;
            catalogos.Unprotect(Type.Missing);
            usedRange.Locked = false;
            int lastRow = usedRange.Rows.Count;

            Range busquedaCell = catalogos.Range["Y2", "AA" + lastRow.ToString()];

            for (int i = 2; i < busquedaCell.Rows.Count + 1; i++)
            {

                for (int j = 1; j < busquedaCell.Columns.Count + 1; j++)
                {
                    if (busquedaCell.Cells[i, j].Text.Equals(clave) && busquedaCell.Cells[i, j + 1].Text.Equals(descripcion))
                    {
                        busquedaCell.Cells[i, busquedaCell.Columns.Count].Value2 = StatusPercepcionDeduccion.INACTIVO.ToString();
                        NominaController.DeletePercepcionToEmpleado(busquedaCell.Cells[i, 1].Value2.ToString(), busquedaCell.Cells[i, 2].Value2.ToString());
                    }
                }
            }
            Globals.ThisWorkbook.Save();
            usedRange.Locked = true;
            catalogos.Protect();
        }

        /// <summary>
        /// Same scan as GetPercepciones, keeping rows with the inactive status, and it never adds
        /// temporary entries.
        /// </summary>
        public static System.Data.DataTable GetPercepcionesInactivas()
        {
            DataTable table = new DataTable();

            var usedRange = catalogos.UsedRange;
            int lastRow = usedRange.Rows.Count;

            Range busquedaCell = catalogos.Range["Y2", "AA" + lastRow.ToString()];

            for (int i = 1; i < busquedaCell.Columns.Count + 1; i++)
            {
                table.Columns.Add(busquedaCell.Columns.Cells[i].Text);

            }
            for (int j = 2; j < busquedaCell.Rows.Count + 1; j++)
            {
                var Row = new List<string>();
                for (int k = 1; k < busquedaCell.Columns.Count + 1; k++)
                {
                    Row.Add(busquedaCell.Cells[j, k].Text);
                }
                if (string.IsNullOrEmpty(Row[0].ToString()) && string.IsNullOrEmpty(Row[1].ToString()))
                {
                    break;
                }

                if (Row[2].ToString().ToUpper().Equals(StatusPercepcionDeduccion.INACTIVO.ToString()))
                    table.Rows.Add(Row.ToArray());
            }

            return table;
        }

        /// <summary>
        /// Appends the item below the last catalogue row; when the key or description is empty,
        /// only a warning is shown and the sheet is left untouched.
        /// </summary>
        public static void AddPercepcion(PercepcionModel item)
        {
            if (!string.IsNullOrEmpty(item.Clave) && !string.IsNullOrEmpty(item.Descripcion))
            {
                int emptyRow = 2;
                DataTable table = new DataTable();

                var usedRange = catalogos.UsedRange;
                catalogos.Unprotect(Type.Missing);
                usedRange.Locked = false;
                int lastRow = usedRange.Rows.Count;

                // Only Y and Z are scanned here, because the end of the data is found from the key
                // and description alone.
                Range busquedaCell = catalogos.Range["Y2", "Z" + lastRow.ToString()];

                for (int i = 1; i < busquedaCell.Columns.Count + 1; i++)
                {
                    table.Columns.Add(busquedaCell.Columns.Cells[i].Text);

                }
                for (int j = 2; j < busquedaCell.Rows.Count + 1; j++)
                {
                    var Row = new List<string>();
                    for (int k = 1; k < busquedaCell.Columns.Count + 1; k++)
                    {
                        Row.Add(busquedaCell.Cells[j, k].Text);
                    }
                    if (string.IsNullOrEmpty(Row[0].ToString()) && string.IsNullOrEmpty(Row[1].ToString()))
                    {
                        break;
                    }
                    // Range row j is sheet row j + 1, so this holds the sheet row of the last data
                    // row; with data in range rows 2 to 4 it ends as 5, and the increment below
                    // gives sheet row 6.
                    emptyRow = j + 1;
                    table.Rows.Add(Row.ToArray());
                }
                // With no data rows emptyRow stays 2, so the write goes to row 3, below the
                // header row.
                emptyRow++;

                usedRange.Range["Y" + emptyRow].Value2 = item.Clave;
                usedRange.Range["Z" + emptyRow].Value2 = item.Descripcion;
                // No duplicate check is made, so an existing key can be appended again.
                usedRange.Range["AA" + emptyRow].Value2 = item.Status.ToString();
                Globals.ThisWorkbook.Save();

                // The message box is modal, so the sheet stays unprotected until the user closes
                // it.
                MessageBox.Show("Guardado exitosamente");
                usedRange.Locked = true;
                catalogos.Protect();
            }
            else
            {
                MessageBox.Show("No debes dejar campos vacíos");
            }
        }

        /// <summary>
        /// Appends a new active row with the fixed key 016 and the given description, then adds it
        /// to employees.
        /// </summary>
        public static void AddOtraPercepcion(string descripcion)
        {
            if (!string.IsNullOrEmpty(descripcion))
            {
                // This counter starts one lower than in AddPercepcion and holds j instead of j +
                // 1; the increment and the +1 in the writes make up the difference.
                int emptyRow = 1;
                DataTable table = new DataTable();

                var usedRange = catalogos.UsedRange;
                catalogos.Unprotect(Type.Missing);
                usedRange.Locked = false;
                int lastRow = usedRange.Rows.Count;

                Range busquedaCell = catalogos.Range["Y2", "AA" + lastRow.ToString()];

                for (int i = 1; i < busquedaCell.Columns.Count + 1; i++)
                {
                    table.Columns.Add(busquedaCell.Columns.Cells[i].Text);

                }
                for (int j = 2; j < busquedaCell.Rows.Count + 1; j++)
                {
                    var Row = new List<string>();
                    for (int k = 1; k < busquedaCell.Columns.Count + 1; k++)
                    {
                        Row.Add(busquedaCell.Cells[j, k].Text);
                    }
                    if (string.IsNullOrEmpty(Row[0].ToString()) && string.IsNullOrEmpty(Row[1].ToString()))
                    {
                        break;
                    }
                    // With data in j = 2..4, emptyRow is 4. The increment and the +1 below give
                    // row 6, the same row AddPercepcion would choose; with no data, row 3.
                    emptyRow = j;
                    table.Rows.Add(Row.ToArray());
                }
                emptyRow++;

                // The leading apostrophe makes Excel store the key as text, so the leading zero is
                // kept.
                usedRange.Range["Y" + (emptyRow + 1)].Value2 = "'016";
                usedRange.Range["Z" + (emptyRow + 1)].Value2 = descripcion;
                usedRange.Range["AA" + (emptyRow + 1)].Value2 = StatusPercepcionDeduccion.ACTIVO.ToString();
                // Employees get the key without the apostrophe, matching the text Excel shows in
                // the cell.
                NominaController.AddPercepcionToEmpleado("016", descripcion);
                Globals.ThisWorkbook.Save();

                MessageBox.Show("Guardado exitosamente");
                usedRange.Locked = true;
                catalogos.Protect();
            }
            else
            {
                MessageBox.Show("No debes dejar campos vacíos");
            }
        }
    }
}

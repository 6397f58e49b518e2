/*
 * Reads and extends the perception columns of the EMPLEADOS sheet, where each header cell holds a
 * perception's description as its value and its key as its cell comment. Reading walks the headers
 * left to right and stops at the first blank one, building a perception for each non-empty amount
 * in a given row. Adding writes a new header into the first blank column while the sheet is
 * briefly unprotected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using ExcelWorkbook1;

using System.Windows.Forms;
using ExcelWorkbook1.Models;

namespace ExcelWorkbook1.Controllers
{
    public static partial class NominaController
    {
        private static List<NominaPercepcionesPercepcion> llenarPercepciones(string rowValue)
        {
            // Throws if rowValue is not an integer; the range starts at sheet row 1, so the number
            // addresses the sheet row directly.
            int row = int.Parse(rowValue);
            List<NominaPercepcionesPercepcion> percepciones = new List<NominaPercepcionesPercepcion>();
            var Empleados = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            var rangoUsado = Empleados.UsedRange;
            var cells = rangoUsado.Range[FirstPercepcion + "1", LastPercepcion + rangoUsado.Rows.Count];
            for (int i = 1; i <= cells.Columns.Count; i++)
            {
                // A blank header ends the scan, so columns to the right of a gap are never read.
                if ((cells.Columns.Cells[i].Value != null))
                {
                    string concepto = cells.Columns.Cells[i].Value.ToString();
                    string clave = (cells.Columns.Cells[i] as Excel.Range).Comment.Text();
                    // Empty amount cells are skipped, so the employee gets only the perceptions
                    // filled in on their row.
                    if (cells.Cells[i][row].Value != null)
                    {
                        NominaPercepcionesPercepcion percepcion = new NominaPercepcionesPercepcion();
                        percepcion.Clave = clave;
                        percepcion.Concepto = concepto;
                        string importe = cells.Cells[i][row].Value.ToString();
                        percepcion.ImporteExento = 0;
                        // The whole amount counts as taxed and the exempt part stays zero; both
                        // parses throw on non-numeric text.
                        percepcion.ImporteGravado = decimal.Parse(importe);
                        percepcion.TipoPercepcion = int.Parse(clave);
                        percepciones.Add(percepcion);
                    }
                }
                else break;
            }
            return percepciones;
        }
        public static void AddPercepcionToEmpleado(string clave, string descripcion)
        {
            var Empleados = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            var rangoUsado = Empleados.UsedRange;
            var cells = rangoUsado.Range[FirstPercepcion + "1", LastPercepcion + rangoUsado.Rows.Count];
            for (int i = 1; i <= cells.Columns.Count; i++)
            {
                // Only the first blank header is filled; when none is blank, nothing is added.
                if (cells.Columns.Cells[i].Value == null)
                {
                    Empleados.Unprotect();
                    cells.Locked = false;
                    cells.Columns.Cells[i].Value = descripcion;
                    (cells.Columns.Cells[i] as Excel.Range).AddComment(Utils.Helper.AgregarCeros(clave));
                    if (General.Forms.DetalleNomina.desdeNomina)
                    {
                        // When opened from the payroll detail, the new column's address is also
                        // recorded.
                        AddPercepcionTemporalToList(Utils.Helper.RangeAddress(cells.Columns.Cells[i]));
                    }
                    cells.Locked = true;
                    Empleados.Protect();
                    break;
                }
            }
        }
    }
}

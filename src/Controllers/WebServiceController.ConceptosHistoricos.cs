/*
 * Copies one employee's perception and deduction amounts from the EMPLEADOS sheet into a given row
 * of two historical ranges. It finds the employee's row by key, then walks the heading rows of two
 * fixed column blocks. Each value goes under the historical column whose heading text matches.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;

namespace ExcelWorkbook1.Controllers
{
    public static partial class WebServiceController
    {
        /// <summary>
        /// The fila argument is shifted down by one before it indexes rows of the historical
        /// ranges.
        /// </summary>
        public static void AgregarPercepcionesyDeduccionesHistoricas(int fila, string clave, Range rangoPercepcionesHistorico, Range rangoDeduccionesHistorico)
        {
            Excel.Worksheet hoja = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            Range rng = hoja.UsedRange;
            // Each block's first row holds the concept headings used as match keys. Rows inside
            // these blocks count from the top of the sheet's used range.
            Range rngPercepcionesEmpleado = rng.Range["BA1", "CO" + rng.Rows.Count];
            Range rngDeduccionesEmpleado = rng.Range["EP1", "FM" + rng.Rows.Count];

            int filaEmpleado = 0;
            int r = 0;
            // The search starts at row 2 to skip the heading row. The first matching key wins; an
            // empty key cell matches nothing, and with no match there is nothing to copy.
            for (r = 2; r <= rng.Rows.Count; r++)
            {
                if (rng.Range["A" + r].Value + "" == clave)
                {
                    filaEmpleado = r;
                    break;
                }
            }
            if (filaEmpleado == 0) return;

            int c = 0;
            // Headings are read left to right, and the first empty heading ends the scan, so
            // headings after a blank column are never copied.
            for (c = 1; c <= rngPercepcionesEmpleado.Columns.Count; c++)
            {
                if (rngPercepcionesEmpleado.Cells[c].Value != null)
                {
                    int i = 0;
                    for (i = 1; i <= (rangoPercepcionesHistorico.Columns.Count); i++)
                    {
                        // The heading text is compared with the historical range's first-row
                        // cells, and only the first match is used. If the employee's cell is
                        // empty, nothing is written and the historical cell keeps its value.
                        if (rngPercepcionesEmpleado.Rows[filaEmpleado].Cells[c].Value != null && rngPercepcionesEmpleado.Cells[c].Value.ToString() == rangoPercepcionesHistorico.Cells[i].Value.ToString())
                        {
                            // Rows are relative to the historical range, so fila 5 writes into its
                            // fourth row.
                            rangoPercepcionesHistorico.Rows[fila - 1].Cells[i].Value2 = rngPercepcionesEmpleado.Rows[filaEmpleado].Cells[c].Value.ToString();
                            break;
                        }
                    }
                }
                else
                {
                    break;
                }
            }

            int q = 0;
            // Deductions follow the same heading-match and stop-at-blank rules as perceptions.
            for (q = 1; q <= (rngDeduccionesEmpleado.Columns.Count); q++)
            {
                if (rngDeduccionesEmpleado.Cells[q].Value != null)
                {
                    int x = 0;
                    for (x = 1; x <= (rangoDeduccionesHistorico.Columns.Count); x++)
                    {
                        if (rngDeduccionesEmpleado.Rows[filaEmpleado].Cells[q].Value != null && rngDeduccionesEmpleado.Cells[q].Value.ToString() == rangoDeduccionesHistorico.Cells[x].Value.ToString())
                        {
                            rangoDeduccionesHistorico.Rows[fila - 1].Cells[x].Value2 = rngDeduccionesEmpleado.Rows[filaEmpleado].Cells[q].Value.ToString();
                            break;
                        }
                    }
                }
                else
                {
                    break;
                }
            }
        }
    }
}

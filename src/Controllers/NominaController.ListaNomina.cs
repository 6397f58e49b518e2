/*
 * Turns workbook sheets into payroll data. It reads one employee row's deduction columns from the
 * EMPLEADOS sheet into deduction records, numbers the shared payroll list with positions and row
 * numbers, and checks whether a sheet row has its first two cells filled.
 */
using ExcelWorkbook1.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelWorkbook1.Controllers
{
    public static partial class NominaController
    {
        /// <summary>
        /// Reads header columns left to right, stopping at the first empty header, so a gap ends
        /// the list even if later columns hold data; headers whose employee cell is empty are
        /// skipped.
        /// </summary>
        private static List<NominaDeduccionesDeduccion> llenarDeducciones(string rowValue)
        {
            int row = int.Parse(rowValue);
            var deducciones = new List<NominaDeduccionesDeduccion>();

            Excel.Worksheet ws = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];

            Excel.Range range = ws.UsedRange;
            Excel.Range rangoDeducciones = range.Range[FirstDeduccion + 1, LastDeduccion + range.Rows.Count];

            for (int i = 1; i <= rangoDeducciones.Columns.Count; i++)
            {
                if (rangoDeducciones.Columns.Cells[i].Value != null)
                {
                    var concepto = rangoDeducciones.Columns.Cells[i].Value.ToString();
                    // The header cell's comment text is the deduction key and must parse as an
                    // integer, since it also becomes TipoDeduccion.
                    var Clave = (rangoDeducciones.Columns.Cells[i] as Microsoft.Office.Interop.Excel.Range).Comment.Text();

                    // The employee's cell is located by the row index within rangoDeducciones, not
                    // by a fixed worksheet row.
                    if (rangoDeducciones.Cells[i][row].Value != null)
                    {
                        var deduccion = new NominaDeduccionesDeduccion();
                        deduccion.Clave = Clave;
                        deduccion.Concepto = concepto;

                        var data = rangoDeducciones.Cells[i][row].Value.ToString();

                        // The whole amount counts as exempt with zero taxed; decimal.Parse throws
                        // on non-numeric cell text.
                        deduccion.ImporteExento = decimal.Parse(data);
                        deduccion.ImporteGravado = 0;
                        deduccion.TipoDeduccion = int.Parse(Clave);
                        deducciones.Add(deduccion);
                    }
                }
                else
                {
                    break;
                }
            }

            return deducciones;
        }

        /// <summary>
        /// Updates the shared list in place: entry i gets Index i and RowValue i+7, so the third
        /// entry gets 2 and "9".
        /// </summary>
        public static List<EmpleadoNominaModel> GetListaNomina()
        {
            Excel.Worksheet ws = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["NOMINA"];
            
            var range = ws.UsedRange;
            int rows = range.Rows.Count;

            var range2 = ws.UsedRange;
            int startRow = 7;

            var row = 7;
            int i = 0;

            foreach (var nm in globalListaNomina)
            {
                globalListaNomina[i].Index = i;
                globalListaNomina[i].RowValue = row.ToString();

                startRow = startRow + 1;
                row = row + 1;
                i += 1;
            }

            return globalListaNomina;
        }

        /// <summary>
        /// Blank cells give a null Value2, so either column A or B being empty makes the row
        /// invalid.
        /// </summary>
        public static bool validarFila(int row, Excel.Range range)
        {
            object value = range.Range[$"A{row}"].Value2;

            if (value == null || range.Range[$"B{row}"].Value2 == null)
            {
                return false;
            }
            return true;
        }
    }
}

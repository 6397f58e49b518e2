/*
 * Edits the workbook's EMPLEADOS and NOMINA sheets. It removes deduction columns whose header
 * matches a description, writes a new deduction header into the first empty header cell, and
 * clears the payroll data rows. Each method unprotects its sheet and unlocks the range it edits,
 * then locks and protects again afterwards. The deduction methods work on the columns from
 * FirstDeduccion to LastDeduccion, reading the header in row 1.
 */
using ExcelWorkbook1.General.Forms;
using ExcelWorkbook1.Utils;
using Microsoft.Office.Interop.Excel;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ExcelWorkbook1.Controllers
{
    public static partial class NominaController
    {
        public static void DeleteDeduccionToEmpleado(string clave, string descripcion)
        {
            Worksheet empleados = (Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            Microsoft.Office.Interop.Excel.Range useRange = empleados.UsedRange;
            // Excel resolves addresses passed to Range.Range relative to the used range's top-left
            // cell, so these match sheet addresses only when the used range starts at A1.
            Microsoft.Office.Interop.Excel.Range rangoDeducciones = useRange.Range[FirstDeduccion + "1", LastDeduccion + useRange.Rows.Count];
            int borradas = 0;
            for (int i = 1; i <= rangoDeducciones.Columns.Count; i++)
            {
                // With a single index and i no larger than the column count, Cells[i] walks the
                // first row, so each check reads a column header.
                if (rangoDeducciones.Columns.Cells[i].Value != null)
                {
                    // This is a substring match, so a description of "IMSS" would also delete a
                    // header such as "IMSS PATRONAL".
                    if (rangoDeducciones.Columns.Cells[i].Value.ToString().Contains(descripcion.Trim()))
                    {
                        empleados.Unprotect(Missing.Value);
                        rangoDeducciones.Locked = false;
                        (rangoDeducciones.Columns.Cells[i] as Microsoft.Office.Interop.Excel.Range).EntireColumn.Delete(Type.Missing);
                        rangoDeducciones.Locked = true;
                        empleados.Protect(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                        // The next column shifted into index i, so it is looked at again.
                        borradas++;
                        // Every deleted column counts, so one blank column per deletion can be
                        // restored at the end of the block.
                        i--;
                    }
                }
                else
                {
                    // An empty header ends the deduction block. A blank column is inserted there
                    // for each deleted one, so the block keeps its width.
                    empleados.Unprotect(Missing.Value);
                    rangoDeducciones.Locked = false;
                    // Inserting at index i places the new columns where the empty header was,
                    // which keeps any columns to the right of the block in place.
                    for (; borradas > 0; borradas--)
                        (rangoDeducciones.Columns.Cells[i] as Microsoft.Office.Interop.Excel.Range).EntireColumn.Insert(XlInsertShiftDirection.xlShiftToRight, XlInsertFormatOrigin.xlFormatFromRightOrBelow);
                    rangoDeducciones.Locked = true;
                    empleados.Protect(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    break;
                }
            }
        }

        public static void AddDeduccionToEmpleado(string clave, string descripcion)
        {
            Worksheet empleados = (Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            Microsoft.Office.Interop.Excel.Range useRange = empleados.UsedRange;
            Microsoft.Office.Interop.Excel.Range rangoDeducciones = useRange.Range[FirstDeduccion + "1", LastDeduccion + useRange.Rows.Count];
            for (int i = 1; i <= rangoDeducciones.Columns.Count; i++)
            {
                // Only the first empty header is filled. If the block has no empty header, nothing
                // is written or saved.
                if (rangoDeducciones.Columns.Cells[i].Value == null)
                {
                    empleados.Unprotect(Missing.Value);
                    rangoDeducciones.Locked = false;
                    rangoDeducciones.Columns.Cells[i].Value = descripcion;
                    (rangoDeducciones.Columns.Cells[i] as Microsoft.Office.Interop.Excel.Range).AddComment(Helper.AgregarCeros(clave));
                    // When DetalleNomina.desdeNomina is set, the new header's address is recorded
                    // through AddDeduccionTemporalToList.
                    if (DetalleNomina.desdeNomina) AddDeduccionTemporalToList(Helper.RangeAddress(rangoDeducciones.Columns.Cells[i]));
                    // The save happens while the sheet is still unprotected, before the lock and
                    // protection are restored.
                    Globals.ThisWorkbook.Save();
                    rangoDeducciones.Locked = true;
                    empleados.Protect(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    break;
                }
            }
        }

        public static void VaciarSheetNomina()
        {
            Worksheet nomina = (Worksheet)Globals.ThisWorkbook.Worksheets["NOMINA"];
            Microsoft.Office.Interop.Excel.Range useRange = nomina.UsedRange;
            nomina.Unprotect(Missing.Value);
            nomina.UsedRange.Locked = false;
            int rowCount = useRange.Rows.Count;
            // Rows 1 to 6 are kept. With 10 used rows, 10 - 6 = 4, so A7:U10 is cleared. With 6 or
            // fewer rows, nothing is cleared.
            if (rowCount - 6 > 0)
            {
                // Setting Value2 to null clears only the values, so formatting in columns A to U
                // stays.
                useRange.Range["A7", "U" + rowCount].Value2 = null;
            }
            nomina.UsedRange.Locked = true;
            nomina.Protect(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
        }
    }
}

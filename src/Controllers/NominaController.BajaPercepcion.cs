/*
 * Removes perceptions from the workbook in two ways. One walks a list of cell addresses kept in
 * column AS of CATALOGOS, deactivates the perception found at each address on EMPLEADOS, and
 * clears that entry. The other deletes EMPLEADOS columns whose header contains a given
 * description. Both unprotect a sheet just around each write and protect it again afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel.Channels;
using System.Runtime.InteropServices;



using Microsoft.Office.Interop.Excel;
using System.ServiceModel;
using ExcelWorkbook1.Controllers;

namespace ExcelWorkbook1.Controllers
{
    public static partial class NominaController
    {
        public static void DeletePercepcionesTemporalesFromList()
        {
            Worksheet hoja = (Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];
            Worksheet hojaEmpleados = Globals.ThisWorkbook.Worksheets["EMPLEADOS"];

            // The list starts at AS2 and ends at the first empty cell. For example, entries in AS2
            // and AS3 stop the loop at AS4.
            int i = 2;
            string direccion = hoja.Range["AS" + i].Value2 + "";

            while (true)
            {
                if (hoja.Range["AS" + i].Value2 == null)
                {
                    break;
                }
                direccion = hoja.Range["AS" + i].Value2 + "";
                // The EMPLEADOS cell at the stored address supplies both arguments: its comment
                // text and its value as a string.
                PercepcionController.DesactivarPercepcion(hojaEmpleados.Range[direccion].Comment.Text(), hojaEmpleados.Range[direccion].Value2 + "");
                hoja.Unprotect();
                hoja.UsedRange.Locked = false;
                hoja.Range["AS" + i].Value2 = null;
                hoja.UsedRange.Locked = true;
                hoja.Protect();

                i = ++i;

            }
        }

        public static void DeletePercepcionToEmpleado(String clave, string descripcion)
        {

            Worksheet hojaEmpleado = (Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];

            Range range = hojaEmpleado.UsedRange;
            // The range runs from row 1 of FirstPercepcion to the last used row of LastPercepcion.
            // Cells[i] walks its header row from left to right.
            Range rangoPercepciones = range.get_Range(FirstPercepcion + "1", LastPercepcion + range.Rows.Count);

            // Each match deletes its whole column, so the next column shifts into the same index,
            // which is looked at again.
            int borradas = 0;
            for (int i = 1; i <= rangoPercepciones.Columns.Count; i++)
            {
                if (rangoPercepciones.Columns.Cells[i].Value != null)
                {

                    // This is a substring match on the trimmed description, so "Bono" also matches
                    // a header such as "Bono extra".
                    if (rangoPercepciones.Columns.Cells[i].Value.ToString().Contains(descripcion.Trim()))
                    {

                        hojaEmpleado.Unprotect();
                        rangoPercepciones.Locked = false;
                        (rangoPercepciones.Columns.Cells[i] as Range).EntireColumn.Delete(Type.Missing);
                        rangoPercepciones.Locked = true;
                        hojaEmpleado.Protect();
                        borradas++;
                        i--;

                    }
                }
                else
                {
                    // The first empty header gets a blank column inserted for each deleted one, and
                    // the scan stops there.
                    hojaEmpleado.Unprotect();
                    rangoPercepciones.Locked = false;
                    // Each deleted column gets a blank one back. For example, two deletions insert
                    // two columns before the first empty header, so the columns after it end up
                    // where they started.
                    for (; borradas > 0; borradas--)
                        (rangoPercepciones.Columns.Cells[i] as Range).EntireColumn.Insert(XlInsertShiftDirection.xlShiftToRight, XlInsertFormatOrigin.xlFormatFromRightOrBelow);
                    rangoPercepciones.Locked = true;
                    hojaEmpleado.Protect();
                    break;
                }
            }
        }
    }
}

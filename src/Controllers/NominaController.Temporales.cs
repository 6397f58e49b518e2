/*
 * Keeps two lists of cell addresses on the CATALOGOS sheet, temporary perceptions in column AS and
 * temporary deductions in column AT, each starting at row 2 and ending at its first empty cell.
 * The Add methods write an address into the first empty cell of their column.
 * DeleteDeduccionesTemporalesFromList later walks column AT, treats each entry as a cell on the
 * EMPLEADOS sheet, deactivates that deduction through DeduccionController and empties the entry.
 * DeleteAllHorasIncapacidades separately clears columns HG and HH on EMPLEADOS.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Reflection;

namespace ExcelWorkbook1.Controllers
{
    public static partial class NominaController
    {
        /* In this file only manipulate the excel info */


        #region NominaTemporal_handling

        public static void AddPercepcionTemporalToList(string direccion) 
        {
            // Unprotect and unlock the sheet first, since writing to a locked cell of a protected
            // sheet fails; this method does not protect it again.
            Worksheet hojaCatalogos = (Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];
            hojaCatalogos.Unprotect(Missing.Value);
            hojaCatalogos.UsedRange.Locked = false;
            
            // Row 1 is skipped and the scan stops at the first empty cell, so if AS2 and AS3 hold
            // values and AS4 is empty, the address goes into AS4, and a gap higher up is filled
            // before later rows.
            int i = 2;
            while(true)
            {
                if(hojaCatalogos.Range["AS" + i, Type.Missing].Value2 == null)
                {
                    //buscamos la primera celda "AS" disponible y escribimos en ella la percepcion
                    hojaCatalogos.Range["AS" + i, Type.Missing].Value2 = direccion;//aqui el contenido de la celda

                    return;
                }
                else
                {
                    i++; // de lo contrario checamos si esta desponible la celda siguiente (en la misma columna "AS")
                }
            }

        }

        /// <summary>
        /// Same steps as AddPercepcionTemporalToList but for column AT, the list that
        /// DeleteDeduccionesTemporalesFromList reads back.
        /// </summary>
        public static void AddDeduccionTemporalToList(string direccion)
        {
            Worksheet hojaCatalogos = (Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];
            hojaCatalogos.Unprotect(Missing.Value);
            hojaCatalogos.UsedRange.Locked = false;

            int i = 2;
            while (true)
            {
                if (hojaCatalogos.Range["AT" + i, Type.Missing].Value2 == null)
                {
                    //buscamos la primera celda "AT" disponible y escribimos en ella la deduccion
                    hojaCatalogos.Range["AT" + i, Type.Missing].Value2 = direccion;//aqui el contenido de la celda

                    return;
                }
                else
                {
                    i++; // de lo contrario checamos si esta desponible la celda siguiente (en la misma columna "AT")
                }
            }

        }

        #endregion


        #region Deducciones_handling

        public static void DeleteDeduccionesTemporalesFromList()
        {
            Worksheet hojaCatalogos = (Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];
            Worksheet wsEmp = (Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];

            int i = 2;

            string direccion = hojaCatalogos.Range["AT" + i, Type.Missing].Value2 + "";
            while (true)
            {
                // The first empty AT cell ends the list, so entries below a gap are not processed.
                if (hojaCatalogos.Range["AT" + i, Type.Missing].Value2 == null)
                {
                    break;
                }
                else
                {
                    direccion = hojaCatalogos.Range["AT" + i, Type.Missing].Value2 + "";
                    // The stored address names a cell on EMPLEADOS; its comment text and its value
                    // are passed to DesactivarDeduccion, so that cell needs a comment, as Comment
                    // is read with no null check.
                    DeduccionController.DesactivarDeduccion(wsEmp.Range[direccion, Type.Missing].Comment.Text(), wsEmp.Range[direccion, Type.Missing].Value2 + "");
                    // The sheet is unprotected only around clearing this one entry and protected
                    // again right after, so an exception in DesactivarDeduccion leaves that entry
                    // in place.
                    hojaCatalogos.Unprotect(Missing.Value);
                    hojaCatalogos.UsedRange.Locked = false;
                    hojaCatalogos.Range["AT" + i, Type.Missing].Value2 = null;
                    hojaCatalogos.UsedRange.Locked = true;
                    hojaCatalogos.Protect(Missing.Value, Missing.Value, Missing.Value,
                        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                        Missing.Value);
                }
                // i advances after clearing, so the next read looks at the following row.
                i++;
            }

        }

        #endregion



        #region HorasIncapacidad

        public static void DeleteAllHorasIncapacidades()
        {
            Worksheet hojaEmpleados = (Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            hojaEmpleados.Unprotect(Missing.Value);
            hojaEmpleados.UsedRange.Locked = false;
            int i = 2;

            // Covers rows 2 through UsedRange.Rows.Count, e.g. a count of 50 gives rows 2 to 50;
            // the count is read again on each pass.
            while (i < hojaEmpleados.UsedRange.Rows.Count+1)
            {
                if(hojaEmpleados.Range["HG" + i, Type.Missing].Value2 != null)
                {
                    hojaEmpleados.Range["HG" + i, Type.Missing].Value2 = null;
                }

                i++;
            }

            // HH is cleared in a second pass over the same rows.
            i = 2;
            while (i < hojaEmpleados.UsedRange.Rows.Count + 1)
            {
                if (hojaEmpleados.Range["HH" + i, Type.Missing].Value2 != null)
                {
                    hojaEmpleados.Range["HH" + i, Type.Missing].Value2 = null;
                }

                i++;
            }

            // Lock and protect the sheet again once both columns are empty.
            hojaEmpleados.UsedRange.Locked = true;
            hojaEmpleados.Protect(Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                Missing.Value);
        }

        #endregion
    }
}

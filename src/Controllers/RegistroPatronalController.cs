/*
 * Keeps a two-column catalogue on the CATALOGOS sheet, with keys in column AM and names in column
 * AN. It can read the catalogue into a DataTable, append one entry, or replace the whole list with
 * a table's contents. Reading treats row 2 as column headers and rows from 3 down as entries.
 * Adding and replacing both unprotect the sheet, write the cells, then lock the cells and protect
 * the sheet again; only adding saves the workbook.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;
using ExcelWorkbook1.Models;
using ExcelWorkbook1.Utils;
using System.Reflection;
using Newtonsoft.Json;

namespace ExcelWorkbook1.Controllers
{
    public static class RegistroPatronalController
    {
        /// <summary>
        /// Resolved once, when the class is first used, and shared by GetRegistrosPatronales and
        /// AddRegistroPatronal; UpdateRegistroPatronal looks the sheet up by name on its own.
        /// </summary>
        public static Microsoft.Office.Interop.Excel.Worksheet catalogos = Globals.ThisWorkbook.Worksheets["CATALOGOS"];

        public static DataTable GetRegistrosPatronales()
        {
            var tablaRegistros = new DataTable();

            // The count of used rows is taken as the last sheet row, so 10 used rows gives
            // AM2:AN10.
            var rows = catalogos.UsedRange.Rows.Count;

            var rangoRegistros = catalogos.Range["AM2", $"AN{rows}"];

            // Column names are the texts of the range's first row, cells AM2 and AN2.
            for (int i = 1; i < rangoRegistros.Columns.Count + 1; i++)
                tablaRegistros.Columns.Add(rangoRegistros.Columns.Cells[i].Text);

            // Range row i is sheet row i+1, so data starts at sheet row 3. Reading stops at the
            // first row where both cells are blank, so entries below such a gap are not returned.
            for (int i = 2;  i <  rangoRegistros.Rows.Count + 1; i++)
            {
                List<string> contenidoFilaRegistro = new List<string>();
                for (int j = 1; j < rangoRegistros.Columns.Count + 1; j++)
                {
                    contenidoFilaRegistro.Add(rangoRegistros.Cells[i,j].Text);
                }
                if (String.IsNullOrEmpty(contenidoFilaRegistro[0].ToString()) && String.IsNullOrEmpty(contenidoFilaRegistro[1].ToString()))
                    break;
                tablaRegistros.Rows.Add(contenidoFilaRegistro.ToArray());

            }


            return tablaRegistros;
        }

        public static void AddRegistroPatronal(DepartamentoModel item)
        {
            // The key's uniqueness in column AM is checked before the check for blank fields, and
            // each failure throws its own message.
            if (Helper.ValidarClaveUnica(catalogos.UsedRange, "AM", item.Clave))
            {
                if (!String.IsNullOrEmpty(item.Clave) && !String.IsNullOrEmpty(item.Nombre))
                {
                    var rows = catalogos.UsedRange.Rows.Count;

                    catalogos.Unprotect(Type.Missing);
                    catalogos.UsedRange.Locked = false;

                    var rangoRegistros = catalogos.UsedRange.Range["AM1", $"AN{rows}"];

                    // Because this range starts at AM1, index j maps straight to sheet row j. The
                    // entry goes into the first row whose key cell is blank, at the latest the row
                    // below the used range.
                    for (int j = 2;  j <= rows + 1; j++)
                    {
                        if (rangoRegistros.Cells[j, 1].Text == "" || rangoRegistros.Cells[j, 1].Text == null) 
                        { 
                            (rangoRegistros.Cells[j, 1]).Value2 = item.Clave;
                            (rangoRegistros.Cells[j, 2]).Value2 = item.Nombre;
                            break;
                        }
                            
                    }

                    // Only this method saves the workbook; UpdateRegistroPatronal writes without
                    // saving.
                    Globals.ThisWorkbook.Save();

                    catalogos.UsedRange.Locked = true;
                    catalogos.Protect();
                }
                else
                {
                    throw new Exception("No debes dejar campos vacíos");
                }
            }
            else
            {
                throw new Exception("Ya existe un registro con ese alias");
            }
        }

        public static void UpdateRegistroPatronal(DataTable tablaRegistrosPatronales)
        {
            Excel.Worksheet worksheet = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];

            var maxRows = worksheet.UsedRange.Rows.Count;

            // Starts at AM3, which skips the header row, so range row i is sheet row i+2.
            var rangoRegistros = worksheet.Range["AM3", $"AN{maxRows}"];

            worksheet.Unprotect(Type.Missing);

            rangoRegistros.Locked = false;

            // Entries are cleared from the top down to the first row where either cell is null or
            // empty; rows below that gap keep their values.
            for (int i = 1; i <= rangoRegistros.Rows.Count; i++)
            {
                if (rangoRegistros.Cells[i, 1].Value2 != null && rangoRegistros.Cells[i, 2].Value2 != null
                    && rangoRegistros.Cells[i, 1].Value2.ToString() != "" && rangoRegistros.Cells[i, 2].Value2.ToString() != "")
                {
                    (rangoRegistros.Cells[i, 1]).Value2 = "";
                    (rangoRegistros.Cells[i, 2]).Value2 = "";
                }
                else
                    break;

            }

            // Table rows are written in order from AM3 down, using the first two columns of each
            // row, so a three-row table fills AM3:AN5. Cells past the range's end still address
            // sheet cells, so a table with more rows is still written in full.
            if(tablaRegistrosPatronales.Rows.Count > 0)
                for (int i = 1; i <= tablaRegistrosPatronales.Rows.Count; i++)
                {
                    (rangoRegistros.Cells[i, 1]).Value2 = tablaRegistrosPatronales.Rows[i-1].ItemArray[0].ToString();
                    (rangoRegistros.Cells[i, 2]).Value2 = tablaRegistrosPatronales.Rows[i-1].ItemArray[1].ToString();
                }   

            rangoRegistros.Locked = true;

            worksheet.Protect();
        }
    }
}

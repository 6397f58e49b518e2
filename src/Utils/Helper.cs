/*
 * Static helpers for an Excel workbook add-in. They read catalog rows from the CATALOGOS sheet
 * into key/description lists, check column values for duplicates, pad codes with zeros, convert
 * strings to and from Base64, set up a grid's columns, and change protection and cell locking on
 * the workbook's sheets. GetCombo calls Validar to find where a catalog ends and AgregarCeros to
 * pad its keys.
 */
using ExcelWorkbook1.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelWorkbook1.Utils
{
    public static class Helper
    {
        public static string RangeAddress(Excel.Range rng)
        {
            // The row and column flags are false, so the address has no dollar signs, for example
            // "B3:D10".
            return rng.get_Address(false, false, Excel.XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
        }

        /// <summary>
        /// Reads down from initRow and stops at the first row where either cell is empty. The
        /// addresses are relative to the top-left cell of the used range, so they match the sheet's
        /// own addresses only when the used range starts at A1.
        /// </summary>
        public static List<EmpleadoKeyValue> GetCombo(string celdaClave, string celdaDescripcion, int initRow, bool agregarCeros)
        {
            var hojaCatalogos = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];
            var rangoCatalogos = hojaCatalogos.UsedRange;
            var listaCatalogo = new List<EmpleadoKeyValue>();

            while (Validar(initRow, celdaClave, celdaDescripcion, rangoCatalogos))
            {
                var empleadoKeyValue = new EmpleadoKeyValue();

                // Adding "" turns a numeric Value2 into text, such as 5 to "5", and gives
                // AgregarCeros a non-null string.
                if (agregarCeros) empleadoKeyValue.Clave = AgregarCeros(rangoCatalogos.Range[celdaClave + initRow].Value2 + "");
                else empleadoKeyValue.Clave = rangoCatalogos.Range[celdaClave + initRow].Value2 + "";

                empleadoKeyValue.Descripcion = rangoCatalogos.Range[celdaDescripcion + initRow].Value2;

                listaCatalogo.Add(empleadoKeyValue);

                initRow++;
            }

            return listaCatalogo;
        }

        /// <summary>
        /// Scans the column from row 1, which includes any header, until it reaches an empty cell.
        /// It returns false as soon as a cell's text matches clave exactly, including case.
        /// </summary>
        public static bool ValidarClaveUnica(Excel.Range range, string celdaHeader, string clave)
        {
            int currentRow = 1;
            while (!string.IsNullOrEmpty(range.Range[celdaHeader + currentRow].Value2 + ""))
            {
                if (range.Range[celdaHeader + currentRow].Value2.ToString().Equals(clave)) return false;

                currentRow++;
            }
            return true;
        }

        public static bool Validar(int currentRow, string celdaClave, string celdaDescripcion, Excel.Range rango)
        {
            // An empty cell's Value2 is null, so this is true only when both the key cell and the
            // description cell hold something.
            if (rango.Range[celdaClave + currentRow].Value2 != null && rango.Range[celdaDescripcion + currentRow].Value2 != null) return true;

            return false;
        }

        /// <summary>
        /// Pads to three characters: "7" becomes "007" and "42" becomes "042". An empty string and
        /// values of three or more characters are returned unchanged.
        /// </summary>
        public static string AgregarCeros(string value)
        {
            string newNumero = string.Empty;
            if (value.Length == 1)
            {
                newNumero = "00" + value;
            }
            else if (value.Length == 2)
            {
                newNumero = "0" + value;
            }
            else
            {
                newNumero = value;
            }
            return newNumero;
        }

        public static string EncodeTo64(string toEncode)
        {
            // ASCII encoding turns any non-ASCII character into '?', so the round trip through
            // DecodeFrom64 does not keep such characters.
            byte[] toEncodeAsBytes = System.Text.Encoding.ASCII.GetBytes(toEncode);
            return System.Convert.ToBase64String(toEncodeAsBytes);
        }

        public static string DecodeFrom64(string encodedData)
        {
            byte[] encodedDataAsBytes = System.Convert.FromBase64String(encodedData);
            return System.Text.Encoding.ASCII.GetString(encodedDataAsBytes);
        }
        public static void ColumnasVisibles(DataGridView grid)
        {
            // Only the columns at index 2 and 3 keep their visibility and get renamed; every other
            // column is hidden.
            foreach (DataGridViewColumn col in grid.Columns)
            {
                if (col.Index == 2 || col.Index == 3)
                {
                    if (col.Index == 2)
                    {
                        col.HeaderText = "DESCRIPCION";
                    }
                    else
                    {
                        col.HeaderText = "CANTIDAD";
                    }
                }
                else col.Visible = false;
            }
        }

        public static void DesbloquearRangos()
        {
            var wsEmpleados = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            var wsCatalogos = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];
            var wsHistorico = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["HISTORICO"];
            var wsConfiguracion = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["CONFIGURACION"];
            var wsNomina = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["NOMINA"];
            var wsMenu = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["MENU"];

            // Excel only lets Locked change on an unprotected sheet.
            wsEmpleados.Unprotect();
            wsCatalogos.Unprotect();
            wsHistorico.Unprotect();
            wsNomina.Unprotect();
            wsConfiguracion.Unprotect();
            wsMenu.Unprotect();

            // Every used range is first locked and then unlocked below. The method ends with each
            // sheet's used range unlocked and all six sheets unprotected.
            wsEmpleados.UsedRange.Locked = true;
            wsNomina.UsedRange.Locked = true;
            wsCatalogos.UsedRange.Locked = true;
            wsHistorico.UsedRange.Locked = true;
            wsConfiguracion.UsedRange.Locked = true;
            wsMenu.UsedRange.Locked = true;

            wsConfiguracion.UsedRange.Locked = false;
            wsMenu.UsedRange.Locked = false;
            wsNomina.UsedRange.Locked = false;
            wsEmpleados.UsedRange.Locked = false;
            wsCatalogos.UsedRange.Locked = false;
            wsHistorico.UsedRange.Locked = false;

            wsEmpleados.Unprotect();
            wsCatalogos.Unprotect();
            wsHistorico.Unprotect();
            wsNomina.Unprotect();
            wsMenu.Unprotect();
            wsConfiguracion.Unprotect();
        }
    }
}

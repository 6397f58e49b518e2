/*
 * Keeps a payment-method catalog in columns AV to AZ of the CATALOGOS worksheet, five columns per
 * entry: alias, payment form, payment method, account number and description. GetFormaPago reads
 * that block into a DataTable. AddFormaPago puts one entry in the first row with a blank alias,
 * and UpdateFormaPago clears the stored rows and rewrites them from a table. Both writers
 * unprotect the sheet and unlock the cells before writing, then lock the cells and protect the
 * sheet again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ExcelWorkbook1.Models;
using ExcelWorkbook1.Properties;
using ExcelWorkbook1.Utils;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ExcelWorkbook1.Controllers
{
    public static class FormaPagoController
    {
        /// <summary>
        /// The sheet is looked up once, when the class is first used, and GetFormaPago and
        /// AddFormaPago share it.
        /// </summary>
        public static Excel.Worksheet catalogos = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];
        public static DataTable GetFormaPago()
        {
            DataTable DtbFormasPago = new DataTable();
            Excel.Range rangoUsado = catalogos.UsedRange;
            int UtilRows = rangoUsado.Rows.Count;
            // The block ends at the row number equal to the used range's row count, so it spans
            // sheet rows 2 to that count.
            Excel.Range titulos = catalogos.Range["AV2", "AZ" + UtilRows];

            // Column names come from the block's first row, sheet row 2. Indexing Cells by one
            // number walks that row left to right, so i from 1 to 5 gives AV2 to AZ2.
            for (int i = 1; i <= titulos.Columns.Count; i++)
                DtbFormasPago.Columns.Add(titulos.Columns.Cells[i].Text);
            // Data starts at block row 2, which is sheet row 3. Cells are read through Text, so
            // each value is the string Excel displays.
            for (int i = 2; i <= titulos.Rows.Count; i++)
            {
                List<string> RenglonTemp = new List<string>();
                for (int j = 1; j <= titulos.Columns.Count; j++)
                    RenglonTemp.Add(titulos.Cells[i, j].Text);

                // Reading stops at the first row whose alias and payment form are both blank. A
                // row with only one of the two blank is still added.
                if (string.IsNullOrEmpty(RenglonTemp[0].ToString()) && string.IsNullOrEmpty(RenglonTemp[1].ToString()))
                    break;
                else
                    DtbFormasPago.Rows.Add(RenglonTemp.ToArray());
            }

            return DtbFormasPago;
        }
        public static bool AddFormaPago(FormaPagoModel item)
        {
            // The alias goes to the helper before the required fields are checked, and a false
            // result ends with a message. The account number is the only field that may be empty.
            if (Helper.ValidarClaveUnica(catalogos.UsedRange, "AV", item.Alias))
            {
                if (!string.IsNullOrEmpty(item.Alias) && !string.IsNullOrEmpty(item.FormaPago) && !string.IsNullOrEmpty(item.MetodoPago) && !string.IsNullOrEmpty(item.DescripcionPago))
                {
                    DataTable DtbDescuento = new DataTable();
                    Excel.Range rangoUsado = catalogos.UsedRange;

                    catalogos.Unprotect();
                    rangoUsado.Locked = false;

                    Excel.Range rangoFPago = catalogos.UsedRange.Range["AV1", "AZ" + rangoUsado.Rows.Count];

                    // Row i of the range is sheet row i, since the range starts at AV1. The loop
                    // fills the first row from row 2 whose alias is blank, at the latest the row
                    // below the used range.
                    for (int i = 2; i <= rangoUsado.Rows.Count + 1; i++)
                    {
                        if (rangoFPago.Cells[i, 1].Text == "" || rangoFPago.Cells[i, 1].Text == null)
                        {
                            rangoFPago.Cells[i, 1].Value2 = item.Alias;
                            rangoFPago.Cells[i, 2].Value2 = item.FormaPago;
                            rangoFPago.Cells[i, 3].Value2 = item.MetodoPago;
                            // The leading apostrophe makes Excel store the account number as text,
                            // so it is not turned into a number and digits such as leading zeros
                            // are kept.
                            rangoFPago.Cells[i, 4].Value2 = "'" + item.NoCuentaPago;
                            rangoFPago.Cells[i, 5].Value2 = item.DescripcionPago;

                            break;
                        }
                    }
                    // The workbook is saved while the sheet is still unprotected, then the cells
                    // are locked and the sheet is protected again.
                    Globals.ThisWorkbook.Save();
                    rangoUsado.Locked = true;
                    catalogos.Protect();
                    return true;
                }
                else
                {
                    MessageBox.Show("No debes dejar campos vacíos");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Ya existe una forma de pago con ese alias con esa clave");
                return false;
            }
        }
        public static void UpdateFormaPago(DataTable tablaFormasPago)
        {
            // This local variable hides the static field, so the sheet is fetched again on each
            // call.
            Excel.Worksheet catalogos = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];
            int UtilRows = catalogos.UsedRange.Rows.Count;
            Excel.Range rangoFPago = catalogos.Range["AV3", "AZ" + UtilRows];
            catalogos.Unprotect();
            rangoFPago.Locked = false;
            // Clearing walks down from sheet row 3 and stops at the first row that is missing any
            // required field, so entries below such a gap are left as they are.
            for (int i = 1; i <= rangoFPago.Rows.Count; i++)
            {
                // Solo se limpian renglones con las columnas que AddFormaPago pide llenas (la cuenta puede ir vacía)
                if (rangoFPago.Cells[i, 1].Value2 != null && rangoFPago.Cells[i, 2].Value2 != null && rangoFPago.Cells[i, 3].Value2 != null
                    && rangoFPago.Cells[i, 5].Value2 != null
                    && rangoFPago.Cells[i, 1].Value2.ToString() != "" && rangoFPago.Cells[i, 2].Value2.ToString() != ""
                    && rangoFPago.Cells[i, 3].Value2.ToString() != ""
                    && rangoFPago.Cells[i, 5].Value2.ToString() != "")
                {
                    rangoFPago.Cells[i, 1].Value2 = "";
                    rangoFPago.Cells[i, 2].Value2 = "";
                    rangoFPago.Cells[i, 3].Value2 = "";
                    rangoFPago.Cells[i, 4].Value2 = "";
                    rangoFPago.Cells[i, 5].Value2 = "";
                }
                else
                    break;
            }
            if (tablaFormasPago.Rows.Count > 0)
            {
                // Table row i-1 goes to sheet row i+2, with ItemArray positions 0 to 4 written to
                // columns AV to AZ. For example, a two-row table fills rows 3 and 4, and any
                // further rows cleared above stay blank.
                for (int i = 1; i <= tablaFormasPago.Rows.Count; i++)
                {
                    rangoFPago.Cells[i, 1].Value2 = tablaFormasPago.Rows[i - 1].ItemArray[0].ToString();
                    rangoFPago.Cells[i, 2].Value2 = tablaFormasPago.Rows[i - 1].ItemArray[1].ToString();
                    rangoFPago.Cells[i, 3].Value2 = tablaFormasPago.Rows[i - 1].ItemArray[2].ToString();
                    rangoFPago.Cells[i, 4].Value2 = "'" + tablaFormasPago.Rows[i - 1].ItemArray[3].ToString();
                    rangoFPago.Cells[i, 5].Value2 = tablaFormasPago.Rows[i - 1].ItemArray[4].ToString();
                }
            }
            rangoFPago.Locked = true;
            catalogos.Protect();
        }
    }
}

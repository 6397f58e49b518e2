/*
 * Copies each perception amount in the grid into the EMPLEADOS sheet column whose header matches
 * its description, on the current employee's row. It then opens the perception catalog modally
 * with the same grid and rebuilds the grid after the dialog closes.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using MessageBox = System.Windows.Forms.MessageBox;


namespace ExcelWorkbook1.General.Forms
{
    public partial class DetalleNomina : Form
    {
        private void btn_AgregarPercepcion_Click(object sender, EventArgs e)
        {
            Excel.Worksheet wsEMPLEADOS = Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            Excel.Range rango = wsEMPLEADOS.UsedRange;
            // These addresses are relative to the used range's top-left cell, so they are sheet
            // columns BA to CO only when the used range starts at A1.
            Excel.Range percepciones = rango.Range["BA1", "CO1"];
            wsEMPLEADOS.Unprotect();
            rango.Locked = false;
            for (int n = 0; n < gridPercepciones.Rows.Count; n++)
                for (int m = 1; m <= percepciones.Columns.Count; m++)
                {
                    // Matching ignores case and surrounding spaces. A description with no matching
                    // header is skipped, and every matching header gets the amount.
                    if (percepciones.Cells[1, m].Text.ToUpper().Trim() ==
                        gridPercepciones.Rows[n].Cells["DESCRIPCION"].Value.ToString().ToUpper().Trim())
                    {
                        // Rows count from the header row, so filaActual 0 writes to the second row
                        // of the range.
                        percepciones.Cells[filaActual + 2, m].Value = gridPercepciones.Rows[n].Cells["PercepcionCantidad"].Value;
                    }
                }

            ExcelWorkbook1.Forms.CatalogoPercepciones catalogoPercepciones  = new ExcelWorkbook1.Forms.CatalogoPercepciones(gridPercepciones);
            catalogoPercepciones.ShowDialog();
            catalogoPercepciones.Dispose();
            // The binding is cleared before LlenarGrid refills the grid once the catalog dialog
            // has closed.
            gridPercepciones.DataSource = null;
            LlenarGrid(gridPercepciones);
        }
    }
}

using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace ExcelWorkbook1.General.Forms
{
    public partial class DetalleNomina : Form
    {
        private DataGridView gridDeducciones;
        private DataGridView dgvHorasExtra;
        private DataGridView dgvIncapacidades;
        private int filaActual;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Writes each listed deduction into the EMPLEADOS column whose header cell in EP1:FM1
        /// matches its DESCRIPCION, ignoring case and surrounding spaces, then opens the deduction
        /// catalogue.
        /// </summary>
        private void btn_AgregarDeducion_Click(object sender, EventArgs e)
        {
                 Excel.Worksheet sheet = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            
                 Excel.Range range = sheet.UsedRange;
                 // Header range BA1:CO1 is taken from UsedRange, so its cells are offset from
                 // column A if the used area does not start there.
                 Excel.Range range5 = ((Excel.Range)range).get_Range("BA1", "CO1");
                 Excel.Range range8 = ((Excel.Range)range).get_Range("EP1", "FM1");
                ((Excel.Worksheet)sheet).Unprotect(Type.Missing);
                range.Locked = false;

                for (int i = 0; i < gridDeducciones.Rows.Count; i++)
                {
                    for (int j = 1; j <= range8.Columns.Count; j++)
                    {
                        // Every matching header column receives the amount, so duplicate headers
                        // are all filled; a deduction with no match is skipped.
                        if (range8.Columns[(object)j, Type.Missing].Cells[1].Text.ToUpper().Trim() == gridDeducciones.Rows[i].Cells["DESCRIPCION"].Value.ToString().ToUpper().Trim())
                        {
                            // Cells is 1-based from the header row, so filaActual 0 writes to the
                            // row just below the header.
                            range8.Columns[(object)j, Type.Missing].Cells[filaActual + 2].Value = gridDeducciones.Rows[i].Cells["PercepcionCantidad"].Value;
                        }
                    }
                }

                ExcelWorkbook1.Forms.CatalogoDeducciones catalogoDeduccion = new ExcelWorkbook1.Forms.CatalogoDeducciones(gridDeducciones);
            
                    catalogoDeduccion.ShowDialog();

            // Clearing DataSource before LlenarGrid rebinds the grid to reflect catalogue changes.
            gridDeducciones.DataSource = null;
            LlenarGrid(gridDeducciones);
        }

        private void btnAgregarHorasExtra_Click(object sender, EventArgs e)
        {
            AddHorasExtra horasExtra = new AddHorasExtra(filaActual, dgvHorasExtra);
            horasExtra.ShowDialog();
        }

        private void btnAgregarIncapacidad_Click(object sender, EventArgs e)
        {
            AgregarIncapacidades agregarIncapacidades = new AgregarIncapacidades(filaActual, dgvIncapacidades);
            agregarIncapacidades.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }
    }
}

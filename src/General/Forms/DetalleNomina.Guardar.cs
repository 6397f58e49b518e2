/*
 * Saves the amounts edited on the payroll form back to the EMPLEADOS worksheet when the save
 * button is clicked. Each row of the perceptions grid and of the deductions grid is matched by its
 * DESCRIPCION text against the header cells of a fixed column block. The row's amount is written
 * in the column whose header matches, in the row picked by the form's filaActual field. If the
 * amount is empty, that cell is cleared instead. Any exception is reported in a message box and
 * the form stays open.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Reflection;


namespace ExcelWorkbook1.General.Forms
{
    public partial class DetalleNomina : Form
    {
        private void btn_Guardar_Click(object sender, EventArgs e)
        {
            try
            {

                // Looking up the sheet by name throws if there is no EMPLEADOS sheet, and the
                // catch below reports it.
                Worksheet hoja = (Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
                Range rangoUsado = hoja.UsedRange;
                // The addresses are relative to the used range's top-left cell, so they match
                // sheet columns BA through CO only when the used range starts at A1.
                Range ranColumnaPercepciones = rangoUsado.get_Range("BA1", "CO1");
                Range ranDeducciones= rangoUsado.get_Range("EP1", "FM1");
                // Protection is removed without a password and is not reapplied after writing.
                hoja.Unprotect(System.Reflection.Missing.Value);
                rangoUsado.Locked = false;


              
                for (int p = 0; p < gridPercepciones.Rows.Count; p++)
                {

                    // The loop counter starts at 1 because Excel column indexes are 1-based.
                    for (int t = 1; t <= ranColumnaPercepciones.Columns.Count; t++)
                    {
                        if (gridPercepciones.Rows[p].Cells["PercepcionCantidad"].Value!=null)
                        {
                        // Cells[1] is the header row, and matching ignores case and surrounding
                        // spaces. Cells[filaActual + 2] is the target row; for example, filaActual
                        // 3 writes to row 5 of the range.
                        if (gridPercepciones.Rows[p].Cells["DESCRIPCION"].Value != null && ranColumnaPercepciones.Columns[t, System.Reflection.Missing.Value].Cells[1].Text != "" && ranColumnaPercepciones.Columns[t, System.Reflection.Missing.Value].Cells[1].Text.ToUpper().Trim() == gridPercepciones.Rows[p].Cells["DESCRIPCION"].Value.ToString().ToUpper().Trim())
                        {
                                (ranColumnaPercepciones.Columns[t, System.Reflection.Missing.Value].Cells[filaActual + 2]).Value2 = gridPercepciones.Rows[p].Cells["PercepcionCantidad"].Value.ToString().Trim();
                            // Only the first matching header is filled, while the deductions loop
                            // below does not stop and fills every matching header.
                            break;
                        }

                        }

                        else
                        {
                            // An empty amount clears the matched cell, so removing a value on the
                            // form also removes it from the sheet.
                            if (gridPercepciones.Rows[p].Cells["DESCRIPCION"].Value != null && ranColumnaPercepciones.Columns[t, System.Reflection.Missing.Value].Cells[1].Text != "" && ranColumnaPercepciones.Columns[t, System.Reflection.Missing.Value].Cells[1].Text.ToUpper().Trim() == gridPercepciones.Rows[p].Cells["DESCRIPCION"].Value.ToString().ToUpper().Trim())
                            {
                                (ranColumnaPercepciones.Columns[t, System.Reflection.Missing.Value].Cells[filaActual + 2]).Value2 = null;
                            }

                        }

                    }
                }
                for (int p = 0; p < gridDeducciones.Rows.Count; p++)
                {

                    for (int t = 1; t <= ranDeducciones.Columns.Count; t++)
                    {
                        // Deduction rows are read through the same column names as perception
                        // rows.
                        if (gridDeducciones.Rows[p].Cells["PercepcionCantidad"].Value != null)
                        {
                            if (gridDeducciones.Rows[p].Cells["DESCRIPCION"].Value != null && ranDeducciones.Columns[t, System.Reflection.Missing.Value].Cells[1].Text != "" && ranDeducciones.Columns[t, System.Reflection.Missing.Value].Cells[1].Text.ToUpper().Trim() == gridDeducciones.Rows[p].Cells["DESCRIPCION"].Value.ToString().ToUpper().Trim())
                            {
                                (ranDeducciones.Columns[t, System.Reflection.Missing.Value].Cells[filaActual + 2]).Value2 = gridDeducciones.Rows[p].Cells["PercepcionCantidad"].Value.ToString().Trim();
                            }

                        }

                        else
                        {
                            if (gridDeducciones.Rows[p].Cells["DESCRIPCION"].Value != null && ranDeducciones.Columns[t, System.Reflection.Missing.Value].Cells[1].Text != "" && ranDeducciones.Columns[t, System.Reflection.Missing.Value].Cells[1].Text.ToUpper().Trim() == gridDeducciones.Rows[p].Cells["DESCRIPCION"].Value.ToString().ToUpper().Trim())
                            {
                                (ranDeducciones.Columns[t, System.Reflection.Missing.Value].Cells[filaActual + 2]).Value2 = null;

                            }

                        }

                    }
                }

                
                
                // The form is reached and closed only if every write succeeded.
                Close();
            }
            catch (Exception ex)
            {
                // A failure partway through leaves earlier writes in place and the sheet
                // unprotected.
                MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
            

        }
}

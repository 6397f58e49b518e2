/*
 * Loads the payroll detail form for the employee whose sheet row is filaActual + 2. It binds the
 * earning and deduction catalogs to two grids, then fills each grid's quantity column from the
 * matching header columns of the EMPLEADOS worksheet. It also binds the overtime and incapacity
 * grids through TemporalesController. A matching catalog description shows the overtime or
 * incapacity controls.
 */
using ExcelWorkbook1.Controllers;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ExcelWorkbook1.General.Forms
{
    public partial class DetalleNomina : Form
    {
        private void btn_Cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DetalleNomina_Load(object sender, EventArgs e)
        {
            LlenarGrid(gridPercepciones);
            LlenarGrid(gridDeducciones);

            // The overtime grid gets an address only as the third argument and the incapacity grid
            // only as the second, both in row filaActual + 2; with filaActual 0 these are HG2 and
            // HH2.
            dgvHorasExtra.DataSource = TemporalesController.RefrescarGrid(dgvHorasExtra, null, "HG" + (filaActual + 2));
            dgvIncapacidades.DataSource = TemporalesController.RefrescarGrid(dgvIncapacidades, "HH" + (filaActual + 2), null);
        }

        private void LlenarGrid(DataGridView grid)
        {
            int numPercepcionesEstaticas = PercepcionController.GetNumPercepcionesEstaticas();

            // The grid is picked by a substring of its Name, so a grid whose name holds neither
            // word gets no data source but still runs the column and sheet steps below.
            if (grid.Name.Contains("Percepciones"))
            {
                grid.DataSource = PercepcionController.GetPercepciones(false);
            }
            else if (grid.Name.Contains("Deducciones"))
            {
                gridDeducciones.DataSource = DeduccionController.GetDeducciones();
            }

            // Headers are compared upper-cased, so CANTIDAD matches in any casing; every other
            // column ends upper-cased and read-only, which leaves only the quantity editable.
            foreach (DataGridViewColumn item in grid.Columns)
            {
                if (item.HeaderText.ToUpper() == "CANTIDAD")
                {
                    item.DisplayIndex = 3;
                    item.Width = 35;
                }
                if (item.HeaderText.ToUpper() == "STATUS" || item.HeaderText.ToUpper() == "CLAVE")
                {
                    item.Visible = false;
                }
                if (item.HeaderText.ToUpper() != "CANTIDAD")
                {
                    item.HeaderText = item.HeaderText.ToUpper();
                    item.ReadOnly = true;
                }
            }

            // The column is added under the name PercepcionCantidad in both branches, and both
            // lookups below write to that name.
            if (gridPercepciones.Columns.Count == 3)
            {
                grid.Columns.Add("PercepcionCantidad", "CANTIDAD");
            }

            if (gridDeducciones.Columns.Count == 3)
            {
                grid.Columns.Add("PercepcionCantidad", "CANTIDAD");
            }

            Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)(Globals.ThisWorkbook.Worksheets["EMPLEADOS"]);
            Microsoft.Office.Interop.Excel.Range excelRange = ws.UsedRange;
            Microsoft.Office.Interop.Excel.Range encabezadosPercepciones = excelRange.get_Range("BA1", "CO1");
            Microsoft.Office.Interop.Excel.Range encabezadosDeducciones = excelRange.get_Range("EP1", "FM1");

            if (grid.Name.Contains("Percepciones"))
            {
                for (int row = 0; row < grid.Rows.Count; row++)
                {
                    // The bound is the column count of BA1:CO1, so only earning headers match.
                    for (int encabezado = 1; encabezado <= encabezadosPercepciones.Columns.Count; encabezado++)
                    {
                        // Range.Cells counts from the range's top-left cell, so with filaActual 3
                        // and a match in the second header column the value comes from BB5. If
                        // DESCRIPCION matches several headers, the last match wins.
                        if ((encabezadosPercepciones.Columns[encabezado, Type.Missing].Cells[1].Text).Trim() == (grid.Rows[row].Cells["DESCRIPCION"]).Value.ToString().Trim())
                        {
                            grid.Rows[row].Cells["PercepcionCantidad"].Value = encabezadosPercepciones.Cells[filaActual + 2, encabezado].Value;
                        }
                    }
                }

                foreach (DataGridViewRow fila in grid.Rows)
                {
                    // && binds tighter than ||, so each half checks the cell count before
                    // indexing; these controls are only shown here, never hidden.
                    if (fila.Cells.Count > 0 && fila.Cells[1].Value.ToString() == "Horas extra" || fila.Cells.Count > 0 && fila.Cells[2].Value.ToString() == "Horas extra")
                    {
                        grpBoxHorasExtra.Visible = true;
                        btnAgregarHorasExtra.Visible = true;
                        lbl_DetalleHorasExtrasIncapacidades.Visible = true;
                    }
                }
            }

            else if (grid.Name.Contains("Deducciones"))
            {
                for (int row = 0; row < grid.Rows.Count; row++)
                {
                    for (int encabezado = 1; encabezado <= encabezadosDeducciones.Columns.Count; encabezado++)
                    {
                        if ((encabezadosDeducciones.Columns[encabezado, Type.Missing].Cells[1].Text).Trim() == (grid.Rows[row].Cells["DESCRIPCION"]).Value.ToString().Trim())
                        {
                            // This is the same relative lookup starting at EP, so the second
                            // header column reads column EQ in row filaActual + 2.
                            grid.Rows[row].Cells["PercepcionCantidad"].Value = encabezadosDeducciones.Cells[filaActual + 2, encabezado].Value;
                        }
                    }
                }

                foreach (DataGridViewRow fila in grid.Rows)
                {
                    // This text in cell 1 or 2 of a deduction row shows the incapacity controls
                    // and the label shared with overtime.
                    if (fila.Cells.Count > 0 && fila.Cells[1].Value.ToString() == "Descuento por incapacidad" || fila.Cells.Count > 0 && fila.Cells[2].Value.ToString() == "Descuento por incapacidad")
                    {
                        grpBoxIncapacidades.Visible = true;
                        btnAgregarIncapacidad.Visible = true;
                        lbl_DetalleHorasExtrasIncapacidades.Visible = true;
                    }
                }
            }
        }
    }
}

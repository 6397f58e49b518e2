using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace ExcelWorkbook1.General.Forms
{
    public partial class DetalleNomina : Form
    {
        /// <summary>
        /// Writes each listed deduction into the EMPLEADOS column whose header cell in EP1:FM1
        /// matches its DESCRIPCION, ignoring case and surrounding spaces, then opens the deduction
        /// catalogue.
        /// </summary>
        private void btn_AgregarDeduccion_Click(object sender, EventArgs e)
        {
                 Excel.Worksheet sheet = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            
                 Excel.Range range = sheet.UsedRange;
                 // Header range BA1:CO1 is taken from UsedRange, so its cells are offset from
                 // column A if the used area does not start there.
                 Excel.Range encabezadosPercepciones = range.get_Range("BA1", "CO1");
                 Excel.Range encabezadosDeducciones = range.get_Range("EP1", "FM1");
                sheet.Unprotect(Type.Missing);
                range.Locked = false;

                for (int i = 0; i < gridDeducciones.Rows.Count; i++)
                {
                    for (int j = 1; j <= encabezadosDeducciones.Columns.Count; j++)
                    {
                        // Every matching header column receives the amount, so duplicate headers
                        // are all filled; a deduction with no match is skipped.
                        if (encabezadosDeducciones.Columns[(object)j, Type.Missing].Cells[1].Text.ToUpper().Trim() == gridDeducciones.Rows[i].Cells["DESCRIPCION"].Value.ToString().ToUpper().Trim())
                        {
                            // Cells is 1-based from the header row, so filaActual 0 writes to the
                            // row just below the header.
                            encabezadosDeducciones.Columns[(object)j, Type.Missing].Cells[filaActual + 2].Value = gridDeducciones.Rows[i].Cells["PercepcionCantidad"].Value;
                        }
                    }
                }

                ExcelWorkbook1.Forms.CatalogoDeducciones catalogoDeduccion = new ExcelWorkbook1.Forms.CatalogoDeducciones(gridDeducciones);
            
                    catalogoDeduccion.ShowDialog();
                    catalogoDeduccion.Dispose();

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

        private void InitializeComponent()
        {
            this.lbl_NoEmpleado = new System.Windows.Forms.Label();
            this.txt_NoEmpleado = new System.Windows.Forms.TextBox();
            this.lbl_NombreEmpleado = new System.Windows.Forms.Label();
            this.txt_NombreEmpleado = new System.Windows.Forms.TextBox();
            this.lbl_CURP = new System.Windows.Forms.Label();
            this.txt_CURP = new System.Windows.Forms.TextBox();
            this.grpPercepciones = new System.Windows.Forms.GroupBox();
            this.gridPercepciones = new System.Windows.Forms.DataGridView();
            this.btn_AgregarPercepcion = new System.Windows.Forms.Button();
            this.grpDeducciones = new System.Windows.Forms.GroupBox();
            this.gridDeducciones = new System.Windows.Forms.DataGridView();
            this.btn_AgregarDeduccion = new System.Windows.Forms.Button();
            this.lbl_DetalleHorasExtrasIncapacidades = new System.Windows.Forms.Label();
            this.grpBoxHorasExtra = new System.Windows.Forms.GroupBox();
            this.dgvHorasExtra = new System.Windows.Forms.DataGridView();
            this.grpBoxIncapacidades = new System.Windows.Forms.GroupBox();
            this.dgvIncapacidades = new System.Windows.Forms.DataGridView();
            this.btnAgregarHorasExtra = new System.Windows.Forms.Button();
            this.btnAgregarIncapacidad = new System.Windows.Forms.Button();
            this.btn_Guardar = new System.Windows.Forms.Button();
            this.btn_Cancelar = new System.Windows.Forms.Button();
            this.grpPercepciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPercepciones)).BeginInit();
            this.grpDeducciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDeducciones)).BeginInit();
            this.grpBoxHorasExtra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHorasExtra)).BeginInit();
            this.grpBoxIncapacidades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncapacidades)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_NoEmpleado
            // 
            this.lbl_NoEmpleado.AutoSize = true;
            this.lbl_NoEmpleado.Location = new System.Drawing.Point(12, 15);
            this.lbl_NoEmpleado.Name = "lbl_NoEmpleado";
            this.lbl_NoEmpleado.Size = new System.Drawing.Size(71, 13);
            this.lbl_NoEmpleado.TabIndex = 0;
            this.lbl_NoEmpleado.Text = "No. Empleado";
            // 
            // txt_NoEmpleado
            // 
            this.txt_NoEmpleado.Location = new System.Drawing.Point(89, 12);
            this.txt_NoEmpleado.Name = "txt_NoEmpleado";
            this.txt_NoEmpleado.ReadOnly = true;
            this.txt_NoEmpleado.Size = new System.Drawing.Size(70, 20);
            this.txt_NoEmpleado.TabIndex = 1;
            // 
            // lbl_NombreEmpleado
            // 
            this.lbl_NombreEmpleado.AutoSize = true;
            this.lbl_NombreEmpleado.Location = new System.Drawing.Point(175, 15);
            this.lbl_NombreEmpleado.Name = "lbl_NombreEmpleado";
            this.lbl_NombreEmpleado.Size = new System.Drawing.Size(44, 13);
            this.lbl_NombreEmpleado.TabIndex = 2;
            this.lbl_NombreEmpleado.Text = "Nombre";
            // 
            // txt_NombreEmpleado
            // 
            this.txt_NombreEmpleado.Location = new System.Drawing.Point(225, 12);
            this.txt_NombreEmpleado.Name = "txt_NombreEmpleado";
            this.txt_NombreEmpleado.ReadOnly = true;
            this.txt_NombreEmpleado.Size = new System.Drawing.Size(260, 20);
            this.txt_NombreEmpleado.TabIndex = 3;
            // 
            // lbl_CURP
            // 
            this.lbl_CURP.AutoSize = true;
            this.lbl_CURP.Location = new System.Drawing.Point(501, 15);
            this.lbl_CURP.Name = "lbl_CURP";
            this.lbl_CURP.Size = new System.Drawing.Size(37, 13);
            this.lbl_CURP.TabIndex = 4;
            this.lbl_CURP.Text = "CURP";
            // 
            // txt_CURP
            // 
            this.txt_CURP.Location = new System.Drawing.Point(544, 12);
            this.txt_CURP.Name = "txt_CURP";
            this.txt_CURP.ReadOnly = true;
            this.txt_CURP.Size = new System.Drawing.Size(204, 20);
            this.txt_CURP.TabIndex = 5;
            // 
            // grpPercepciones
            // 
            this.grpPercepciones.Controls.Add(this.gridPercepciones);
            this.grpPercepciones.Controls.Add(this.btn_AgregarPercepcion);
            this.grpPercepciones.Location = new System.Drawing.Point(12, 45);
            this.grpPercepciones.Name = "grpPercepciones";
            this.grpPercepciones.Size = new System.Drawing.Size(365, 265);
            this.grpPercepciones.TabIndex = 6;
            this.grpPercepciones.TabStop = false;
            this.grpPercepciones.Text = "Percepciones";
            // 
            // gridPercepciones
            // 
            this.gridPercepciones.AllowUserToAddRows = false;
            this.gridPercepciones.AllowUserToDeleteRows = false;
            this.gridPercepciones.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridPercepciones.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gridPercepciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPercepciones.Location = new System.Drawing.Point(6, 19);
            this.gridPercepciones.Name = "gridPercepciones";
            this.gridPercepciones.RowHeadersVisible = false;
            this.gridPercepciones.Size = new System.Drawing.Size(353, 200);
            this.gridPercepciones.TabIndex = 0;
            // 
            // btn_AgregarPercepcion
            // 
            this.btn_AgregarPercepcion.Image = global::ExcelWorkbook1.Properties.Resources.nuevo_documento;
            this.btn_AgregarPercepcion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_AgregarPercepcion.Location = new System.Drawing.Point(6, 225);
            this.btn_AgregarPercepcion.Name = "btn_AgregarPercepcion";
            this.btn_AgregarPercepcion.Size = new System.Drawing.Size(140, 34);
            this.btn_AgregarPercepcion.TabIndex = 1;
            this.btn_AgregarPercepcion.Text = "    Agregar Percepción";
            this.btn_AgregarPercepcion.UseVisualStyleBackColor = true;
            this.btn_AgregarPercepcion.Click += new System.EventHandler(this.btn_AgregarPercepcion_Click);
            // 
            // grpDeducciones
            // 
            this.grpDeducciones.Controls.Add(this.gridDeducciones);
            this.grpDeducciones.Controls.Add(this.btn_AgregarDeduccion);
            this.grpDeducciones.Location = new System.Drawing.Point(383, 45);
            this.grpDeducciones.Name = "grpDeducciones";
            this.grpDeducciones.Size = new System.Drawing.Size(365, 265);
            this.grpDeducciones.TabIndex = 7;
            this.grpDeducciones.TabStop = false;
            this.grpDeducciones.Text = "Deducciones";
            // 
            // gridDeducciones
            // 
            this.gridDeducciones.AllowUserToAddRows = false;
            this.gridDeducciones.AllowUserToDeleteRows = false;
            this.gridDeducciones.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridDeducciones.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gridDeducciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDeducciones.Location = new System.Drawing.Point(6, 19);
            this.gridDeducciones.Name = "gridDeducciones";
            this.gridDeducciones.RowHeadersVisible = false;
            this.gridDeducciones.Size = new System.Drawing.Size(353, 200);
            this.gridDeducciones.TabIndex = 0;
            // 
            // btn_AgregarDeduccion
            // 
            this.btn_AgregarDeduccion.Image = global::ExcelWorkbook1.Properties.Resources.nuevo_documento;
            this.btn_AgregarDeduccion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_AgregarDeduccion.Location = new System.Drawing.Point(6, 225);
            this.btn_AgregarDeduccion.Name = "btn_AgregarDeduccion";
            this.btn_AgregarDeduccion.Size = new System.Drawing.Size(140, 34);
            this.btn_AgregarDeduccion.TabIndex = 1;
            this.btn_AgregarDeduccion.Text = "    Agregar Deducción";
            this.btn_AgregarDeduccion.UseVisualStyleBackColor = true;
            this.btn_AgregarDeduccion.Click += new System.EventHandler(this.btn_AgregarDeduccion_Click);
            // 
            // lbl_DetalleHorasExtrasIncapacidades
            // 
            this.lbl_DetalleHorasExtrasIncapacidades.AutoSize = true;
            this.lbl_DetalleHorasExtrasIncapacidades.Location = new System.Drawing.Point(12, 320);
            this.lbl_DetalleHorasExtrasIncapacidades.Name = "lbl_DetalleHorasExtrasIncapacidades";
            this.lbl_DetalleHorasExtrasIncapacidades.Size = new System.Drawing.Size(196, 13);
            this.lbl_DetalleHorasExtrasIncapacidades.TabIndex = 8;
            this.lbl_DetalleHorasExtrasIncapacidades.Text = "Detalle de horas extra e incapacidades";
            this.lbl_DetalleHorasExtrasIncapacidades.Visible = false;
            // 
            // grpBoxHorasExtra
            // 
            this.grpBoxHorasExtra.Controls.Add(this.dgvHorasExtra);
            this.grpBoxHorasExtra.Location = new System.Drawing.Point(12, 340);
            this.grpBoxHorasExtra.Name = "grpBoxHorasExtra";
            this.grpBoxHorasExtra.Size = new System.Drawing.Size(365, 165);
            this.grpBoxHorasExtra.TabIndex = 9;
            this.grpBoxHorasExtra.TabStop = false;
            this.grpBoxHorasExtra.Text = "Horas extra";
            this.grpBoxHorasExtra.Visible = false;
            // 
            // dgvHorasExtra
            // 
            this.dgvHorasExtra.AllowUserToAddRows = false;
            this.dgvHorasExtra.AllowUserToDeleteRows = false;
            this.dgvHorasExtra.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHorasExtra.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvHorasExtra.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHorasExtra.Location = new System.Drawing.Point(6, 19);
            this.dgvHorasExtra.Name = "dgvHorasExtra";
            this.dgvHorasExtra.ReadOnly = true;
            this.dgvHorasExtra.RowHeadersVisible = false;
            this.dgvHorasExtra.Size = new System.Drawing.Size(353, 140);
            this.dgvHorasExtra.TabIndex = 0;
            // 
            // grpBoxIncapacidades
            // 
            this.grpBoxIncapacidades.Controls.Add(this.dgvIncapacidades);
            this.grpBoxIncapacidades.Location = new System.Drawing.Point(383, 340);
            this.grpBoxIncapacidades.Name = "grpBoxIncapacidades";
            this.grpBoxIncapacidades.Size = new System.Drawing.Size(365, 165);
            this.grpBoxIncapacidades.TabIndex = 10;
            this.grpBoxIncapacidades.TabStop = false;
            this.grpBoxIncapacidades.Text = "Incapacidades";
            this.grpBoxIncapacidades.Visible = false;
            // 
            // dgvIncapacidades
            // 
            this.dgvIncapacidades.AllowUserToAddRows = false;
            this.dgvIncapacidades.AllowUserToDeleteRows = false;
            this.dgvIncapacidades.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvIncapacidades.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvIncapacidades.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvIncapacidades.Location = new System.Drawing.Point(6, 19);
            this.dgvIncapacidades.Name = "dgvIncapacidades";
            this.dgvIncapacidades.ReadOnly = true;
            this.dgvIncapacidades.RowHeadersVisible = false;
            this.dgvIncapacidades.Size = new System.Drawing.Size(353, 140);
            this.dgvIncapacidades.TabIndex = 0;
            // 
            // btnAgregarHorasExtra
            // 
            this.btnAgregarHorasExtra.Image = global::ExcelWorkbook1.Properties.Resources.nuevo_documento;
            this.btnAgregarHorasExtra.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarHorasExtra.Location = new System.Drawing.Point(18, 511);
            this.btnAgregarHorasExtra.Name = "btnAgregarHorasExtra";
            this.btnAgregarHorasExtra.Size = new System.Drawing.Size(140, 34);
            this.btnAgregarHorasExtra.TabIndex = 11;
            this.btnAgregarHorasExtra.Text = "    Agregar Horas Extra";
            this.btnAgregarHorasExtra.UseVisualStyleBackColor = true;
            this.btnAgregarHorasExtra.Visible = false;
            this.btnAgregarHorasExtra.Click += new System.EventHandler(this.btnAgregarHorasExtra_Click);
            // 
            // btnAgregarIncapacidad
            // 
            this.btnAgregarIncapacidad.Image = global::ExcelWorkbook1.Properties.Resources.nuevo_documento;
            this.btnAgregarIncapacidad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarIncapacidad.Location = new System.Drawing.Point(389, 511);
            this.btnAgregarIncapacidad.Name = "btnAgregarIncapacidad";
            this.btnAgregarIncapacidad.Size = new System.Drawing.Size(140, 34);
            this.btnAgregarIncapacidad.TabIndex = 12;
            this.btnAgregarIncapacidad.Text = "    Agregar Incapacidad";
            this.btnAgregarIncapacidad.UseVisualStyleBackColor = true;
            this.btnAgregarIncapacidad.Visible = false;
            this.btnAgregarIncapacidad.Click += new System.EventHandler(this.btnAgregarIncapacidad_Click);
            // 
            // btn_Guardar
            // 
            this.btn_Guardar.Image = global::ExcelWorkbook1.Properties.Resources.floppy;
            this.btn_Guardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Guardar.Location = new System.Drawing.Point(554, 560);
            this.btn_Guardar.Name = "btn_Guardar";
            this.btn_Guardar.Size = new System.Drawing.Size(94, 34);
            this.btn_Guardar.TabIndex = 13;
            this.btn_Guardar.Text = "   Guardar";
            this.btn_Guardar.UseVisualStyleBackColor = true;
            this.btn_Guardar.Click += new System.EventHandler(this.btn_Guardar_Click);
            // 
            // btn_Cancelar
            // 
            this.btn_Cancelar.Location = new System.Drawing.Point(654, 560);
            this.btn_Cancelar.Name = "btn_Cancelar";
            this.btn_Cancelar.Size = new System.Drawing.Size(94, 34);
            this.btn_Cancelar.TabIndex = 14;
            this.btn_Cancelar.Text = "Cancelar";
            this.btn_Cancelar.UseVisualStyleBackColor = true;
            this.btn_Cancelar.Click += new System.EventHandler(this.btn_Cancelar_Click);
            // 
            // DetalleNomina
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 606);
            this.Controls.Add(this.btn_Cancelar);
            this.Controls.Add(this.btn_Guardar);
            this.Controls.Add(this.btnAgregarIncapacidad);
            this.Controls.Add(this.btnAgregarHorasExtra);
            this.Controls.Add(this.grpBoxIncapacidades);
            this.Controls.Add(this.grpBoxHorasExtra);
            this.Controls.Add(this.lbl_DetalleHorasExtrasIncapacidades);
            this.Controls.Add(this.grpDeducciones);
            this.Controls.Add(this.grpPercepciones);
            this.Controls.Add(this.txt_CURP);
            this.Controls.Add(this.lbl_CURP);
            this.Controls.Add(this.txt_NombreEmpleado);
            this.Controls.Add(this.lbl_NombreEmpleado);
            this.Controls.Add(this.txt_NoEmpleado);
            this.Controls.Add(this.lbl_NoEmpleado);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DetalleNomina";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Percepciones y Deducciones";
            this.Load += new System.EventHandler(this.DetalleNomina_Load);
            this.grpPercepciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPercepciones)).EndInit();
            this.grpDeducciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDeducciones)).EndInit();
            this.grpBoxHorasExtra.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHorasExtra)).EndInit();
            this.grpBoxIncapacidades.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncapacidades)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Collects the days, hours type, number of hours and amount paid for one overtime entry. It saves
 * them under a cell key built from the selected grid row, then refreshes the grid and closes. The
 * hours-type list is filled on Load. All the work happens in the button handler, which writes
 * through TemporalesController and then refreshes.
 */
using ExcelWorkbook1.Controllers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ExcelWorkbook1.Utils;
using ExcelWorkbook1.Models;

namespace ExcelWorkbook1.General.Forms
{
    /// <summary>
    /// Dialog that records an overtime entry against one worksheet row, then refreshes the calling
    /// grid and closes.
    /// </summary>
    public class AddHorasExtra : Form
    {
        /// <summary>
        /// The caller's grid, refreshed after the entry is saved.
        /// </summary>
        public DataGridView grid;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txtDias;
        private ComboBox comboTipoHoras;
        private TextBox txtHorasExtra;
        private TextBox txtImportePagado;
        private Button btnAgregarHorasExtra;
        public int FilaActual = 0;
        private IContainer components = null;

        public AddHorasExtra(int fila, DataGridView gridView)
        {
            // Grid row index plus 2 gives the sheet row, e.g. selected row 0 becomes the cell key
            // "HG2".
            grid = gridView; FilaActual = fila + 2;
            this.InitializeComponent();
        }

        private void AddHorasExtra_Load(object sender, EventArgs e)
        {
            // The list shows each item's Descripcion, but the item's Clave is what gets saved.
            foreach (EmpleadoKeyValue item in Helper.GetCombo("AG", "AH", 3, false))
            {
                comboTipoHoras.Items.Add(item);
            }
        }

        private void txtEntero_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Days and hours are whole numbers, so only digits and control keys are accepted.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void btnAgregarHorasExtra_Click(object sender, EventArgs e)
        {
            // All four inputs are required and the amount must be a number; if not, the click does
            // nothing and the form stays open.
            if (comboTipoHoras.SelectedItem != null && !String.IsNullOrEmpty(txtDias.Text) && !String.IsNullOrEmpty(txtHorasExtra.Text) && decimal.TryParse(txtImportePagado.Text, out decimal importe))
            {
                NominaHorasExtra nominaHorasExtra = new NominaHorasExtra();
                nominaHorasExtra.Dias = Convert.ToInt32(txtDias.Text);
                nominaHorasExtra.TipoHoras = ((EmpleadoKeyValue)comboTipoHoras.SelectedItem).Clave;
                nominaHorasExtra.HorasExtra = Convert.ToInt32(txtHorasExtra.Text);
                nominaHorasExtra.ImportePagado = importe;
                // The entry is saved first, then the grid is refreshed with the same cell key so
                // it reloads with the new entry. Closing comes last, so the form stays open if
                // either call throws.
                TemporalesController.addHorasExtra("HG" + FilaActual, nominaHorasExtra);
                TemporalesController.RefrescarGrid(grid, null, "HG" + FilaActual);
                this.Close();
            }
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtDias = new TextBox();
            this.comboTipoHoras = new ComboBox();
            this.txtHorasExtra = new TextBox();
            this.txtImportePagado = new TextBox();
            this.btnAgregarHorasExtra = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(83, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(28, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Dias";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(35, 64);
            this.label2.Name = "label2";
            this.label2.Size = new Size(76, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Tipo de Horas";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(16, 104);
            this.label3.Name = "label3";
            this.label3.Size = new Size(95, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Número de horas";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(26, 144);
            this.label4.Name = "label4";
            this.label4.Size = new Size(85, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Importe pagado";
            // 
            // txtDias
            // 
            this.txtDias.Location = new Point(133, 21);
            this.txtDias.MaxLength = 3;
            this.txtDias.Name = "txtDias";
            this.txtDias.Size = new Size(61, 20);
            this.txtDias.TabIndex = 1;
            this.txtDias.KeyPress += new KeyPressEventHandler(this.txtEntero_KeyPress);
            // 
            // comboTipoHoras
            // 
            this.comboTipoHoras.DisplayMember = "Descripcion";
            this.comboTipoHoras.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboTipoHoras.FormattingEnabled = true;
            this.comboTipoHoras.Location = new Point(133, 61);
            this.comboTipoHoras.Name = "comboTipoHoras";
            this.comboTipoHoras.Size = new Size(154, 21);
            this.comboTipoHoras.TabIndex = 3;
            this.comboTipoHoras.ValueMember = "Descripcion";
            // 
            // txtHorasExtra
            // 
            this.txtHorasExtra.Location = new Point(133, 101);
            this.txtHorasExtra.MaxLength = 4;
            this.txtHorasExtra.Name = "txtHorasExtra";
            this.txtHorasExtra.Size = new Size(61, 20);
            this.txtHorasExtra.TabIndex = 5;
            this.txtHorasExtra.KeyPress += new KeyPressEventHandler(this.txtEntero_KeyPress);
            // 
            // txtImportePagado
            // 
            this.txtImportePagado.Location = new Point(133, 141);
            this.txtImportePagado.MaxLength = 10;
            this.txtImportePagado.Name = "txtImportePagado";
            this.txtImportePagado.Size = new Size(89, 20);
            this.txtImportePagado.TabIndex = 7;
            // 
            // btnAgregarHorasExtra
            // 
            this.btnAgregarHorasExtra.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarHorasExtra.Image = ExcelWorkbook1.Properties.Resources.nuevo_documento;
            this.btnAgregarHorasExtra.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAgregarHorasExtra.Location = new Point(118, 187);
            this.btnAgregarHorasExtra.Name = "btnAgregarHorasExtra";
            this.btnAgregarHorasExtra.Size = new Size(84, 35);
            this.btnAgregarHorasExtra.TabIndex = 8;
            this.btnAgregarHorasExtra.Text = "    Agregar";
            this.btnAgregarHorasExtra.UseVisualStyleBackColor = true;
            this.btnAgregarHorasExtra.Click += new EventHandler(this.btnAgregarHorasExtra_Click);
            // 
            // AddHorasExtra
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(298, 234);
            this.Controls.Add(this.btnAgregarHorasExtra);
            this.Controls.Add(this.txtImportePagado);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtHorasExtra);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboTipoHoras);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDias);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddHorasExtra";
            this.ShowIcon = false;
            this.Text = "Horas Extra";
            this.Load += new EventHandler(this.AddHorasExtra_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Collects one disability entry for a grid row: days, a type chosen from a combo filled on Load
 * from Helper.GetCombo, and a discount. Agregar builds a NominaIncapacidad and stores it through
 * TemporalesController under "HH" plus the row number. It then refreshes the passed grid for that
 * same key and closes.
 */
using ExcelWorkbook1.Controllers;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using ExcelWorkbook1.Utils;
using ExcelWorkbook1.Models;

namespace ExcelWorkbook1.General.Forms
{
    public class AgregarIncapacidades : Form
    {
        public DataGridView grid;
        private Label label1;
        private Label label2;
        private ComboBox comboTipoIncapacidad;
        private Label label3;
        private TextBox txtDiasIncapacidad;
        private TextBox txtDescuento;
        private Button btnAgregarIncapacidad;
        /// <summary>
        /// Row number for the "HH" key; the constructor sets it to the selected index plus 2, so
        /// index 3 gives 5 and the key "HH5".
        /// </summary>
        public int FilaActual = 0;
        private IContainer components = null;

        public AgregarIncapacidades(int filaSeleccionada, DataGridView gridView)
        {
            grid = gridView; FilaActual = filaSeleccionada + 2;
            this.InitializeComponent();          
        }

        private void AgregarIncapacidades_Load(object sender, EventArgs e)
        {
            LlenarCombo();
        }
        private void LlenarCombo()
        {
            // Each item is an EmpleadoKeyValue; the combo shows its Descripcion, and Agregar
            // converts its Clave to an int, so Clave must hold an integer.
            foreach (EmpleadoKeyValue item in Helper.GetCombo("AE", "AF", 3, false))
            {
                comboTipoIncapacidad.Items.Add(item);
            }

        }

        private void txtDiasIncapacidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allow digits, control keys and one decimal separator -> return true if invalid entry
            TextBox caja = sender as TextBox;
            // MaxLength 4 caps the box, so "99.5" or "1234" is the most it can hold.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !(e.KeyChar == '.');
            if (e.KeyChar == '.' && caja != null && caja.Text.IndexOf('.') > -1)
                e.Handled = true;
        }

        private void btnAgregarIncapacidad_Click(object sender, EventArgs e)
        {
            // All three inputs are required and both boxes must hold a number; if not, the click
            // does nothing and the form stays open. The days box takes '.' as its decimal
            // separator whatever the culture, as its key filter does.
            if(comboTipoIncapacidad.SelectedItem != null && decimal.TryParse(txtDescuento.Text, out decimal descuento)  && decimal.TryParse(txtDiasIncapacidad.Text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal dias))
            {
                // Descuento was parsed with the current culture and default styles, so it may
                // carry a sign or group separators; days accept only digits and '.', so "-1"
                // fails.
                NominaIncapacidad nominaIncapacidad = new NominaIncapacidad();
                nominaIncapacidad.DiasIncapacidad = dias;
                nominaIncapacidad.TipoIncapacidad = Convert.ToInt32(((EmpleadoKeyValue)comboTipoIncapacidad.SelectedItem).Clave);
                nominaIncapacidad.Descuento = descuento;
                // The same key goes to both calls, so the grid refresh uses the row the entry was
                // added under.
                TemporalesController.addIncapacidades("HH" + FilaActual, nominaIncapacidad);
                TemporalesController.RefrescarGrid(grid, "HH" + FilaActual);
                this.Close();
            }
        }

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
            this.comboTipoIncapacidad = new ComboBox();
            this.label3 = new Label();
            this.txtDiasIncapacidad = new TextBox();
            this.txtDescuento = new TextBox();
            this.btnAgregarIncapacidad = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(104, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Dias de incapacidad";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(5, 64);
            this.label2.Name = "label2";
            this.label2.Size = new Size(105, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Tipo de Incapacidad";
            // 
            // comboTipoIncapacidad
            // 
            this.comboTipoIncapacidad.DisplayMember = "Descripcion";
            this.comboTipoIncapacidad.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboTipoIncapacidad.FormattingEnabled = true;
            this.comboTipoIncapacidad.Location = new Point(133, 61);
            this.comboTipoIncapacidad.Name = "comboTipoIncapacidad";
            this.comboTipoIncapacidad.Size = new Size(154, 21);
            this.comboTipoIncapacidad.TabIndex = 3;
            this.comboTipoIncapacidad.ValueMember = "Descripcion";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(51, 109);
            this.label3.Name = "label3";
            this.label3.Size = new Size(59, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Descuento";
            // 
            // txtDiasIncapacidad
            // 
            this.txtDiasIncapacidad.Location = new Point(133, 21);
            this.txtDiasIncapacidad.MaxLength = 4;
            this.txtDiasIncapacidad.Name = "txtDiasIncapacidad";
            this.txtDiasIncapacidad.Size = new Size(61, 20);
            this.txtDiasIncapacidad.TabIndex = 5;
            this.txtDiasIncapacidad.KeyPress += new KeyPressEventHandler(this.txtDiasIncapacidad_KeyPress);
            // 
            // txtDescuento
            // 
            this.txtDescuento.Location = new Point(133, 106);
            this.txtDescuento.MaxLength = 8;
            this.txtDescuento.Name = "txtDescuento";
            this.txtDescuento.Size = new Size(89, 20);
            this.txtDescuento.TabIndex = 6;
            // 
            // btnAgregarIncapacidad
            // 
            this.btnAgregarIncapacidad.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarIncapacidad.Image = ExcelWorkbook1.Properties.Resources.nuevo_documento;
            this.btnAgregarIncapacidad.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAgregarIncapacidad.Location = new Point(118, 162);
            this.btnAgregarIncapacidad.Name = "btnAgregarIncapacidad";
            this.btnAgregarIncapacidad.Size = new Size(84, 35);
            this.btnAgregarIncapacidad.TabIndex = 7;
            this.btnAgregarIncapacidad.Text = "    Agregar";
            this.btnAgregarIncapacidad.UseVisualStyleBackColor = true;
            this.btnAgregarIncapacidad.Click += new EventHandler(this.btnAgregarIncapacidad_Click);
            // 
            // AgregarIncapacidades
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(298, 209);
            this.Controls.Add(this.btnAgregarIncapacidad);
            this.Controls.Add(this.txtDescuento);
            this.Controls.Add(this.txtDiasIncapacidad);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboTipoIncapacidad);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgregarIncapacidades";
            this.ShowIcon = false;
            this.Text = "Incapacidades";
            this.Load += new EventHandler(this.AgregarIncapacidades_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

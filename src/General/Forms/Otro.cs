/*
 * Adds a typed description as a new deduction or earning, chosen by the type string given to the
 * constructor. It then rebinds the passed grid with the matching list and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ExcelWorkbook1.Controllers;

namespace ExcelWorkbook1.General.Forms
{
    public class Otro : Form
    {
        private TextBox txtDescripcion;
        private Label label1;
        private Button btAceptar;
        /// <summary>
        /// Static, so the grid and type from the latest instance apply to every open instance.
        /// </summary>
        private static DataGridView Dgv { get; set; }
        private static String Tipo { get; set; }
        private IContainer components = null;

        public Otro(DataGridView dgv, String tipo)
        {
            Dgv = dgv;
            Tipo = tipo;
            this.InitializeComponent();
        }

        private void Otro_Load(object sender, EventArgs e)
        {

        }

        private void btAceptar_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtDescripcion.Text))
            {
                // The type is compared upper-cased; a value that matches neither branch adds
                // nothing, yet the form still closes. An empty description leaves the form open.
                if (Tipo.ToUpper().Equals("DEDUCCION"))
                {
                    DeduccionController.AddOtraDeduccion(txtDescripcion.Text);
                    Dgv.DataSource = DeduccionController.GetDeducciones();
                }

                if (Tipo.ToUpper().Equals("PERCEPCION"))
                {
                    PercepcionController.AddOtraPercepcion(txtDescripcion.Text);
                    Dgv.DataSource = PercepcionController.GetPercepciones(false);
                }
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
            this.txtDescripcion = new TextBox();
            this.label1 = new Label();
            this.btAceptar = new Button();
            this.SuspendLayout();
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Location = new Point(101, 24);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new Size(200, 20);
            this.txtDescripcion.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(30, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Descripcion";
            // 
            // btAceptar
            // 
            this.btAceptar.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btAceptar.Image = ExcelWorkbook1.Properties.Resources.floppy;
            this.btAceptar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btAceptar.Location = new Point(219, 50);
            this.btAceptar.Name = "btAceptar";
            this.btAceptar.Size = new Size(82, 33);
            this.btAceptar.TabIndex = 2;
            this.btAceptar.Text = "   Guardar";
            this.btAceptar.TextAlign = ContentAlignment.MiddleRight;
            this.btAceptar.UseVisualStyleBackColor = true;
            this.btAceptar.Click += new EventHandler(this.btAceptar_Click);
            // 
            // Otro
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(313, 95);
            this.Controls.Add(this.btAceptar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDescripcion);
            this.Name = "Otro";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Agregar Otro";
            this.Load += new EventHandler(this.Otro_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

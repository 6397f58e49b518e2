/*
 * Shows the deductions that GetDeduccionesInactivas returns and lets the user reactivate one
 * through DeduccionController. Load binds the grid and hides its STATUS and CLAVE columns. A row
 * click copies the row's first two cells into two hidden text boxes and enables Activar. Activar
 * passes those values to ActivarDeduccion, rebinds the caller's grid with GetDeducciones and
 * closes.
 */
using ExcelWorkbook1.Controllers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ExcelWorkbook1.Forms
{
    /// <summary>
    /// Lists inactive deductions; clicking a row enables Activar, and activating rebinds gridActivas
    /// and closes.
    /// </summary>
    public class CatalogoDeducciones : Form
    {
        /// <summary>
        /// Static, so each new instance replaces this grid for every instance; the constructor sets
        /// it before any handler can run.
        /// </summary>
        public static DataGridView gridActivas;
        private DataGridView dgvCatalogoDeducciones;
        private TextBox tbClave;
        private Button btActivar;
        private TextBox tbDescripcion;
        private IContainer components = null;

        public CatalogoDeducciones(DataGridView grid)
        {
            gridActivas = grid;
            this.InitializeComponent();
        }

        /// <summary>
        /// RowIndex is -1 for a header click, which is skipped. Cells 0 and 1 are read by position,
        /// hidden columns included, so hiding CLAVE in Load does not change what they return.
        /// </summary>
        private void dgvCatalogoDeducciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                dgvCatalogoDeducciones.Rows[e.RowIndex].Selected = true;
                btActivar.Enabled = true;
                tbClave.Text = dgvCatalogoDeducciones.Rows[e.RowIndex].Cells[0].Value.ToString();
                tbDescripcion.Text = dgvCatalogoDeducciones.Rows[e.RowIndex].Cells[1].Value.ToString();
            }
        }
        private void btActivar_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(tbClave.Text))
            {
                DeduccionController.ActivarDeduccion(tbClave.Text, tbDescripcion.Text);
                gridActivas.DataSource = DeduccionController.GetDeducciones();
                this.Close();
            }
            else System.Windows.Forms.MessageBox.Show("Fallo la activación, verificar si existe");
        }

        private void CatalogoDeducciones_Load(object sender, EventArgs e)
        {
            dgvCatalogoDeducciones.DataSource = DeduccionController.GetDeduccionesInactivas();
            foreach (DataGridViewColumn c in dgvCatalogoDeducciones.Columns)
            {
                // Header text is compared upper-cased, so "Clave" or "status" also match; only the
                // DESCRIPCION header text is changed.
                if (c.HeaderText.ToUpper() == "STATUS" || c.HeaderText.ToUpper() == "CLAVE")
                {
                    c.Visible = false;
                }
                if (c.HeaderText.ToUpper() == "DESCRIPCION")
                {
                    c.HeaderText = c.HeaderText.ToUpper();
                }
            }
            // Clears any selection left by binding, so no row looks chosen before a click enables
            // Activar.
            dgvCatalogoDeducciones.ClearSelection();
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
            this.dgvCatalogoDeducciones = new DataGridView();
            this.tbClave = new TextBox();
            this.btActivar = new Button();
            this.tbDescripcion = new TextBox();
            ((ISupportInitialize)(this.dgvCatalogoDeducciones)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCatalogoDeducciones
            // 
            this.dgvCatalogoDeducciones.AllowUserToAddRows = false;
            this.dgvCatalogoDeducciones.AllowUserToResizeColumns = false;
            this.dgvCatalogoDeducciones.AllowUserToResizeRows = false;
            this.dgvCatalogoDeducciones.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCatalogoDeducciones.BackgroundColor = SystemColors.ButtonHighlight;
            this.dgvCatalogoDeducciones.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCatalogoDeducciones.Location = new Point(12, 28);
            this.dgvCatalogoDeducciones.MultiSelect = false;
            this.dgvCatalogoDeducciones.Name = "dgvCatalogoDeducciones";
            this.dgvCatalogoDeducciones.ReadOnly = true;
            this.dgvCatalogoDeducciones.RowHeadersVisible = false;
            this.dgvCatalogoDeducciones.Size = new Size(420, 201);
            this.dgvCatalogoDeducciones.TabIndex = 0;
            this.dgvCatalogoDeducciones.CellClick += new DataGridViewCellEventHandler(this.dgvCatalogoDeducciones_CellClick);
            // 
            // tbClave
            // 
            this.tbClave.Location = new Point(12, 4);
            this.tbClave.Name = "tbClave";
            this.tbClave.Size = new Size(100, 20);
            this.tbClave.TabIndex = 1;
            this.tbClave.Visible = false;
            // 
            // btActivar
            // 
            this.btActivar.Enabled = false;
            this.btActivar.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btActivar.Image = ExcelWorkbook1.Properties.Resources.activar_icon;
            this.btActivar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btActivar.Location = new Point(180, 235);
            this.btActivar.Name = "btActivar";
            this.btActivar.Size = new Size(103, 37);
            this.btActivar.TabIndex = 2;
            this.btActivar.Text = "    Activar";
            this.btActivar.UseVisualStyleBackColor = true;
            this.btActivar.Click += new EventHandler(this.btActivar_Click);
            // 
            // tbDescripcion
            // 
            this.tbDescripcion.Location = new Point(332, 4);
            this.tbDescripcion.Name = "tbDescripcion";
            this.tbDescripcion.Size = new Size(100, 20);
            this.tbDescripcion.TabIndex = 3;
            this.tbDescripcion.Visible = false;
            // 
            // CatalogoDeducciones
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(451, 277);
            this.Controls.Add(this.tbDescripcion);
            this.Controls.Add(this.btActivar);
            this.Controls.Add(this.tbClave);
            this.Controls.Add(this.dgvCatalogoDeducciones);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CatalogoDeducciones";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CatalogoDeducciones";
            this.Load += new EventHandler(this.CatalogoDeducciones_Load);
            ((ISupportInitialize)(this.dgvCatalogoDeducciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Shows the earnings that GetPercepcionesInactivas returns and lets the user reactivate one
 * through PercepcionController. Load binds the grid and hides STATUS and CLAVE. A row click copies
 * cells 0 and 1 into hidden boxes and enables Activar. Activar calls ActivarPercepcion, rebinds
 * the caller's grid with GetPercepciones(false) and closes, but only while DetalleNomina has no
 * global employee set.
 */
using ExcelWorkbook1.Controllers;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ExcelWorkbook1.Forms
{
    /// <summary>
    /// Lists inactive earnings; clicking a row enables Activar, and activating rebinds gridActivas and
    /// closes.
    /// </summary>
    public class CatalogoPercepciones : Form
    {
        /// <summary>
        /// Static, so the grid passed to the most recent constructor is the one every instance
        /// refreshes.
        /// </summary>
        public static DataGridView gridActivas;
        private DataGridView dgvCatalogoPercepciones;
        private Button btActivar;
        private TextBox tbClave;
        private TextBox tbDescripcion;
        private IContainer components = null;

        public CatalogoPercepciones(DataGridView grid)
        {
            gridActivas = grid;
            this.InitializeComponent();
        }

        private void CatalogoPercepciones_Load(object sender, EventArgs e)
        {
            dgvCatalogoPercepciones.DataSource = PercepcionController.GetPercepcionesInactivas();
            foreach (DataGridViewColumn c in dgvCatalogoPercepciones.Columns)
            {
                if (c.HeaderText.ToUpper() == "STATUS" || c.HeaderText.ToUpper() == "CLAVE")
                {
                    c.Visible = false;
                }
                if (c.HeaderText.ToUpper() == "DESCRIPCION")
                {
                    c.HeaderText = c.HeaderText.ToUpper();
                }
            }
            dgvCatalogoPercepciones.ClearSelection();
        }

        private void dgvCatalogoPercepciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Skips header clicks, where RowIndex is -1; the grid uses full-row selection, so the
            // whole row is highlighted.
            if (e.RowIndex >= 0)
            {
                dgvCatalogoPercepciones.Rows[e.RowIndex].Selected = true;
                btActivar.Enabled = true;
                tbClave.Text= dgvCatalogoPercepciones.Rows[e.RowIndex].Cells[0].Value.ToString();
                tbDescripcion.Text= dgvCatalogoPercepciones.Rows[e.RowIndex].Cells[1].Value.ToString();

            }
        }

        private void btActivar_Click(object sender, EventArgs e)
        {
            // Activation runs only while DetalleNomina.empleadoGlobal is null; otherwise the click
            // does nothing, shows no message and leaves the form open.
            if (General.Forms.DetalleNomina.empleadoGlobal==null)
            {
                // tbClave is filled only by a row click, so an empty value means no row was picked
                // or its first cell was empty.
                if (!string.IsNullOrEmpty(tbClave.Text))
                {
                    PercepcionController.ActivarPercepcion(tbClave.Text,tbDescripcion.Text);
                    gridActivas.DataSource = PercepcionController.GetPercepciones(false);
                    this.Close();
                }
                else System.Windows.Forms.MessageBox.Show("Falló la activación, verificar si existe");
            }
        }

        private void dgvCatalogoPercepciones_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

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
            this.dgvCatalogoPercepciones = new DataGridView();
            this.btActivar = new Button();
            this.tbClave = new TextBox();
            this.tbDescripcion = new TextBox();
            ((ISupportInitialize)(this.dgvCatalogoPercepciones)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCatalogoPercepciones
            // 
            this.dgvCatalogoPercepciones.AllowUserToAddRows = false;
            this.dgvCatalogoPercepciones.AllowUserToResizeColumns = false;
            this.dgvCatalogoPercepciones.AllowUserToResizeRows = false;
            this.dgvCatalogoPercepciones.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCatalogoPercepciones.BackgroundColor = SystemColors.ButtonHighlight;
            this.dgvCatalogoPercepciones.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCatalogoPercepciones.Location = new Point(12, 28);
            this.dgvCatalogoPercepciones.MultiSelect = false;
            this.dgvCatalogoPercepciones.Name = "dgvCatalogoPercepciones";
            this.dgvCatalogoPercepciones.ReadOnly = true;
            this.dgvCatalogoPercepciones.RowHeadersVisible = false;
            this.dgvCatalogoPercepciones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCatalogoPercepciones.Size = new Size(430, 195);
            this.dgvCatalogoPercepciones.TabIndex = 0;
            this.dgvCatalogoPercepciones.CellClick += new DataGridViewCellEventHandler(this.dgvCatalogoPercepciones_CellClick);
            this.dgvCatalogoPercepciones.CellContentClick += new DataGridViewCellEventHandler(this.dgvCatalogoPercepciones_CellContentClick);
            // 
            // btActivar
            // 
            this.btActivar.Enabled = false;
            this.btActivar.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btActivar.Image = ExcelWorkbook1.Properties.Resources.activar_icon;
            this.btActivar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btActivar.Location = new Point(191, 231);
            this.btActivar.Name = "btActivar";
            this.btActivar.Size = new Size(99, 36);
            this.btActivar.TabIndex = 1;
            this.btActivar.Text = "   Activar";
            this.btActivar.UseVisualStyleBackColor = true;
            this.btActivar.Click += new EventHandler(this.btActivar_Click);
            // 
            // tbClave
            // 
            this.tbClave.Location = new Point(12, 4);
            this.tbClave.Name = "tbClave";
            this.tbClave.Size = new Size(100, 20);
            this.tbClave.TabIndex = 2;
            this.tbClave.Visible = false;
            // 
            // tbDescripcion
            // 
            this.tbDescripcion.Location = new Point(342, 4);
            this.tbDescripcion.Name = "tbDescripcion";
            this.tbDescripcion.Size = new Size(100, 20);
            this.tbDescripcion.TabIndex = 3;
            this.tbDescripcion.Visible = false;
            // 
            // CatalogoPercepciones
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(457, 270);
            this.Controls.Add(this.tbDescripcion);
            this.Controls.Add(this.tbClave);
            this.Controls.Add(this.btActivar);
            this.Controls.Add(this.dgvCatalogoPercepciones);
            this.Name = "CatalogoPercepciones";
            this.Text = "CatalogoPercepciones";
            this.Load += new EventHandler(this.CatalogoPercepciones_Load);
            ((ISupportInitialize)(this.dgvCatalogoPercepciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

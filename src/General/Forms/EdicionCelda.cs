/*
 * Asks for confirmation before making every sheet editable. Habilitar calls
 * Helper.DesbloquearRangos and closes; Cancelar closes without changing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ExcelWorkbook1.Utils;

namespace ExcelWorkbook1.General.Forms
{
    /// <summary>
    /// Habilita la edición directa de las celdas: desprotege todas las hojas y desbloquea sus
    /// rangos usados (Helper.DesbloquearRangos).
    /// </summary>
    public class EdicionCelda : Form
    {
        private Label lblMensaje;
        private Button btnHabilitar;
        private Button btnCancelar;
        private IContainer components = null;

        public EdicionCelda()
        {
            this.InitializeComponent();
        }

        private void btnHabilitar_Click(object sender, EventArgs e)
        {
            // The dialog closes only after the unlock returns, so an exception there leaves it
            // open.
            Helper.DesbloquearRangos();
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.lblMensaje = new Label();
            this.btnHabilitar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            // 
            // lblMensaje
            // 
            this.lblMensaje.Location = new Point(12, 15);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new Size(300, 40);
            this.lblMensaje.TabIndex = 0;
            this.lblMensaje.Text = "Todas las hojas quedarán desbloqueadas para editar sus celdas directamente. ¿Desea continuar?";
            // 
            // btnHabilitar
            // 
            this.btnHabilitar.Location = new Point(138, 62);
            this.btnHabilitar.Name = "btnHabilitar";
            this.btnHabilitar.Size = new Size(85, 28);
            this.btnHabilitar.TabIndex = 1;
            this.btnHabilitar.Text = "Habilitar";
            this.btnHabilitar.UseVisualStyleBackColor = true;
            this.btnHabilitar.Click += new EventHandler(this.btnHabilitar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new Point(229, 62);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(85, 28);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // EdicionCelda
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(326, 102);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnHabilitar);
            this.Controls.Add(this.lblMensaje);
            this.Name = "EdicionCelda";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Edición";
            this.ResumeLayout(false);
        }
    }
}

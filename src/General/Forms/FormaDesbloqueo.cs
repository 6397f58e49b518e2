/*
 * Asks for confirmation, then unlocks one named sheet for direct editing. The constructor stores
 * the sheet name and puts it into the prompt. Desbloquear looks the sheet up in the workbook,
 * removes its protection, unlocks its used range and brings it to the front.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelWorkbook1.General.Forms
{
    /// <summary>
    /// Desbloquea la hoja indicada ("EMPLEADOS" o "CATALOGOS") para editarla directamente. La
    /// hoja vuelve a quedar protegida la siguiente vez que una forma la modifique.
    /// </summary>
    public class FormaDesbloqueo : Form
    {
        private Label lblMensaje;
        private Button btnDesbloquear;
        private Button btnCancelar;
        /// <summary>
        /// Used as the Worksheets index, so it has to name a sheet that exists in this workbook.
        /// </summary>
        private string nombreHoja;
        private IContainer components = null;

        public FormaDesbloqueo(string hoja)
        {
            nombreHoja = hoja;
            this.InitializeComponent();
            this.lblMensaje.Text = "La hoja " + hoja + " quedará desbloqueada para editarse directamente. ¿Desea continuar?";
        }

        private void btnDesbloquear_Click(object sender, EventArgs e)
        {
            Excel.Worksheet hoja = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets[nombreHoja];
            // Type.Missing passes no password. Unprotecting has to happen before Locked is
            // changed, because a protected sheet rejects that change.
            hoja.Unprotect(Type.Missing);
            hoja.UsedRange.Locked = false;
            hoja.Activate();
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.lblMensaje = new Label();
            this.btnDesbloquear = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            // 
            // lblMensaje
            // 
            this.lblMensaje.Location = new Point(12, 15);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new Size(300, 40);
            this.lblMensaje.TabIndex = 0;
            // 
            // btnDesbloquear
            // 
            this.btnDesbloquear.Location = new Point(138, 62);
            this.btnDesbloquear.Name = "btnDesbloquear";
            this.btnDesbloquear.Size = new Size(85, 28);
            this.btnDesbloquear.TabIndex = 1;
            this.btnDesbloquear.Text = "Desbloquear";
            this.btnDesbloquear.UseVisualStyleBackColor = true;
            this.btnDesbloquear.Click += new EventHandler(this.btnDesbloquear_Click);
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
            // FormaDesbloqueo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(326, 102);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnDesbloquear);
            this.Controls.Add(this.lblMensaje);
            this.Name = "FormaDesbloqueo";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Desbloquear";
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows a wait message over a marquee progress bar that animates without a value. The window has
 * no close box and no logic of its own, so the code that opens it must also close it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ExcelWorkbook1.General.Forms
{
    /// <summary>
    /// Ventana de espera que se muestra en su propio hilo mientras se timbran los comprobantes.
    /// </summary>
    public class ProgresoTimbrado : Form
    {
        private Label lblTimbrando;
        private ProgressBar pbTimbrado;
        private IContainer components = null;

        public ProgresoTimbrado()
        {
            this.InitializeComponent();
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
            this.lblTimbrando = new Label();
            this.pbTimbrado = new ProgressBar();
            this.SuspendLayout();
            // 
            // lblTimbrando
            // 
            this.lblTimbrando.AutoSize = true;
            this.lblTimbrando.Location = new Point(20, 18);
            this.lblTimbrando.Name = "lblTimbrando";
            this.lblTimbrando.Size = new Size(215, 13);
            this.lblTimbrando.TabIndex = 0;
            this.lblTimbrando.Text = "Timbrando comprobantes, espere por favor...";
            // 
            // pbTimbrado
            // 
            this.pbTimbrado.Location = new Point(23, 42);
            this.pbTimbrado.MarqueeAnimationSpeed = 30;
            this.pbTimbrado.Name = "pbTimbrado";
            this.pbTimbrado.Size = new Size(290, 23);
            this.pbTimbrado.Style = ProgressBarStyle.Marquee;
            this.pbTimbrado.TabIndex = 1;
            // 
            // ProgresoTimbrado
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(336, 85);
            this.ControlBox = false;
            this.Controls.Add(this.pbTimbrado);
            this.Controls.Add(this.lblTimbrando);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ProgresoTimbrado";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Timbrado";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

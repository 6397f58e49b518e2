/*
 * Worksheet code behind a sheet with five buttons, each opening its own modal form. The generated
 * Initialize creates the buttons in InitializeControls. FinishInitialization then calls
 * InternalStartup to attach every Click handler, and only after that calls OnStartup. Each handler
 * builds a new form instance on every click and blocks on ShowDialog until the user closes it. The
 * two unlock buttons share FormaDesbloqueo and differ only in the text passed to its constructor.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using ExcelWorkbook1.General.Forms;
using ExcelWorkbook1.General;

namespace ExcelWorkbook1
{
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(6)]
    [global::System.Security.Permissions.PermissionSet(global::System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class Hoja6 : Microsoft.Office.Tools.Excel.WorksheetBase
    {
        /// <summary>
        /// Empty; it runs when OnStartup raises Startup, after InternalStartup has attached it.
        /// </summary>
        private void Hoja6_Startup(object sender, System.EventArgs e)
        {
        }

        private void Hoja6_Shutdown(object sender, System.EventArgs e)
        {
        }

        #region Código generado por el Diseñador de VSTO

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InternalStartup()
        {
            // The button fields are assigned in InitializeControls during Initialize, which runs
            // before FinishInitialization calls this method, so none of them is null here.
            this.btn_Edicion.Click += new System.EventHandler(this.btn_Edicion_Click);
            this.btnDesbloquearEmpleados.Click += new System.EventHandler(this.btnDesbloquearEmpleados_Click);
            this.btnDesbloquearCatalogos.Click += new System.EventHandler(this.btnDesbloquearCatalogos_Click);
            this.btnConfiguracion.Click += new System.EventHandler(this.btnConfiguracion_Click);
            this.btnEmpleados.Click += new System.EventHandler(this.btnEmpleados_Click);
            this.Startup += new System.EventHandler(this.Hoja6_Startup);
            this.Shutdown += new System.EventHandler(this.Hoja6_Shutdown);
        }
        #endregion

        /// <summary>
        /// ShowDialog keeps the sheet's buttons unusable until this form closes.
        /// </summary>
        private void btn_Edicion_Click(object sender, EventArgs e)
        {
            EdicionCelda edicionCelda = new EdicionCelda();
            edicionCelda.ShowDialog();
        }

        private void btnDesbloquearEmpleados_Click(object sender, EventArgs e)
        {
            // "EMPLEADOS" here and "CATALOGOS" in the next handler are the only difference between
            // the two unlock buttons.
            FormaDesbloqueo formaDesbloqueo = new FormaDesbloqueo("EMPLEADOS");
            formaDesbloqueo.ShowDialog();
        }

        private void btnDesbloquearCatalogos_Click(object sender, EventArgs e)
        {
            FormaDesbloqueo formaDesbloqueo = new FormaDesbloqueo("CATALOGOS");
            formaDesbloqueo.ShowDialog();
        }

        private void btnConfiguracion_Click(object sender, EventArgs e)
        {
            // The Forms prefix names the namespace holding this form; both this form and
            // Conf_Empleados are created fresh on each click.
            Forms.Configuracion configuracion = new Forms.Configuracion();
            configuracion.ShowDialog();
        }

        private void btnEmpleados_Click(object sender, EventArgs e)
        {
            Forms.Conf_Empleados confEmpleados = new Forms.Conf_Empleados();
            confEmpleados.ShowDialog();
        }
    }
}

/*
 * Worksheet code for a sheet with no controls. It only attaches empty Startup and Shutdown
 * handlers, so this sheet adds no behavior beyond the standard worksheet lifecycle.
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
    [global::Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(7)]
    [global::System.Security.Permissions.PermissionSet(global::System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class Hoja7 : Microsoft.Office.Tools.Excel.WorksheetBase
    {
        private void Hoja7_Startup(object sender, System.EventArgs e)
        {
        }

        private void Hoja7_Shutdown(object sender, System.EventArgs e)
        {
        }

        #region Código generado por el Diseñador de VSTO

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InternalStartup()
        {
            // FinishInitialization calls this method before OnStartup, so the Startup handler is
            // attached before the event is raised.
            this.Startup += new System.EventHandler(this.Hoja7_Startup);
            this.Shutdown += new System.EventHandler(this.Hoja7_Shutdown);
        }

        #endregion
    }
}

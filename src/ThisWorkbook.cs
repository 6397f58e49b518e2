using System;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelWorkbook1
{
    public partial class ThisWorkbook
    {
        private void ThisWorkbook_Startup(object sender, System.EventArgs e)
        {
            // La carpeta de descargas guardada en CONFIGURACION!E6 se usa para el timbrado de esta sesión.
            Excel.Worksheet CONFIGURACION = Globals.ThisWorkbook.Worksheets["CONFIGURACION"];
            Controllers.WebServiceController.default_rootDirectory = CONFIGURACION.UsedRange.Range["E6"].Value2 + "";
        }

        private void ThisWorkbook_Shutdown(object sender, System.EventArgs e)
        {
        }

        #region Código generado por el Diseñador de VSTO

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisWorkbook_Startup);
            this.Shutdown += new System.EventHandler(ThisWorkbook_Shutdown);
        }

        #endregion
    }
}

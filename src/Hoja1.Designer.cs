namespace ExcelWorkbook1
{
    public sealed partial class Hoja1
    {
        internal Microsoft.Office.Tools.Excel.Controls.Button btn_Timbrar;
        internal Microsoft.Office.Tools.Excel.Controls.Button btn_CatalogoEmpleados;
        internal Microsoft.Office.Tools.Excel.Controls.Button btn_CarpetaArchivos;
        internal Microsoft.Office.Tools.Excel.Controls.Button btRegenerarNomina;
        internal static Microsoft.Office.Tools.Excel.Controls.Button botonTimbrar;
    }
}

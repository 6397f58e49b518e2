using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;
using Microsoft.Office.Interop.Excel;

namespace ExcelWorkbook1.Forms
{
    public partial class Configuracion : System.Windows.Forms.Form
    {
    }
}

namespace ExcelWorkbook1.Forms {
    using System.Windows.Forms;
    
    
    public partial class NuevoEmpleado : System.Windows.Forms.Form {
    }
}

/*
 * Plain data holder that pairs a department key with its name. Both properties just read and write
 * their fields, with no validation.
 */
namespace ExcelWorkbook1.Models {
    /// <summary>
    /// Modelo de departamentos
    /// </summary>
    public class DepartamentoModel {
        
        private string clave;
        
        private string nombre;
        
        public string Clave {
            get {
                return this.clave;
            }
            set {
                this.clave = value;
            }
        }
        
        public string Nombre {
            get {
                return this.nombre;
            }
            set {
                this.nombre = value;
            }
        }
    }
}

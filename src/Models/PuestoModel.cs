/*
 * Holds one position record as three plain strings, Clave, Descripcion and Departamento, with no
 * XML mapping and no checks.
 */
namespace ExcelWorkbook1.Models {
    /// <summary>
    /// Modelo de puestos
    /// </summary>
    public class PuestoModel {
        
        private string clave;
        
        private string descripcion;
        
        /// <summary>
        /// Kept as text, not as a reference to any department record, so nothing ties it to an
        /// existing department.
        /// </summary>
        private string departamento;
        
        public string Clave {
            get {
                return this.clave;
            }
            set {
                this.clave = value;
            }
        }
        
        public string Descripcion {
            get {
                return this.descripcion;
            }
            set {
                this.descripcion = value;
            }
        }
        
        public string Departamento {
            get {
                return this.departamento;
            }
            set {
                this.departamento = value;
            }
        }
    }
}

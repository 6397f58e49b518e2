/*
 * Holds a code, a description and an extra text value as three independent string properties with
 * plain getters and setters. Nothing is validated or trimmed, and a new instance has all three as
 * null until they are assigned.
 */
namespace ExcelWorkbook1.Models {
    /// <summary>
    /// Clase para que guarda los datos de Banco, RiesgoPuesto y Regimen
    /// </summary>
    public class EmpleadoKeyValue {
        
        private string clave;
        
        private string descripcion;
        
        private string extra;
        
        /// <summary>
        /// The class does not override Equals, so two instances with the same Clave compare unequal
        /// unless they are the same object.
        /// </summary>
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
        
        public string Extra {
            get {
                return this.extra;
            }
            set {
                this.extra = value;
            }
        }
    }
}

/*
 * Holds one catalog entry of a perception: its Clave, its Descripcion and an ACTIVO or INACTIVO
 * status, with no XML mapping attributes and no checks on the values.
 */
namespace ExcelWorkbook1.Models {
    /// <summary>
    /// Modelo de percepciones del catalogo
    /// </summary>
    public class PercepcionModel {
        
        private string clave;
        
        private string descripcion;
        
        /// <summary>
        /// Starts as ACTIVO, the enum's first member and so its default, until it is set.
        /// </summary>
        private StatusPercepcionDeduccion status;
        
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
        
        public StatusPercepcionDeduccion Status {
            get {
                return this.status;
            }
            set {
                this.status = value;
            }
        }
    }
}

/*
 * Plain data holder for one temporary employee incident: a key, a description and an amount, each
 * a property over its own field with no checks.
 */
namespace ExcelWorkbook1.Models {
    /// <summary>
    /// Modelo de incidencias temporales del empleado
    /// </summary>
    public class IncidenciaModel {
        
        private string clave;
        
        private string descripcion;
        
        /// <summary>
        /// Decimal, so amounts keep exact cents; it is 0 when never set.
        /// </summary>
        private decimal importe;
        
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
        
        public decimal Importe {
            get {
                return this.importe;
            }
            set {
                this.importe = value;
            }
        }
    }
}

/*
 * Carries one deductions block for XmlSerializer: each array item becomes a repeated Deduccion
 * child element with no wrapper element, and the two totals become attributes in the namespace
 * named on the type.
 */
namespace ExcelWorkbook1.Models {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Deducciones del complemento de nómina
    /// </summary>
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sat.gob.mx/nomina")]
    public class NominaDeducciones {
        
        private NominaDeduccionesDeduccion[] deduccion;
        
        /// <summary>
        /// Stored as given; nothing here sums the Deduccion items, so a caller must keep both
        /// totals in step with the array.
        /// </summary>
        private decimal totalGravado;
        
        private decimal totalExento;
        
        [XmlElementAttribute("Deduccion")]
        public NominaDeduccionesDeduccion[] Deduccion {
            get {
                return this.deduccion;
            }
            set {
                this.deduccion = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal TotalGravado {
            get {
                return this.totalGravado;
            }
            set {
                this.totalGravado = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal TotalExento {
            get {
                return this.totalExento;
            }
            set {
                this.totalExento = value;
            }
        }
    }
}

/*
 * Carries one perceptions block for XmlSerializer: each array item becomes a repeated Percepcion
 * child element with no wrapper element, and the two totals become attributes.
 */
namespace ExcelWorkbook1.Models {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Percepciones del complemento de nómina
    /// </summary>
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sat.gob.mx/nomina")]
    public class NominaPercepciones {
        
        /// <summary>
        /// A null array writes no Percepcion elements at all; the block still gets its two total
        /// attributes.
        /// </summary>
        private NominaPercepcionesPercepcion[] percepcion;
        
        /// <summary>
        /// Not derived from the items; a caller sets it.
        /// </summary>
        private decimal totalGravado;
        
        private decimal totalExento;
        
        [XmlElementAttribute("Percepcion")]
        public NominaPercepcionesPercepcion[] Percepcion {
            get {
                return this.percepcion;
            }
            set {
                this.percepcion = value;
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

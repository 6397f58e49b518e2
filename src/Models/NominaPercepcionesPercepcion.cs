/*
 * Carries one perception line as five XML attributes for XmlSerializer, one item of the Percepcion
 * array; it has the same shape as NominaDeduccionesDeduccion, with TipoPercepcion in place of
 * TipoDeduccion.
 */
namespace ExcelWorkbook1.Models {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Percepción del complemento de nómina
    /// </summary>
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sat.gob.mx/nomina")]
    public class NominaPercepcionesPercepcion {
        
        private int tipoPercepcion;
        
        /// <summary>
        /// Free text here, with no length or format check; a null leaves the attribute out, while
        /// an empty string writes Clave="".
        /// </summary>
        private string clave;
        
        private string concepto;
        
        /// <summary>
        /// Invariant-culture output keeps the decimal's scale, e.g. 2500.00m is written as 2500.00;
        /// negative values are not rejected.
        /// </summary>
        private decimal importeGravado;
        
        private decimal importeExento;
        
        [XmlAttributeAttribute()]
        public int TipoPercepcion {
            get {
                return this.tipoPercepcion;
            }
            set {
                this.tipoPercepcion = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Clave {
            get {
                return this.clave;
            }
            set {
                this.clave = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Concepto {
            get {
                return this.concepto;
            }
            set {
                this.concepto = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal ImporteGravado {
            get {
                return this.importeGravado;
            }
            set {
                this.importeGravado = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal ImporteExento {
            get {
                return this.importeExento;
            }
            set {
                this.importeExento = value;
            }
        }
    }
}

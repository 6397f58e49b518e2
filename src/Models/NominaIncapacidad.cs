/*
 * Carries one Incapacidad entry of the payroll complement as three XML attributes for
 * XmlSerializer.
 */
namespace ExcelWorkbook1.Models {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Incapacidad del complemento de nómina
    /// </summary>
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sat.gob.mx/nomina")]
    public class NominaIncapacidad {
        
        /// <summary>
        /// A decimal, unlike the int Dias of the overtime entry, so fractional values pass through:
        /// 1.5m is written as 1.5.
        /// </summary>
        private decimal diasIncapacidad;
        
        private int tipoIncapacidad;
        
        /// <summary>
        /// Written even when 0, as are both other attributes, since none has a Specified flag or
        /// default value.
        /// </summary>
        private decimal descuento;
        
        [XmlAttributeAttribute()]
        public decimal DiasIncapacidad {
            get {
                return this.diasIncapacidad;
            }
            set {
                this.diasIncapacidad = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public int TipoIncapacidad {
            get {
                return this.tipoIncapacidad;
            }
            set {
                this.tipoIncapacidad = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal Descuento {
            get {
                return this.descuento;
            }
            set {
                this.descuento = value;
            }
        }
    }
}

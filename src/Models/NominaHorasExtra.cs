/*
 * Carries one overtime entry of the payroll complement as four XML attributes for XmlSerializer:
 * Dias, TipoHoras, HorasExtra and ImportePagado.
 */
namespace ExcelWorkbook1.Models {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Horas extra del complemento de nómina
    /// </summary>
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sat.gob.mx/nomina")]
    public class NominaHorasExtra {
        
        /// <summary>
        /// Both int fields are always written, even at 0, so an unset entry still shows Dias="0"
        /// and HorasExtra="0"; TipoHoras is left out while it is null.
        /// </summary>
        private int dias;
        
        private string tipoHoras;
        
        private int horasExtra;
        
        /// <summary>
        /// Stored as given; nothing relates it to HorasExtra or Dias.
        /// </summary>
        private decimal importePagado;
        
        [XmlAttributeAttribute()]
        public int Dias {
            get {
                return this.dias;
            }
            set {
                this.dias = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string TipoHoras {
            get {
                return this.tipoHoras;
            }
            set {
                this.tipoHoras = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public int HorasExtra {
            get {
                return this.horasExtra;
            }
            set {
                this.horasExtra = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public decimal ImportePagado {
            get {
                return this.importePagado;
            }
            set {
                this.importePagado = value;
            }
        }
    }
}

/*
 * Holds one payroll complement as a plain object graph that XmlSerializer maps to and from XML in
 * the nomina namespace. Percepciones, Deducciones and the two arrays become child elements. Every
 * other property becomes an attribute of the root, except the six XmlIgnore'd flags. Each flag
 * decides whether its matching optional value-type attribute is written at all, while null strings
 * and null child objects are simply left out. Nothing here computes or validates a value: values
 * are written as set and read back as found.
 */
namespace ExcelWorkbook1.Models {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Complemento de nómina 1.1
    /// </summary>
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.sat.gob.mx/nomina")]
    [XmlRootAttribute(Namespace="http://www.sat.gob.mx/nomina", IsNullable=false)]
    public class Nomina {
        
        private NominaPercepciones percepciones;
        
        private NominaDeducciones deducciones;
        
        private NominaIncapacidad[] incapacidades;
        
        private NominaHorasExtra[] horasExtras;
        
        private string version;
        
        private string registroPatronal;
        
        private string numEmpleado;
        
        private string curp;
        
        private int tipoRegimen;
        
        private string numSeguridadSocial;
        
        private System.DateTime fechaPago;
        
        private System.DateTime fechaInicialPago;
        
        private System.DateTime fechaFinalPago;
        
        private decimal numDiasPagados;
        
        private string departamento;
        
        private string clabe;
        
        private int banco;
        
        /// <summary>
        /// Like the other five flags, this is false on a new object, so a fresh Nomina writes none
        /// of the six optional attributes until its flag is set.
        /// </summary>
        private bool bancoSpecified;
        
        private System.DateTime fechaInicioRelLaboral;
        
        private bool fechaInicioRelLaboralSpecified;
        
        private int antiguedad;
        
        private bool antiguedadSpecified;
        
        private string puesto;
        
        private string tipoContrato;
        
        private string tipoJornada;
        
        private string periodicidadPago;
        
        private decimal salarioBaseCotApor;
        
        private bool salarioBaseCotAporSpecified;
        
        private int riesgoPuesto;
        
        private bool riesgoPuestoSpecified;
        
        private decimal salarioDiarioIntegrado;
        
        private bool salarioDiarioIntegradoSpecified;
        
        /// <summary>
        /// Written as a child element named Percepciones; leaving it null omits the element.
        /// </summary>
        public NominaPercepciones Percepciones {
            get {
                return this.percepciones;
            }
            set {
                this.percepciones = value;
            }
        }
        
        /// <summary>
        /// Same element rule as Percepciones, under the name Deducciones.
        /// </summary>
        public NominaDeducciones Deducciones {
            get {
                return this.deducciones;
            }
            set {
                this.deducciones = value;
            }
        }
        
        /// <summary>
        /// A null array omits the Incapacidades wrapper; an empty array writes the wrapper with no
        /// children. IsNullable=false means a null entry inside the array is skipped instead of
        /// written as a nil element.
        /// </summary>
        [XmlArrayItemAttribute("Incapacidad", IsNullable=false)]
        public NominaIncapacidad[] Incapacidades {
            get {
                return this.incapacidades;
            }
            set {
                this.incapacidades = value;
            }
        }
        
        /// <summary>
        /// Same wrapper and null rules as Incapacidades, with HorasExtra as the name of each item
        /// element.
        /// </summary>
        [XmlArrayItemAttribute("HorasExtra", IsNullable=false)]
        public NominaHorasExtra[] HorasExtras {
            get {
                return this.horasExtras;
            }
            set {
                this.horasExtras = value;
            }
        }
        
        /// <summary>
        /// Nothing here fills the version, so unless the caller sets it, the attribute is omitted
        /// like any null string.
        /// </summary>
        [XmlAttributeAttribute()]
        public string Version {
            get {
                return this.version;
            }
            set {
                this.version = value;
            }
        }
        
        /// <summary>
        /// Attribute names come from property names, so this is written as RegistroPatronal;
        /// renaming the property renames the attribute in the XML.
        /// </summary>
        [XmlAttributeAttribute()]
        public string RegistroPatronal {
            get {
                return this.registroPatronal;
            }
            set {
                this.registroPatronal = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string NumEmpleado {
            get {
                return this.numEmpleado;
            }
            set {
                this.numEmpleado = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CURP {
            get {
                return this.curp;
            }
            set {
                this.curp = value;
            }
        }
        
        /// <summary>
        /// Has no Specified flag, so it is always written; a value never set appears as 0.
        /// </summary>
        [XmlAttributeAttribute()]
        public int TipoRegimen {
            get {
                return this.tipoRegimen;
            }
            set {
                this.tipoRegimen = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string NumSeguridadSocial {
            get {
                return this.numSeguridadSocial;
            }
            set {
                this.numSeguridadSocial = value;
            }
        }
        
        /// <summary>
        /// DataType date writes only the calendar day in yyyy-MM-dd form and drops the time of day.
        /// With no Specified flag, an unset value is written as the DateTime minimum rather than
        /// left out.
        /// </summary>
        [XmlAttributeAttribute(DataType="date")]
        public System.DateTime FechaPago {
            get {
                return this.fechaPago;
            }
            set {
                this.fechaPago = value;
            }
        }
        
        /// <summary>
        /// Same date-only form and always-written rule as FechaPago.
        /// </summary>
        [XmlAttributeAttribute(DataType="date")]
        public System.DateTime FechaInicialPago {
            get {
                return this.fechaInicialPago;
            }
            set {
                this.fechaInicialPago = value;
            }
        }
        
        /// <summary>
        /// Same date-only form and always-written rule as FechaPago.
        /// </summary>
        [XmlAttributeAttribute(DataType="date")]
        public System.DateTime FechaFinalPago {
            get {
                return this.fechaFinalPago;
            }
            set {
                this.fechaFinalPago = value;
            }
        }
        
        /// <summary>
        /// A decimal, so fractional days are allowed. It is written with the invariant culture and
        /// keeps its scale: 15.50m becomes 15.50 and 15m becomes 15.
        /// </summary>
        [XmlAttributeAttribute()]
        public decimal NumDiasPagados {
            get {
                return this.numDiasPagados;
            }
            set {
                this.numDiasPagados = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string Departamento {
            get {
                return this.departamento;
            }
            set {
                this.departamento = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string CLABE {
            get {
                return this.clabe;
            }
            set {
                this.clabe = value;
            }
        }
        
        /// <summary>
        /// Written only when BancoSpecified is true. For example, Banco = 12 with the flag false
        /// produces no Banco attribute.
        /// </summary>
        [XmlAttributeAttribute()]
        public int Banco {
            get {
                return this.banco;
            }
            set {
                this.banco = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. The serializer finds it through the
        /// Banco plus Specified naming pattern, checks it when writing, and sets it to true when
        /// the attribute is present on reading.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool BancoSpecified {
            get {
                return this.bancoSpecified;
            }
            set {
                this.bancoSpecified = value;
            }
        }
        
        /// <summary>
        /// Date-only like FechaPago, but optional: written only when FechaInicioRelLaboralSpecified
        /// is true.
        /// </summary>
        [XmlAttributeAttribute(DataType="date")]
        public System.DateTime FechaInicioRelLaboral {
            get {
                return this.fechaInicioRelLaboral;
            }
            set {
                this.fechaInicioRelLaboral = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool FechaInicioRelLaboralSpecified {
            get {
                return this.fechaInicioRelLaboralSpecified;
            }
            set {
                this.fechaInicioRelLaboralSpecified = value;
            }
        }
        
        /// <summary>
        /// Optional int controlled by AntiguedadSpecified. Nothing here derives it from
        /// FechaInicioRelLaboral, so the caller sets both values and both flags.
        /// </summary>
        [XmlAttributeAttribute()]
        public int Antiguedad {
            get {
                return this.antiguedad;
            }
            set {
                this.antiguedad = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool AntiguedadSpecified {
            get {
                return this.antiguedadSpecified;
            }
            set {
                this.antiguedadSpecified = value;
            }
        }
        
        /// <summary>
        /// String attributes have no flag; a null value leaves the attribute out.
        /// </summary>
        [XmlAttributeAttribute()]
        public string Puesto {
            get {
                return this.puesto;
            }
            set {
                this.puesto = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string TipoContrato {
            get {
                return this.tipoContrato;
            }
            set {
                this.tipoContrato = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string TipoJornada {
            get {
                return this.tipoJornada;
            }
            set {
                this.tipoJornada = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string PeriodicidadPago {
            get {
                return this.periodicidadPago;
            }
            set {
                this.periodicidadPago = value;
            }
        }
        
        /// <summary>
        /// Optional decimal controlled by SalarioBaseCotAporSpecified, so a value of 0 is still
        /// written once the flag is set.
        /// </summary>
        [XmlAttributeAttribute()]
        public decimal SalarioBaseCotApor {
            get {
                return this.salarioBaseCotApor;
            }
            set {
                this.salarioBaseCotApor = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool SalarioBaseCotAporSpecified {
            get {
                return this.salarioBaseCotAporSpecified;
            }
            set {
                this.salarioBaseCotAporSpecified = value;
            }
        }
        
        /// <summary>
        /// Optional int controlled by RiesgoPuestoSpecified; like Banco, it is not written while
        /// the flag is false.
        /// </summary>
        [XmlAttributeAttribute()]
        public int RiesgoPuesto {
            get {
                return this.riesgoPuesto;
            }
            set {
                this.riesgoPuesto = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool RiesgoPuestoSpecified {
            get {
                return this.riesgoPuestoSpecified;
            }
            set {
                this.riesgoPuestoSpecified = value;
            }
        }
        
        /// <summary>
        /// Optional decimal controlled by SalarioDiarioIntegradoSpecified, written in the same
        /// invariant-culture form as NumDiasPagados.
        /// </summary>
        [XmlAttributeAttribute()]
        public decimal SalarioDiarioIntegrado {
            get {
                return this.salarioDiarioIntegrado;
            }
            set {
                this.salarioDiarioIntegrado = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool SalarioDiarioIntegradoSpecified {
            get {
                return this.salarioDiarioIntegradoSpecified;
            }
            set {
                this.salarioDiarioIntegradoSpecified = value;
            }
        }
    }
}

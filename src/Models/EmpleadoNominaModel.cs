/*
 * Carries one employee's payroll record as a flat set of get/set properties, each backed by its
 * own private field with no logic in between. Identity, address, payment, dates, salary figures,
 * totals, output file names and line-item collections sit side by side, so whatever fills the
 * object decides whether they agree; nothing here recomputes a total from its parts. Catalogue
 * values for regime, bank and risk are held as EmpleadoKeyValue references, while most other coded
 * values are plain strings. A new instance has null strings, references and collections, zero
 * numbers, DateTime.MinValue for the plain dates and no value for the nullable ones.
 */
namespace ExcelWorkbook1.Models {
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Clase de los datos del empleado para nomina
    /// </summary>
    public class EmpleadoNominaModel {
        
        /// <summary>
        /// RowValue and RowValueNomina are kept as raw strings; the class never parses or checks
        /// them.
        /// </summary>
        private string rowValue;
        
        private string rowValueNomina;
        
        /// <summary>
        /// Index defaults to 0, so an unset index cannot be told apart from a real index of 0 by
        /// this field alone.
        /// </summary>
        private int index;
        
        private string clave;
        
        private string nombre;
        
        private string rfc;
        
        private string curp;
        
        private string folio;
        
        /// <summary>
        /// These three fields share the EmpleadoKeyValue type, so each keeps its code and
        /// description together. When unset they are null, and reading Regimen.Clave or a similar
        /// member then throws NullReferenceException.
        /// </summary>
        private EmpleadoKeyValue regimen;
        
        private EmpleadoKeyValue banco;
        
        private EmpleadoKeyValue riesgoPuesto;
        
        private string departamento;
        
        /// <summary>
        /// UUID is a string rather than a System.Guid, so its format is never checked and it may be
        /// empty or null.
        /// </summary>
        private string uuid;
        
        private string registroPatronal;
        
        private string condicionPago;
        
        /// <summary>
        /// FormaPago, MetodoPago, NoCuentaPago and DescripcionPago have the same names as
        /// properties of FormaPagoModel, but this class holds no FormaPagoModel reference; the
        /// values must be copied across by whoever fills the object.
        /// </summary>
        private string formaPago;
        
        private string metodoPago;
        
        private string noCuentaPago;
        
        private string descripcionPago;
        
        /// <summary>
        /// Address parts are independent strings with no format or length rule, so an empty or null
        /// postal code is stored as given.
        /// </summary>
        private string cp;
        
        private string pais;
        
        private string estado;
        
        private string municipio;
        
        private string colonia;
        
        private string calle;
        
        private string noExterior;
        
        private string noInterior;
        
        private string referenciaDomicilio;
        
        private string localidad;
        
        /// <summary>
        /// Puesto and Departamento are single strings, unlike Regimen, Banco and RiesgoPuesto, so
        /// only one text value is kept for each.
        /// </summary>
        private string puesto;
        
        private string periodicidadPago;
        
        /// <summary>
        /// Clabe and Cuenta are stored separately and neither is checked against Banco, so a
        /// mismatch among the three is kept as is.
        /// </summary>
        private string clabe;
        
        private string cuenta;
        
        private string tipoContrato;
        
        private string tipoJornada;
        
        /// <summary>
        /// FechaPago, FechaInicialPago and FechaFinalPago are non-nullable, so an unset value reads
        /// as DateTime.MinValue rather than as missing; nothing ensures the initial date comes
        /// before the final one.
        /// </summary>
        private System.DateTime fechaPago;
        
        private System.DateTime fechaInicialPago;
        
        private System.DateTime fechaFinalPago;
        
        /// <summary>
        /// These two dates are nullable, so HasValue being false is the only reliable sign that no
        /// date was supplied.
        /// </summary>
        private System.Nullable<System.DateTime> fechaInicioRelLaboral;
        
        private System.Nullable<System.DateTime> fechaIngreso;
        
        /// <summary>
        /// Antiguedad is an int set directly; it is not derived from FechaIngreso or any other date
        /// here, so the two can disagree.
        /// </summary>
        private int antiguedad;
        
        private string numSeguroSocial;
        
        /// <summary>
        /// DiasTrabajados is decimal rather than int, so fractional days such as 7.5 can be stored.
        /// </summary>
        private decimal diasTrabajados;
        
        private decimal salarioDiario;
        
        private decimal salarioDiarioIntegrado;
        
        /// <summary>
        /// None of the totals below is computed from the collections; TotalPercepciones reads 0
        /// even while Percepciones holds items, until something assigns it.
        /// </summary>
        private decimal sueldo;
        
        private decimal totalPercepciones;
        
        private decimal totalDeducciones;
        
        private decimal totalIncapacidades;
        
        private decimal totalHorasExtra;
        
        /// <summary>
        /// NetoAPagar is stored, not derived: with TotalPercepciones 1000 and TotalDeducciones 150
        /// it still reads 0 unless the caller sets it to 850.
        /// </summary>
        private decimal netoAPagar;
        
        private decimal salarioBaseCotApor;
        
        /// <summary>
        /// StackTrace is an ordinary string field and holds only what is assigned to it.
        /// </summary>
        private string stackTrace;
        
        /// <summary>
        /// Backed by statusTimbrado but exposed through the lowercase property status, so code that
        /// looks the property up by name must use that spelling.
        /// </summary>
        private StatusTimbrado statusTimbrado;
        
        /// <summary>
        /// PdfFile and XmlFile are plain strings; the class neither opens nor checks the files they
        /// name.
        /// </summary>
        private string pdfFile;
        
        private string xmlFile;
        
        /// <summary>
        /// Percepciones and Deducciones are lists that can grow, whereas Incapacidades and
        /// HorasExtra are fixed-length arrays. All four start as null, so callers must assign a
        /// collection before adding to it or iterating it.
        /// </summary>
        private System.Collections.Generic.List<NominaPercepcionesPercepcion> percepciones;
        
        private System.Collections.Generic.List<NominaDeduccionesDeduccion> deducciones;
        
        private NominaIncapacidad[] incapacidades;
        
        private NominaHorasExtra[] horasExtra;
        
        public string RowValue {
            get {
                return this.rowValue;
            }
            set {
                this.rowValue = value;
            }
        }
        
        public string RowValueNomina {
            get {
                return this.rowValueNomina;
            }
            set {
                this.rowValueNomina = value;
            }
        }
        
        public int Index {
            get {
                return this.index;
            }
            set {
                this.index = value;
            }
        }
        
        public string Clave {
            get {
                return this.clave;
            }
            set {
                this.clave = value;
            }
        }
        
        public string Nombre {
            get {
                return this.nombre;
            }
            set {
                this.nombre = value;
            }
        }
        
        /// <summary>
        /// RFC and Curp are stored exactly as assigned, with no case, length or format check.
        /// </summary>
        public string RFC {
            get {
                return this.rfc;
            }
            set {
                this.rfc = value;
            }
        }
        
        public string Curp {
            get {
                return this.curp;
            }
            set {
                this.curp = value;
            }
        }
        
        public string Folio {
            get {
                return this.folio;
            }
            set {
                this.folio = value;
            }
        }
        
        public EmpleadoKeyValue Regimen {
            get {
                return this.regimen;
            }
            set {
                this.regimen = value;
            }
        }
        
        public EmpleadoKeyValue Banco {
            get {
                return this.banco;
            }
            set {
                this.banco = value;
            }
        }
        
        public EmpleadoKeyValue RiesgoPuesto {
            get {
                return this.riesgoPuesto;
            }
            set {
                this.riesgoPuesto = value;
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
        
        public string UUID {
            get {
                return this.uuid;
            }
            set {
                this.uuid = value;
            }
        }
        
        public string RegistroPatronal {
            get {
                return this.registroPatronal;
            }
            set {
                this.registroPatronal = value;
            }
        }
        
        public string CondicionPago {
            get {
                return this.condicionPago;
            }
            set {
                this.condicionPago = value;
            }
        }
        
        public string FormaPago {
            get {
                return this.formaPago;
            }
            set {
                this.formaPago = value;
            }
        }
        
        public string MetodoPago {
            get {
                return this.metodoPago;
            }
            set {
                this.metodoPago = value;
            }
        }
        
        public string NoCuentaPago {
            get {
                return this.noCuentaPago;
            }
            set {
                this.noCuentaPago = value;
            }
        }
        
        public string DescripcionPago {
            get {
                return this.descripcionPago;
            }
            set {
                this.descripcionPago = value;
            }
        }
        
        public string CP {
            get {
                return this.cp;
            }
            set {
                this.cp = value;
            }
        }
        
        public string Pais {
            get {
                return this.pais;
            }
            set {
                this.pais = value;
            }
        }
        
        public string Estado {
            get {
                return this.estado;
            }
            set {
                this.estado = value;
            }
        }
        
        public string Municipio {
            get {
                return this.municipio;
            }
            set {
                this.municipio = value;
            }
        }
        
        public string Colonia {
            get {
                return this.colonia;
            }
            set {
                this.colonia = value;
            }
        }
        
        public string Calle {
            get {
                return this.calle;
            }
            set {
                this.calle = value;
            }
        }
        
        public string NoExterior {
            get {
                return this.noExterior;
            }
            set {
                this.noExterior = value;
            }
        }
        
        public string NoInterior {
            get {
                return this.noInterior;
            }
            set {
                this.noInterior = value;
            }
        }
        
        public string ReferenciaDomicilio {
            get {
                return this.referenciaDomicilio;
            }
            set {
                this.referenciaDomicilio = value;
            }
        }
        
        public string Localidad {
            get {
                return this.localidad;
            }
            set {
                this.localidad = value;
            }
        }
        
        public string Puesto {
            get {
                return this.puesto;
            }
            set {
                this.puesto = value;
            }
        }
        
        public string PeriodicidadPago {
            get {
                return this.periodicidadPago;
            }
            set {
                this.periodicidadPago = value;
            }
        }
        
        public string Clabe {
            get {
                return this.clabe;
            }
            set {
                this.clabe = value;
            }
        }
        
        public string Cuenta {
            get {
                return this.cuenta;
            }
            set {
                this.cuenta = value;
            }
        }
        
        public string TipoContrato {
            get {
                return this.tipoContrato;
            }
            set {
                this.tipoContrato = value;
            }
        }
        
        public string TipoJornada {
            get {
                return this.tipoJornada;
            }
            set {
                this.tipoJornada = value;
            }
        }
        
        public System.DateTime FechaPago {
            get {
                return this.fechaPago;
            }
            set {
                this.fechaPago = value;
            }
        }
        
        public System.DateTime FechaInicialPago {
            get {
                return this.fechaInicialPago;
            }
            set {
                this.fechaInicialPago = value;
            }
        }
        
        public System.DateTime FechaFinalPago {
            get {
                return this.fechaFinalPago;
            }
            set {
                this.fechaFinalPago = value;
            }
        }
        
        /// <summary>
        /// Assigning null here clears the date; the getter then returns a Nullable with HasValue
        /// false.
        /// </summary>
        public System.Nullable<System.DateTime> FechaInicioRelLaboral {
            get {
                return this.fechaInicioRelLaboral;
            }
            set {
                this.fechaInicioRelLaboral = value;
            }
        }
        
        public System.Nullable<System.DateTime> FechaIngreso {
            get {
                return this.fechaIngreso;
            }
            set {
                this.fechaIngreso = value;
            }
        }
        
        public int Antiguedad {
            get {
                return this.antiguedad;
            }
            set {
                this.antiguedad = value;
            }
        }
        
        public string NumSeguroSocial {
            get {
                return this.numSeguroSocial;
            }
            set {
                this.numSeguroSocial = value;
            }
        }
        
        public decimal DiasTrabajados {
            get {
                return this.diasTrabajados;
            }
            set {
                this.diasTrabajados = value;
            }
        }
        
        public decimal SalarioDiario {
            get {
                return this.salarioDiario;
            }
            set {
                this.salarioDiario = value;
            }
        }
        
        public decimal SalarioDiarioIntegrado {
            get {
                return this.salarioDiarioIntegrado;
            }
            set {
                this.salarioDiarioIntegrado = value;
            }
        }
        
        public decimal Sueldo {
            get {
                return this.sueldo;
            }
            set {
                this.sueldo = value;
            }
        }
        
        public decimal TotalPercepciones {
            get {
                return this.totalPercepciones;
            }
            set {
                this.totalPercepciones = value;
            }
        }
        
        public decimal TotalDeducciones {
            get {
                return this.totalDeducciones;
            }
            set {
                this.totalDeducciones = value;
            }
        }
        
        public decimal TotalIncapacidades {
            get {
                return this.totalIncapacidades;
            }
            set {
                this.totalIncapacidades = value;
            }
        }
        
        public decimal TotalHorasExtra {
            get {
                return this.totalHorasExtra;
            }
            set {
                this.totalHorasExtra = value;
            }
        }
        
        public decimal NetoAPagar {
            get {
                return this.netoAPagar;
            }
            set {
                this.netoAPagar = value;
            }
        }
        
        public decimal SalarioBaseCotApor {
            get {
                return this.salarioBaseCotApor;
            }
            set {
                this.salarioBaseCotApor = value;
            }
        }
        
        public string StackTrace {
            get {
                return this.stackTrace;
            }
            set {
                this.stackTrace = value;
            }
        }
        
        /// <summary>
        /// Setting status replaces the stored StatusTimbrado value with no transition check, so any
        /// value can follow any other.
        /// </summary>
        public StatusTimbrado status {
            get {
                return this.statusTimbrado;
            }
            set {
                this.statusTimbrado = value;
            }
        }
        
        public string PdfFile {
            get {
                return this.pdfFile;
            }
            set {
                this.pdfFile = value;
            }
        }
        
        public string XmlFile {
            get {
                return this.xmlFile;
            }
            set {
                this.xmlFile = value;
            }
        }
        
        /// <summary>
        /// The getter returns the stored list itself, so items added through it change this model;
        /// the setter keeps the caller's list by reference, so later changes to that list show here
        /// too.
        /// </summary>
        public System.Collections.Generic.List<NominaPercepcionesPercepcion> Percepciones {
            get {
                return this.percepciones;
            }
            set {
                this.percepciones = value;
            }
        }
        
        public System.Collections.Generic.List<NominaDeduccionesDeduccion> Deducciones {
            get {
                return this.deducciones;
            }
            set {
                this.deducciones = value;
            }
        }
        
        /// <summary>
        /// Arrays cannot be resized in place, so adding an entry means building a new array and
        /// assigning it through this setter.
        /// </summary>
        public NominaIncapacidad[] Incapacidades {
            get {
                return this.incapacidades;
            }
            set {
                this.incapacidades = value;
            }
        }
        
        public NominaHorasExtra[] HorasExtra {
            get {
                return this.horasExtra;
            }
            set {
                this.horasExtra = value;
            }
        }
    }
}

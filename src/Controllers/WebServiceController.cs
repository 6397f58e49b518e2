/*
 * Builds one payroll fiscal document (a CFDI Comprobante of version 3.2 with a Nomina complement
 * of version 1.1) for each entry in NominaController.globalListaNomina, or only for entries whose
 * last stamping failed, and sends each one to Timbrar. Issuer data, credentials, endpoint, series
 * and folio are read from cells of usedRangeConfiguracion, while the receiver, amounts and
 * complement fields come from each list entry. Each document is serialized, read back into a new
 * object and handed to Timbrar, whose returned error text decides the outcome. The outcome is
 * written to the NOMINA sheet in columns R and E, and a success also calls SumarFolio and
 * GuardarEnHistorico. The progress thread started at entry is aborted after the loop, and a
 * message box reports the counts.
 */
using Excel = Microsoft.Office.Interop.Excel;
using ExcelWorkbook1.ServiceReference1;
using ExcelWorkbook1.Models;
using ExcelWorkbook1.Utils;
using ExcelWorkbook1.CFDI;
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;

namespace ExcelWorkbook1.Controllers
{
    public static partial class WebServiceController
    {

        /// <summary>
        /// Returns true only when at least one document was stamped and none failed; an empty list
        /// gives countTimbred 0 and so false. With erroneos true, only entries whose status is
        /// TimbradoFallido are processed. An exception thrown inside the loop, such as from a Parse
        /// call or the employee-key check, leaves the method at once, so no summary is shown and
        /// the remaining entries are not processed.
        /// </summary>
        public static bool BuildComprobantes(bool erroneos)
        {
            // hiloProgreso runs ShowProgress alongside the stamping loop and is aborted after the
            // loop if it is still alive.
            hiloProgreso = new Thread(ShowProgress);
            hiloProgreso.Start();

            var worksheet = Globals.ThisWorkbook.Worksheets["NOMINA"] as Excel.Worksheet;
            var usedRange = worksheet.UsedRange;

            // The count is taken from the whole list before any filtering, and it is the "Número
            // de timbrados" figure shown in the final message.
            var nomElements = NominaController.globalListaNomina.Count;
            var countTimbred = 0;
            var countNotTimbred = 0;
            int offsetErroneos = 0;
            // Credentials and endpoint are read once, before the loop, and reused for every call
            // to Timbrar. The password cell E4 is passed through Helper.DecodeFrom64, and the + ""
            // turns an empty cell, whose Value2 is null, into an empty string before decoding.
            string usr = usedRangeConfiguracion.get_Range("E3").Value2;
            var pwd = Helper.DecodeFrom64(usedRangeConfiguracion.get_Range("E4").Value2 + "");
            string endpoint = usedRangeConfiguracion.get_Range("E2").Value2;
            var xml = string.Empty;

            // In the erroneos case a new filtered list is built. Otherwise the shared list itself
            // is iterated, so it must not be changed while the loop runs.
            var ListaNominaParaTimbrar = erroneos ? NominaController.globalListaNomina.Where(c => c.status == StatusTimbrado.TimbradoFallido).ToList() : NominaController.globalListaNomina;

            foreach (var emp in ListaNominaParaTimbrar)
            {
                // offsetErroneos is the position in globalListaNomina whose status and row are
                // updated below. In the full run it starts at 0 and goes up by one per entry, so
                // it follows the loop position. In the erroneos run it is reset to emp.Index on
                // every pass, which overrides the increment at the end of the loop.
                if (erroneos) {
                    offsetErroneos = emp.Index;
                }

                var objInvoice = new Comprobante();

                objInvoice.version = "3.2";
                objInvoice.tipoDeComprobante = ComprobanteTipoDeComprobante.egreso;

                if (!string.IsNullOrEmpty(emp.MetodoPago))
                    objInvoice.metodoDePago = emp.MetodoPago;

                if (!string.IsNullOrEmpty(emp.FormaPago))
                    objInvoice.formaDePago = emp.FormaPago;

                if (!string.IsNullOrEmpty(emp.NoCuentaPago))
                    objInvoice.NumCtaPago = emp.NoCuentaPago;

                objInvoice.condicionesDePago = emp.CondicionPago;

                objInvoice.motivoDescuento = "Deducciones nómina";

                // The discount is the gravado plus exento amount of every deduction except clave
                // "002", which is reported as ISR withheld instead. For example, deductions 001
                // (gravado 100, exento 50) and 002 (exento 200) give descuento 150.
                objInvoice.descuento = emp.Deducciones
                    .Where(c => c.Clave != "002")
                        .Sum(c => c.ImporteGravado) +
                    emp.Deducciones
                    .Where(c => c.Clave != "002")
                        .Sum(c => c.ImporteExento);

                // The Specified flag makes XmlSerializer write the descuento attribute only when
                // it is set, so a zero discount leaves the attribute out.
                if (objInvoice.descuento != 0) objInvoice.descuentoSpecified = true;

                // Cell values are joined with "" so that an empty cell, whose Value2 is null,
                // becomes an empty string and the test treats it as absent.
                if (!string.IsNullOrEmpty(usedRangeConfiguracion.get_Range("E17").Value2 + ""))
                {
                    objInvoice.serie = usedRangeConfiguracion.get_Range("E17").Value2 + "";
                }

                // The folio is written only when E18 has a value. If E20 is filled, its value is
                // parsed as a decimal and used instead of E18, so E20 must then hold a number or
                // decimal.Parse throws.
                if (!string.IsNullOrEmpty(usedRangeConfiguracion.get_Range("E18").Value2 + ""))
                {
                    if (string.IsNullOrEmpty(usedRangeConfiguracion.get_Range("E20").Value2 + ""))
                    {
                        objInvoice.folio = usedRangeConfiguracion.get_Range("E18").Value2 + "";
                    }
                    else
                    {
                        decimal folio = decimal.Parse(usedRangeConfiguracion.get_Range("E20").Value2.ToString());
                        objInvoice.folio = folio.ToString();
                    }
                }

                // The issue date is taken separately for each employee, at the moment the document
                // is built.
                objInvoice.fecha = DateTime.Now;
                objInvoice.Moneda = "MXN";
                objInvoice.TipoCambio = "1.00";
                objInvoice.LugarExpedicion = usedRangeConfiguracion.get_Range("B5").Value2;

                objInvoice.Emisor = new ComprobanteEmisor();
                objInvoice.Emisor.nombre = usedRangeConfiguracion.get_Range("B3").Value2;
                objInvoice.Emisor.rfc = usedRangeConfiguracion.get_Range("B2").Value2;

                // Exactly one fiscal regime is written, taken from B4.
                objInvoice.Emisor.RegimenFiscal = new ComprobanteEmisorRegimenFiscal[1];

                var rf = new ComprobanteEmisorRegimenFiscal();
                rf.Regimen = usedRangeConfiguracion.get_Range("B4").Value2;

                objInvoice.Emisor.RegimenFiscal[0] = rf;

                objInvoice.Emisor.DomicilioFiscal = new t_UbicacionFiscal();

                objInvoice.Emisor.DomicilioFiscal.codigoPostal = usedRangeConfiguracion.get_Range("B8").Value2 + "";

                objInvoice.Emisor.DomicilioFiscal.pais = usedRangeConfiguracion.get_Range("B9").Value2;
                objInvoice.Emisor.DomicilioFiscal.estado = usedRangeConfiguracion.get_Range("B10").Value2;
                objInvoice.Emisor.DomicilioFiscal.municipio = usedRangeConfiguracion.get_Range("B11").Value2;
                objInvoice.Emisor.DomicilioFiscal.colonia = usedRangeConfiguracion.get_Range("B12").Value2;
                objInvoice.Emisor.DomicilioFiscal.calle = usedRangeConfiguracion.get_Range("B13").Value2;

                objInvoice.Emisor.DomicilioFiscal.noExterior = usedRangeConfiguracion.get_Range("B14").Value2 + "";

                // noInterior is optional and set only when B15 is not empty. The other address
                // cells from B8 to B14 are assigned even when empty.
                if (!string.IsNullOrEmpty(usedRangeConfiguracion.get_Range("B15").Value2 + ""))
                {
                    objInvoice.Emisor.DomicilioFiscal.noInterior = usedRangeConfiguracion.get_Range("B15").Value2 + "";
                }

                // The ExpedidoEn block is created only when its country cell B18 has a value. Each
                // other field of the block is then filled only from a non-empty cell.
                if (!string.IsNullOrEmpty(usedRangeConfiguracion.get_Range("B18").Value2 + ""))
                {
                    objInvoice.Emisor.ExpedidoEn = new t_Ubicacion();

                    objInvoice.Emisor.ExpedidoEn.pais = usedRangeConfiguracion.get_Range("B18").Value2;

                    if (!string.IsNullOrEmpty(usedRangeConfiguracion.get_Range("B17").Value2 + ""))
                    {
                        objInvoice.Emisor.ExpedidoEn.codigoPostal = usedRangeConfiguracion.get_Range("B17").Value2 + "";
                    }

                    if (!string.IsNullOrEmpty(usedRangeConfiguracion.get_Range("B19").Value2 + ""))
                    {
                        objInvoice.Emisor.ExpedidoEn.estado = usedRangeConfiguracion.get_Range("B19").Value2;
                    }

                    if (!string.IsNullOrEmpty(usedRangeConfiguracion.get_Range("B20").Value2 + ""))
                    {
                        objInvoice.Emisor.ExpedidoEn.municipio = usedRangeConfiguracion.get_Range("B20").Value2;
                    }

                    if (!string.IsNullOrEmpty(usedRangeConfiguracion.get_Range("B21").Value2 + ""))
                    {
                        objInvoice.Emisor.ExpedidoEn.colonia = usedRangeConfiguracion.get_Range("B21").Value2;
                    }

                    if (!string.IsNullOrEmpty(usedRangeConfiguracion.get_Range("B22").Value2 + ""))
                    {
                        objInvoice.Emisor.ExpedidoEn.calle = usedRangeConfiguracion.get_Range("B22").Value2;
                    }

                    if (!string.IsNullOrEmpty(usedRangeConfiguracion.get_Range("B23").Value2 + ""))
                    {
                        objInvoice.Emisor.ExpedidoEn.noExterior = usedRangeConfiguracion.get_Range("B23").Value2 + "";
                    }

                    if (!string.IsNullOrEmpty(usedRangeConfiguracion.get_Range("B24").Value2 + ""))
                    {
                        objInvoice.Emisor.ExpedidoEn.noInterior = usedRangeConfiguracion.get_Range("B24").Value2 + "";
                    }

                }

                // Receptor
                objInvoice.Receptor = new ComprobanteReceptor();

                objInvoice.Receptor.nombre = emp.Nombre;
                objInvoice.Receptor.rfc = emp.RFC;

                // The receiver address is created only when the employee has a country. Each field
                // inside it is then copied only if it is not empty.
                if (!string.IsNullOrEmpty(emp.Pais))
                {
                    objInvoice.Receptor.Domicilio = new t_Ubicacion();

                    if (!string.IsNullOrEmpty(emp.CP))
                        objInvoice.Receptor.Domicilio.codigoPostal = emp.CP;

                    if (!string.IsNullOrEmpty(emp.Pais))
                        objInvoice.Receptor.Domicilio.pais = emp.Pais;

                    if (!string.IsNullOrEmpty(emp.Estado))
                        objInvoice.Receptor.Domicilio.estado = emp.Estado;

                    if (!string.IsNullOrEmpty(emp.Municipio))
                        objInvoice.Receptor.Domicilio.municipio = emp.Municipio;

                    if (!string.IsNullOrEmpty(emp.Colonia))
                        objInvoice.Receptor.Domicilio.colonia = emp.Colonia;

                    if (!string.IsNullOrEmpty(emp.Calle))
                        objInvoice.Receptor.Domicilio.calle = emp.Calle;

                    if (!string.IsNullOrEmpty(emp.NoExterior))
                        objInvoice.Receptor.Domicilio.noExterior = emp.NoExterior;

                    if (!string.IsNullOrEmpty(emp.NoInterior))
                        objInvoice.Receptor.Domicilio.noInterior = emp.NoInterior;

                    if (!string.IsNullOrEmpty(emp.ReferenciaDomicilio))
                        objInvoice.Receptor.Domicilio.referencia = emp.ReferenciaDomicilio;

                    if (!string.IsNullOrEmpty(emp.Localidad))
                        objInvoice.Receptor.Domicilio.localidad = emp.Localidad;
                }

                // The whole payment is one concept with cantidad 1, and its valorUnitario and
                // importe equal TotalPercepciones. subTotal is the sum of concept amounts, so it
                // equals that total.
                objInvoice.Conceptos = new ArrayOfComprobanteConceptoConcepto[1];

                objInvoice.Conceptos[0] = new ArrayOfComprobanteConceptoConcepto();

                objInvoice.Conceptos[0].importe = emp.TotalPercepciones;
                objInvoice.Conceptos[0].valorUnitario = emp.TotalPercepciones;

                // An empty payment description is replaced with "Sin determinar", so the concept
                // always has a description.
                if (!string.IsNullOrEmpty(emp.DescripcionPago))
                {
                    objInvoice.Conceptos[0].descripcion = emp.DescripcionPago;
                }
                else {
                    objInvoice.Conceptos[0].descripcion = "Sin determinar";
                }

                objInvoice.Conceptos[0].noIdentificacion = emp.Clave;
                objInvoice.Conceptos[0].unidad = "Servicio";
                objInvoice.Conceptos[0].cantidad = 1;

                objInvoice.Impuestos = new ComprobanteImpuestos();

                // Only the exento amount of clave "002" deductions counts as withheld tax, and the
                // same sum fills the single ISR Retencion below. totalImpuestosRetenidosSpecified
                // is set even when the sum is zero.
                objInvoice.Impuestos.totalImpuestosRetenidos = emp.Deducciones
                    .Where(c => c.Clave == "002")
                        .Sum(c => c.ImporteExento);
                objInvoice.Impuestos.totalImpuestosRetenidosSpecified = true;

                objInvoice.Impuestos.Retenciones = new ArrayOfComprobanteImpuestosRetencionRetencion[1];
                objInvoice.Impuestos.Retenciones[0] = new ArrayOfComprobanteImpuestosRetencionRetencion();
                objInvoice.Impuestos.Retenciones[0].importe = emp.Deducciones
                    .Where(c => c.Clave == "002")
                        .Sum(c => c.ImporteExento);
                objInvoice.Impuestos.Retenciones[0].impuesto = ArrayOfComprobanteImpuestosRetencionRetencionImpuesto.ISR;

                objInvoice.subTotal = objInvoice.Conceptos.Sum(c => c.importe);
                // With TotalPercepciones 1000, descuento 150 and retenidos 200, subTotal is 1000
                // and total is 1000 - 150 - 200 = 650.
                objInvoice.total = objInvoice.subTotal - objInvoice.descuento - objInvoice.Impuestos.totalImpuestosRetenidos;


                // **********************************************************************
                // Complemento de la nomina
                // **********************************************************************
                objInvoice.Complemento = new ComprobanteComplemento();

                // The complement holds a single XML element, which is filled from the Nomina
                // object after all its fields are set.
                objInvoice.Complemento.Any = new System.Xml.XmlElement[1];

                Nomina nomina = new Nomina();
                nomina.Version = "1.1";

                if (emp.RegistroPatronal != null) {
                    nomina.RegistroPatronal = emp.RegistroPatronal;
                }

                nomina.NumEmpleado = emp.Clave;

                nomina.CURP = emp.Curp;

                // An empty employee key (Clave) throws here and ends the whole run, not just this
                // employee.
                if (string.IsNullOrEmpty(nomina.NumEmpleado)) {
                    throw new Exception("Error: CURP de empleado inválido");
                }

                if (!string.IsNullOrEmpty(emp.NumSeguroSocial)) {
                    nomina.NumSeguridadSocial = emp.NumSeguroSocial;
                }

                // TipoRegimen is set only when the regime has a non-empty Clave, and that Clave
                // must parse as an integer.
                if(emp.Regimen != null) {
                    if (!string.IsNullOrEmpty(emp.Regimen.Clave))
                    {
                        nomina.TipoRegimen = int.Parse(emp.Regimen.Clave); 
                    }
                }
                
                nomina.PeriodicidadPago = emp.PeriodicidadPago;
                nomina.NumDiasPagados = emp.DiasTrabajados;
                nomina.FechaPago = emp.FechaPago;
                nomina.FechaInicialPago = emp.FechaInicialPago;
                nomina.FechaFinalPago = emp.FechaFinalPago;

                if (!string.IsNullOrEmpty(emp.Clabe)) {
                    nomina.CLABE = emp.Clabe;
                }

                // Optional values use the XmlSerializer Specified pattern: a null date, or a zero
                // Antiguedad or salary, leaves the flag false so the attribute is omitted.
                if (emp.FechaInicioRelLaboral != null) {
                    nomina.FechaInicioRelLaboral = emp.FechaInicioRelLaboral.Value;
                    nomina.FechaInicioRelLaboralSpecified = true;
                }
                        
                nomina.Puesto = emp.Puesto;
                if (emp.Antiguedad != 0) {
                    nomina.Antiguedad = emp.Antiguedad;
                    nomina.AntiguedadSpecified = true;
                }
                
                nomina.TipoContrato = emp.TipoContrato;
                nomina.TipoJornada = emp.TipoJornada;

                if (emp.SalarioBaseCotApor != 0) {
                    nomina.SalarioBaseCotApor = emp.SalarioBaseCotApor;
                    nomina.SalarioBaseCotAporSpecified = true;
                }

                if (emp.SalarioDiarioIntegrado != 0)
                {
                    nomina.SalarioDiarioIntegrado = emp.SalarioDiarioIntegrado;
                    nomina.SalarioDiarioIntegradoSpecified = true;
                }
                
                nomina.Departamento = emp.Departamento;

                if (emp.RiesgoPuesto != null) {
                    if (!string.IsNullOrEmpty(emp.RiesgoPuesto.Clave))
                    {
                        nomina.RiesgoPuesto = int.Parse(emp.RiesgoPuesto.Clave);
                        nomina.RiesgoPuestoSpecified = true;
                    }
                }

                // Unlike Regimen and RiesgoPuesto, Banco.Clave is not checked for empty, so any
                // non-null Banco must carry an integer Clave or int.Parse throws.
                if (emp.Banco != null) {
                        nomina.Banco = int.Parse(emp.Banco.Clave);
                        nomina.BancoSpecified = true;
                }
                
                // Perceptions are reported with TotalExento 0 and the whole TotalPercepciones as
                // TotalGravado, whatever the split of the individual items below.
                if (emp.Percepciones.Count > 0)
                {
                    nomina.Percepciones = new NominaPercepciones();
                    nomina.Percepciones.Percepcion = new NominaPercepcionesPercepcion[emp.Percepciones.Count];
                    nomina.Percepciones.TotalExento = 0;
                    nomina.Percepciones.TotalGravado = emp.TotalPercepciones;

                    int n1 = 0;
                    foreach (var p in emp.Percepciones)
                    {
                        nomina.Percepciones.Percepcion[n1] = new NominaPercepcionesPercepcion();

                        nomina.Percepciones.Percepcion[n1].Concepto = p.Concepto;
                        nomina.Percepciones.Percepcion[n1].ImporteExento = p.ImporteExento;
                        nomina.Percepciones.Percepcion[n1].ImporteGravado = p.ImporteGravado;
                        nomina.Percepciones.Percepcion[n1].TipoPercepcion = p.TipoPercepcion;
                        nomina.Percepciones.Percepcion[n1].Clave = p.Clave;


                        n1++;
                    }
                }

                if (emp.Deducciones.Count > 0)
                {
                    nomina.Deducciones = new NominaDeducciones();
                    nomina.Deducciones.Deduccion = new NominaDeduccionesDeduccion[emp.Deducciones.Count];
                    // Deductions take the opposite split: the whole TotalDeducciones goes to
                    // TotalExento and TotalGravado is 0.
                    nomina.Deducciones.TotalExento = emp.TotalDeducciones;
                    nomina.Deducciones.TotalGravado = 0;

                    int n = 0;

                    foreach (var d in emp.Deducciones)
                    {

                        nomina.Deducciones.Deduccion[n] = new NominaDeduccionesDeduccion();

                        nomina.Deducciones.Deduccion[n].Concepto = d.Concepto;
                        nomina.Deducciones.Deduccion[n].ImporteExento = d.ImporteExento;
                        nomina.Deducciones.Deduccion[n].ImporteGravado = d.ImporteGravado;
                        nomina.Deducciones.Deduccion[n].TipoDeduccion = d.TipoDeduccion;
                        nomina.Deducciones.Deduccion[n].Clave = d.Clave;

                        n++;
                    }
                }

                if (emp.Incapacidades != null)
                {
                    nomina.Incapacidades = emp.Incapacidades;
                }

                if (emp.HorasExtra != null)
                {
                    nomina.HorasExtras = emp.HorasExtra;
                }
                // GetXMLELStamp turns the Nomina object into an XmlElement. The schemaLocation and
                // namespace declaration attributes are then removed from that element, and
                // ModifyXml works on it, before the complement is serialized as part of the
                // Comprobante.
                objInvoice.Complemento.Any[0] = GetXMLELStamp(nomina);

                objInvoice.Complemento.Any[0].RemoveAttribute("xsi:schemaLocation");
                objInvoice.Complemento.Any[0].RemoveAttribute("xmlns:xsi");
                objInvoice.Complemento.Any[0].RemoveAttribute("xmlns:nomina");
                ModifyXml(objInvoice.Complemento.Any[0]);

                // The complete document is serialized to text and then read back, so Timbrar
                // receives the deserialized copy (comprobanteLeido) and not objInvoice.
                xml = SerializeFiscalDocument.Invoice(objInvoice);

                var comprobanteLeido = Serializer.DeserializeObject<Comprobante>(xml);

                // Timbrar returns an error message. A null or empty result counts as success.
                string errorTimbrado = WebServiceController.Timbrar(usr, pwd, endpoint, "", comprobanteLeido, emp, offsetErroneos);



                if (string.IsNullOrEmpty(errorTimbrado))
                {
                    countTimbred++;
                    // Column R of the entry's row gets the status name, and column E gets serie
                    // and folio joined by " - ". For example, serie "A" and folio "15" give "A -
                    // 15", and a null serie gives " - 15".
                    NominaController.globalListaNomina[offsetErroneos].status = StatusTimbrado.Timbrado;
                    usedRange.get_Range("R" + NominaController.globalListaNomina[offsetErroneos].RowValueNomina).Value2 = NominaController.globalListaNomina[offsetErroneos].status.ToString();
                    usedRange.get_Range("E" + NominaController.globalListaNomina[offsetErroneos].RowValueNomina).Value2 = objInvoice.serie + " - " + objInvoice.folio;
                    SumarFolio(objInvoice.folio);
                    GuardarEnHistorico(emp, objInvoice.serie + " - " + objInvoice.folio);
                    
                }
                else
                {
                    countNotTimbred++;
                    // On failure the status becomes TimbradoFallido, so a later run with erroneos
                    // true picks this entry up again. Column R records the status followed by the
                    // error text.
                    NominaController.globalListaNomina[offsetErroneos].status = StatusTimbrado.TimbradoFallido;
                    usedRange.get_Range("R" + NominaController.globalListaNomina[offsetErroneos].RowValueNomina).Value2 = NominaController.globalListaNomina[offsetErroneos].status + ": " + errorTimbrado;
                }


                // This increment keeps the full-list run on the next position. In the erroneos run
                // it has no lasting effect, because the offset is reset at the start of the next
                // pass.
                offsetErroneos++;
            }

            if (hiloProgreso.IsAlive)
                hiloProgreso.Abort();

            MessageBox.Show("El timbrado ha finalizado.\nNúmero de timbrados: " + nomElements + "\nCorrectos: " + countTimbred + "\nFallidos: " + countNotTimbred + "\n");

            // Any failure, or no success at all, makes the method return false, even if other
            // documents were stamped.
            if (countNotTimbred > 0 || countTimbred == 0)
                return false;
            return true;
        }


    }
}

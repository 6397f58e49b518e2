/*
 * Sends a payroll voucher to a WCF stamping service, writes the returned XML and PDF into a
 * year/month folder tree, and records their paths and the UUID read from the XML in the shared
 * payroll entry at the given index. It then links both files from columns S and T of that
 * employee's row in the NOMINA sheet. Timbrar returns null on success and the error message on any
 * failure, after aborting hiloProgreso and showing a message box. The PDF name uses whatever UUID
 * is stored when its entry is reached, so it only carries the new UUID if the XML entry comes
 * first in the response. ShowProgress keeps a progress window on its own message loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;
using ExcelWorkbook1.Models;
using System.Threading;
using Exc = Microsoft.Office.Interop.Excel;
using ExcelWorkbook1.ServiceReference1;
using System.Collections.Generic;
using System.Xml;
using ExcelWorkbook1.General.Forms;
using System.Diagnostics;

namespace ExcelWorkbook1.Controllers
{
    public static partial class WebServiceController
    {
        public const string default_endpoint_const = "https://timbrado.example/EmisionTimbrado.svc";
        public const string default_folderName = "Comprobantes_RalmeVio";
        /// <summary>
        /// Initialized when the class is first touched, so the workbook and its CONFIGURACION sheet
        /// must already exist by then or type initialization fails.
        /// </summary>
        public static Exc.Worksheet configuracion = (Exc.Worksheet)Globals.ThisWorkbook.Worksheets["CONFIGURACION"];
        public static Exc.Range usedRangeConfiguracion = configuracion.UsedRange;
        public static string default_rootDirectory = "";
        /// <summary>
        /// Must be assigned before Timbrar can fail, because the catch block calls Abort on it.
        /// </summary>
        internal static Thread hiloProgreso;
        public static string Timbrar(string user, string password, string endpoint, string extras, Comprobante comprobante, EmpleadoNominaModel empleado, int index)
        {
            #region Parametros Default

            Exc.Worksheet hojaNomina = (Exc.Worksheet)Globals.ThisWorkbook.Worksheets["NOMINA"];
            Exc.Range rangeHojaNomina = hojaNomina.UsedRange;

            //Crear basic http binding
            BasicHttpBinding binding = new BasicHttpBinding();
            // Un endpoint https va cifrado (seguridad de transporte); http solo sin cifrar, como el servicio local.
            binding.Security.Mode = endpoint.StartsWith("https:", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;
            // Send and receive each allow 59 minutes, and the message size is capped at
            // int.MaxValue so large responses carrying base64 files are accepted.
            binding.ReceiveTimeout = new TimeSpan(0, 59, 0);
            binding.SendTimeout = new TimeSpan(0, 59, 0);
            binding.MaxReceivedMessageSize = 2147483647;
            // With the default web proxy off, the call goes straight to the endpoint and ignores
            // the system proxy.
            binding.BypassProxyOnLocal = true;
            binding.UseDefaultWebProxy = false;

            //Configuracion del servicio y contrato
            EndpointAddress address = new EndpointAddress(endpoint);



            #endregion Parametros Default

            #region Destino directorios del timbrado

            try
            {
                List<ExtrasFormato> extrasLista = new List<ExtrasFormato>();

                comprobante.fecha = DateTime.Now.AddMinutes(-2);
                // Certificate and seal are sent empty.
                comprobante.certificado = "";
                comprobante.sello = "";
                comprobante.certificado = "";

                IEmisionTimbrado client = new EmisionTimbradoClient(binding, address);

                EmitirTimbrarCFDIWCFRequest request = new EmitirTimbrarCFDIWCFRequest(user, password, comprobante, extrasLista.ToArray());

                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                // Made from a pool thread: under Mono the call can post its completion to this
                // thread's WinForms context while this thread waits for it, and then it never returns.
                EmitirTimbrarCFDIWCFResponse res = System.Threading.Tasks.Task.Run(() => client.EmitirTimbrarCFDIWCF(request)).GetAwaiter().GetResult();

                stopWatch.Stop();
                TimeSpan ts = stopWatch.Elapsed;
                // Formats hours, minutes, seconds and hundredths, so 1.234 seconds becomes
                // "00:00:01.23".
                string elapsedTime = string.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);

                if (res != null)
                {
                    foreach (FilesResponse result in res.EmitirTimbrarCFDIWCFResult)
                    {
                        string year = DateTime.Now.Year.ToString();
                        // Month and day are not zero-padded, so month 3 day 5 contributes "35" to
                        // the prefix.
                        string mes = DateTime.Now.Month.ToString();
                        string dia = DateTime.Now.Day.ToString();
                        // The UUID and extension are appended later to complete the name.
                        string fileName = year + mes + dia + "_" + empleado.RFC + "_";
                        var comprobantesFolder = default_rootDirectory + default_folderName;
                        // These checks run again for every entry in the response, creating any
                        // missing level of root, year and month.
                        if (!System.IO.Directory.Exists(comprobantesFolder))
                            System.IO.Directory.CreateDirectory(comprobantesFolder);

                        var yearFolder = comprobantesFolder + "\\" + year;
                        if (!System.IO.Directory.Exists(yearFolder))
                            System.IO.Directory.CreateDirectory(yearFolder);

                        var mesFolder = yearFolder + "\\" + mes;
                        if (!System.IO.Directory.Exists(mesFolder))
                            System.IO.Directory.CreateDirectory(mesFolder);

                        // Compared in lower case, so "XML" and "xml" both match; entries of any
                        // other type are skipped.
                        if (result.Type.ToLower() == "xml")// Guardar el XML en la carpeta de comprobantes + fecha + UUID 
                        {

                            // GetTempFileName creates an empty .tmp file; ChangeExtension only
                            // changes the string, so the data goes to a sibling .xml and the
                            // original .tmp is deleted afterwards.
                            var tempPath = Path.GetTempFileName();
                            tempPath = Path.ChangeExtension(tempPath, ".xml");

                            File.WriteAllBytes(tempPath, Convert.FromBase64String(result.ContentB64));

                            // The UUID is read from the temp file first because it forms part of
                            // the final file name.
                            NominaController.globalListaNomina[index].UUID = GetUUID(tempPath);
                            // Overwrites any earlier file with the same name.
                            File.Copy(tempPath, mesFolder + "\\" + fileName + NominaController.globalListaNomina[index].UUID + ".xml", true);
                            NominaController.globalListaNomina[index].XmlFile = mesFolder + "\\" + fileName + NominaController.globalListaNomina[index].UUID + ".xml";
                            File.Delete(tempPath);
                            File.Delete(Path.ChangeExtension(tempPath, ".tmp"));

                        }
                        if (result.Type.ToLower() == "pdf")// Guardar el PDF en la carpeta de comprobantes + fecha + UUID  
                        {
                            var tempPath2 = Path.GetTempFileName();
                            tempPath2 = Path.ChangeExtension(tempPath2, ".pdf");

                            File.WriteAllBytes(tempPath2, Convert.FromBase64String(result.ContentB64));
                            NominaController.globalListaNomina[index].PdfFile = mesFolder + "\\" + fileName + NominaController.globalListaNomina[index].UUID + ".pdf";
                            File.Copy(tempPath2, mesFolder + "\\" + fileName + NominaController.globalListaNomina[index].UUID + ".pdf", true);
                            File.Delete(tempPath2);
                            File.Delete(Path.ChangeExtension(tempPath2, ".tmp"));


                        }


                    }

                    // Both cells are found from the row number stored on the payroll entry: PDF
                    // link in S, XML link in T.
                    Exc.Range uuidRangePDF = rangeHojaNomina.get_Range("S" + NominaController.globalListaNomina[index].RowValueNomina);
                    Exc.Range uuidRangeXML = rangeHojaNomina.get_Range("T" + NominaController.globalListaNomina[index].RowValueNomina);

                    Exc.Hyperlink pdfUrl = (Exc.Hyperlink)uuidRangePDF.Hyperlinks.Add(uuidRangePDF, NominaController.globalListaNomina[index].PdfFile, Type.Missing, Type.Missing, "Abrir PDF");


                    // The anchor argument decides the cell, so this link lands in T even though it
                    // is added through the S cell's collection.
                    Exc.Hyperlink xmlUrl = (Exc.Hyperlink)uuidRangePDF.Hyperlinks.Add(uuidRangeXML, NominaController.globalListaNomina[index].XmlFile, Type.Missing, Type.Missing, "Abrir XML");

                    // Null tells the caller the stamping succeeded.
                    return null;

                }
                else{
                    // Thrown into the catch below, so a null response also ends in the abort, the
                    // message box and a return of "Res is null".
                    throw new Exception("Res is null");

                }

            }
            catch (Exception ex)
            {
                hiloProgreso.Abort();

                // Shows the message followed by the full exception text, then returns only the
                // message.
                System.Windows.Forms.MessageBox.Show("Error: " + ex.Message + "..." + ex.ToString());
                return ex.Message;
            }

            #endregion Destino directorios del timbrado
        }

        /// <summary>
        /// Loads the file, takes the first cfdi:Complemento element and scans its direct children
        /// for tfd:TimbreFiscalDigital, returning its UUID attribute. Gives an empty string if no
        /// such child exists; without any Complemento the node is null and the loop throws. The
        /// foreach casts every child to XmlElement, so a non-element child such as a comment throws
        /// InvalidCastException. The catch rethrows unchanged.
        /// </summary>
        public static string GetUUID(string file)
        {
            try
            {
                string uuid = string.Empty;
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                XmlNode node = doc.GetElementsByTagName("cfdi:Complemento")[0];

                foreach (XmlElement item in node.ChildNodes)
                {
                    if (item.Name.Equals("tfd:TimbreFiscalDigital"))
                    {
                        uuid = item.GetAttribute("UUID").ToString();
                        break;
                    }
                }

                return uuid;

            }
            catch (Exception)
            {
                throw;
            }
        }
        static void ShowProgress()
        {
            ProgresoTimbrado timbrado = new ProgresoTimbrado();
            // Thread.Abort ends this thread inside its message loop. Under Mono a dialog disables
            // the windows of every thread and the abort leaves them disabled, and the window of an
            // aborted thread stays on screen: so it is shown modeless on this thread's own loop and
            // disposed here.
            timbrado.Show();
            // Run with no form returns only when this thread's loop is exited or the thread ends,
            // so the window stays up until then.
            try { Application.Run(); }
            finally { timbrado.Dispose(); }
        }
    }
}

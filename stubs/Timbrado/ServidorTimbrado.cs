// Stand-in for the stamping (timbrado) web service behind ExcelWorkbook1.ServiceReference1, for
// this project: it answers EmitirTimbrarCFDIWCF over the same SOAP 1.1 contract (basicHttpBinding,
// namespace http://tempuri.org/) on 127.0.0.1 only. It accepts the one account it was started with
// and refuses any other with a SOAP fault; otherwise it writes the receipt as CFDI XML, adds a
// tfd:TimbreFiscalDigital 1.0 with a new UUID inside cfdi:Complemento, and answers that XML and a
// small PDF of the receipt, both Base64, as FilesResponse items of Type "xml" and "pdf".
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace Timbrado
{
    public class ServidorTimbrado
    {
        private const string soapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string servicioNs = "http://tempuri.org/";
        private const string cfdiNs = "http://www.sat.gob.mx/cfd/3";
        private const string tfdNs = "http://www.sat.gob.mx/TimbreFiscalDigital";

        private HttpListener listener;
        private string usuario;
        private string password;

        /// <summary>
        /// Listens on 127.0.0.1 at the port of the given URL (any path) until Stop.
        /// </summary>
        public void Start(string url, string usuario, string password)
        {
            this.usuario = usuario;
            this.password = password;
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + new Uri(url).Port + "/");
            listener.Start();
            new Thread(Atender) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Atender()
        {
            while (true)
            {
                HttpListenerContext contexto;
                try
                {
                    contexto = listener.GetContext();
                }
                catch (Exception)
                {
                    // Stop closed the listener.
                    return;
                }

                try
                {
                    string respuesta = Responder(contexto.Request.InputStream);
                    if (respuesta == null)
                        Fallo(contexto.Response, "s:Client", "Usuario o contraseña incorrectos");
                    else
                        Escribir(contexto.Response, 200, respuesta);
                }
                catch (Exception ex)
                {
                    Fallo(contexto.Response, "s:Server", ex.Message);
                }
            }
        }

        /// <summary>
        /// The body of the SOAP answer, or null when the account is refused.
        /// </summary>
        private string Responder(Stream peticion)
        {
            XmlDocument sobre = new XmlDocument();
            sobre.Load(peticion);
            XmlElement operacion = (XmlElement)sobre.GetElementsByTagName("EmitirTimbrarCFDIWCF", servicioNs)[0];
            if (operacion["user", servicioNs].InnerText != usuario || operacion["password", servicioNs].InnerText != password)
                return null;

            XmlDocument cfdi = new XmlDocument();
            cfdi.AppendChild(cfdi.CreateXmlDeclaration("1.0", "UTF-8", null));
            // Matched by local name: the .NET client puts comprobante in the service namespace, Mono's
            // in the CFDI one.
            XmlElement comprobante = Copiar(cfdi, (XmlElement)operacion.SelectSingleNode("*[local-name()='comprobante']"), "Comprobante");
            cfdi.AppendChild(comprobante);

            XmlElement complemento = comprobante["Complemento", cfdiNs];
            if (complemento == null)
                complemento = (XmlElement)comprobante.AppendChild(cfdi.CreateElement("cfdi", "Complemento", cfdiNs));
            string uuid = Guid.NewGuid().ToString().ToUpper();
            XmlElement timbre = cfdi.CreateElement("tfd", "TimbreFiscalDigital", tfdNs);
            timbre.SetAttribute("version", "1.0");
            timbre.SetAttribute("UUID", uuid);
            timbre.SetAttribute("FechaTimbrado", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
            complemento.AppendChild(timbre);

            MemoryStream xml = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
            {
                cfdi.Save(writer);
            }

            XmlElement emisor = comprobante["Emisor", cfdiNs];
            XmlElement receptor = comprobante["Receptor", cfdiNs];
            byte[] pdf = Pdf(new[] {
                "Recibo de nómina timbrado (CFDI " + comprobante.GetAttribute("version") + ")",
                "Emisor: " + emisor.GetAttribute("nombre") + "   RFC " + emisor.GetAttribute("rfc"),
                "Receptor: " + receptor.GetAttribute("nombre") + "   RFC " + receptor.GetAttribute("rfc"),
                "Serie y folio: " + comprobante.GetAttribute("serie") + " " + comprobante.GetAttribute("folio"),
                "Total: $" + comprobante.GetAttribute("total"),
                "UUID: " + uuid,
                "Fecha de timbrado: " + timbre.GetAttribute("FechaTimbrado") });

            return "<EmitirTimbrarCFDIWCFResponse xmlns=\"" + servicioNs + "\"><EmitirTimbrarCFDIWCFResult>" +
                "<FilesResponse><Type>xml</Type><ContentB64>" + Convert.ToBase64String(xml.ToArray()) + "</ContentB64></FilesResponse>" +
                "<FilesResponse><Type>pdf</Type><ContentB64>" + Convert.ToBase64String(pdf) + "</ContentB64></FilesResponse>" +
                "</EmitirTimbrarCFDIWCFResult></EmitirTimbrarCFDIWCFResponse>";
        }

        /// <summary>
        /// Copies an element of the request into the CFDI document: the elements of the CFDI
        /// namespace take the prefix cfdi, any other (the nomina complement) is copied as it is.
        /// </summary>
        private static XmlElement Copiar(XmlDocument cfdi, XmlElement origen, string nombre)
        {
            XmlElement destino = cfdi.CreateElement("cfdi", nombre, cfdiNs);
            foreach (XmlAttribute atributo in origen.Attributes)
            {
                if (atributo.NamespaceURI == "")
                    destino.SetAttribute(atributo.LocalName, atributo.Value);
            }
            foreach (XmlNode hijo in origen.ChildNodes)
            {
                if (hijo.NamespaceURI == cfdiNs)
                    destino.AppendChild(Copiar(cfdi, (XmlElement)hijo, hijo.LocalName));
                else if (hijo is XmlElement)
                    destino.AppendChild(cfdi.ImportNode(hijo, true));
            }
            return destino;
        }

        /// <summary>
        /// A one-page PDF 1.4 with one line of Helvetica text per item.
        /// </summary>
        private static byte[] Pdf(string[] lineas)
        {
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            StringBuilder texto = new StringBuilder("BT /F1 12 Tf 50 790 Td 20 TL");
            foreach (string linea in lineas)
                texto.Append(" (" + linea.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '");
            texto.Append(" ET");

            string[] objetos = {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + texto.Length + " >>\nstream\n" + texto + "\nendstream" };

            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            StringBuilder xref = new StringBuilder("xref\n0 " + (objetos.Length + 1) + "\n0000000000 65535 f \n");
            for (int i = 0; i < objetos.Length; i++)
            {
                xref.Append(pdf.Length.ToString("D10") + " 00000 n \n");
                pdf.Append((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
            }
            int inicioXref = pdf.Length;
            pdf.Append(xref + "trailer\n<< /Size " + (objetos.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + inicioXref + "\n%%EOF\n");
            return latin1.GetBytes(pdf.ToString());
        }

        private static void Fallo(HttpListenerResponse respuesta, string codigo, string mensaje)
        {
            Escribir(respuesta, 500, "<s:Fault><faultcode>" + codigo + "</faultcode><faultstring xml:lang=\"es-MX\">" + SecurityElement.Escape(mensaje) + "</faultstring></s:Fault>");
        }

        private static void Escribir(HttpListenerResponse respuesta, int estado, string cuerpo)
        {
            byte[] bytes = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"" + soapNs + "\"><s:Body>" + cuerpo + "</s:Body></s:Envelope>");
            respuesta.StatusCode = estado;
            respuesta.ContentType = "text/xml; charset=utf-8";
            respuesta.ContentLength64 = bytes.Length;
            respuesta.OutputStream.Write(bytes, 0, bytes.Length);
            respuesta.Close();
        }
    }
}

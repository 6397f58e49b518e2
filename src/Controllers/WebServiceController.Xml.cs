/*
 * Helpers for payroll data held in Excel and XML. One checks whether a worksheet row holds
 * anything in its first five columns. Two others rewrite numeric code attributes as three-digit
 * zero-padded strings. The rest convert between objects, strings, XmlDocument, XDocument and
 * XmlElement, or map an enum to display text. The methods share no state, and each works only on
 * its arguments.
 */
using ExcelWorkbook1.CFDI;
using ExcelWorkbook1.Models;
using ExcelWorkbook1.ServiceReference1;
using Microsoft.Office.Tools.Excel;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelWorkbook1.Controllers
{
    public static partial class WebServiceController
    {
        /// <summary>
        /// Returns true as soon as any of the cells A to E for this row, resolved through range,
        /// has a non-null Value2, and returns false only when all five are null. For example, index
        /// 7 with only D7 filled gives true.
        /// </summary>
        public static bool ExisteHistorico(int index, Excel.Range range)
        {
            if (range.get_Range("A" + index).Value2 == null)
                if (range.get_Range("B" + index).Value2 == null)
                    if (range.get_Range("C" + index).Value2 == null)
                        if (range.get_Range("D" + index).Value2 == null)
                            if (range.get_Range("E" + index).Value2 == null)
                                return false;
                            else
                                return true;
                        else
                            return true;
                    else
                        return true;
                else
                    return true;
            else
                return true;
        }
        /// <summary>
        /// Rewrites the attributes in place on item and its children. Each foreach casts every
        /// child to XmlElement, so the children visited here must all be elements.
        /// </summary>
        public static void ModifyXml(XmlElement item)
        {
            foreach (XmlElement node in item.ChildNodes)
            {
                if (node.Name.Equals("nomina:Percepciones"))
                    foreach (XmlElement nodex in node.ChildNodes)
                    {
                        // GetAttribute returns an empty string for a missing attribute, so
                        // Int32.Parse throws if TipoPercepcion is absent or not numeric. The
                        // padding works like this: "1" becomes "001", "45" becomes "045" and "120"
                        // stays "120".
                        int r = Int32.Parse(nodex.GetAttribute("TipoPercepcion"));
                        if (r <= 9)
                            nodex.SetAttribute("TipoPercepcion", "00" + r);
                        else
                            if (r <= 99)
                            nodex.SetAttribute("TipoPercepcion", "0" + r);
                        else
                            nodex.SetAttribute("TipoPercepcion", "" + r);
                    }
            }
            // A second, separate pass over the same children, this time handling Deducciones with
            // the same three-digit padding applied to TipoDeduccion.
            foreach (XmlElement node in item.ChildNodes)
            {
                if (node.Name.Equals("nomina:Deducciones"))
                    foreach (XmlElement nodex in node.ChildNodes)
                    {
                        int r = Int32.Parse(nodex.GetAttribute("TipoDeduccion"));
                        if (r <= 9)
                            nodex.SetAttribute("TipoDeduccion", "00" + r);
                        else
                            if (r <= 99)
                            nodex.SetAttribute("TipoDeduccion", "0" + r);
                        else
                            nodex.SetAttribute("TipoDeduccion", "" + r);
                    }
            }

            int banco = 0;
            // Unlike the two loops, a missing or empty Banco attribute is skipped here rather than
            // parsed, so it cannot throw.
            if (!String.IsNullOrEmpty(item.GetAttribute("Banco")))
            {
                banco = Int32.Parse(item.GetAttribute("Banco"));
                if (banco <= 9)
                    item.SetAttribute("Banco", "00" + banco);
                else
                    if (banco <= 99)
                    item.SetAttribute("Banco", "0" + banco);
                else
                    item.SetAttribute("Banco", "" + banco);
            }

        }
        /// <summary>
        /// Sets or overwrites the attribute name on item. With addceros set, n = 7 gives "007" and
        /// n = 45 gives "045". Without it, n = 7 gives "7".
        /// </summary>
        public static void AddAtributoToXmlElement(XmlElement item, int n, string name, bool addceros)
        {
            if (addceros)
            {
                if (n <= 9)
                    item.SetAttribute(name, "00" + n);
                else
                    if (n <= 99)
                    item.SetAttribute(name, "0" + n);
                else
                    item.SetAttribute(name, "" + n);
            }
            else
                item.SetAttribute(name, "" + n);
        }
        /// <summary>
        /// Parses the fiscal XML string built from nomina and returns its root element. LoadXml
        /// throws XmlException if that string is malformed.
        /// </summary>
        public static XmlElement GetXMLELStamp(Nomina nomina)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(SerializeFiscalDocument.NominaFiscal(nomina));

            return doc.DocumentElement;
        }
        /// <summary>
        /// Any value not listed below falls to the default case and yields "Sin determinar". This
        /// includes an integer cast to the enum that has no named member.
        /// </summary>
        public static string DescripcionParser(DescripcionConcepto item)
        {
            string r = "";
            switch (item)
            {
                case DescripcionConcepto.Aguinaldo:
                    r = "Aguinaldo";
                    break;
                case DescripcionConcepto.Finiquito:
                    r = "Finiquito";
                    break;
                case DescripcionConcepto.FondoAhorro:
                    r = "Fondo de ahorro";
                    break;
                case DescripcionConcepto.Liquidacion:
                    r = "Liquidación";
                    break;
                case DescripcionConcepto.PagoNomina:
                    r = "Pago de nómina";
                    break;
                case DescripcionConcepto.PrimaVacacional:
                    r = "Prima vacacional";
                    break;
                default:
                    r = "Sin determinar";
                    break;
            }

            return r;
        }
        public static string SerializeToXml(object input, string defaultNamespace)
        {
            // Uses input.GetType(), so a null input throws before anything is serialized.
            XmlSerializer xmlSerializer = new XmlSerializer(input.GetType(), defaultNamespace);
            string executionRes = string.Empty;

            using (var ms = new MemoryStream())
            {
                xmlSerializer.Serialize(ms, input);
                // Serialize leaves the stream positioned at its end. Without this rewind,
                // ReadToEnd would return an empty string.
                ms.Position = 0;
                executionRes = new StreamReader(ms).ReadToEnd();
            }

            return executionRes;
        }
        public static XmlDocument StringToXmlDocument(string input)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XDocument xdoc = new XDocument();
            // XDocument.Parse throws XmlException on malformed input. On success, the parsed tree
            // is copied into xmlDoc through a reader.
            xdoc = XDocument.Parse(input);

            using (XmlReader xmlReader = xdoc.CreateReader())
            {
                xmlDoc.Load(xmlReader);
            }

            return xmlDoc;
        }
        public static XDocument StringToXDocument(string input)
        {
            XDocument xdoc = new XDocument();
            xdoc = XDocument.Parse(input);

            return xdoc;
        }
        public static XmlElement StringToXmlElement(string xml)
        {
            XmlDocumentFragment xfrag = new XmlDocument().CreateDocumentFragment();
            // A fragment accepts several top-level nodes, for example "<a/><b/>", but only the
            // first is returned. If that first node is text or a comment, the result is null.
            xfrag.InnerXml = xml;
            return xfrag.FirstChild as XmlElement;
        }
    }
}

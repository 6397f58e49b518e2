/*
 * Turns either a CFDI 3.2 invoice object or a payroll complement object into an XML string through
 * one shared routine. Both public methods pass their own prefix, namespace and schema file to
 * Serializar. Serializar serializes the object into an in-memory XmlDocument, then adds
 * xsi:schemaLocation to the root element before returning the markup.
 */
using ExcelWorkbook1.Models;
using ExcelWorkbook1.ServiceReference1;
using System.Xml;
using System.Xml.Serialization;

namespace ExcelWorkbook1.CFDI
{
    public static class SerializeFiscalDocument
    {
        private const string xsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// CFDI 3.2 con el prefijo cfdi.
        /// </summary>
        public static string Invoice(Comprobante comprobante)
        {
            return Serializar(comprobante, "cfdi", "http://www.sat.gob.mx/cfd/3", "http://www.sat.gob.mx/sitio_internet/cfd/3/cfdv32.xsd");
        }

        /// <summary>
        /// Complemento de nómina 1.1 con el prefijo nomina, con xmlns:nomina, xmlns:xsi y
        /// xsi:schemaLocation en el elemento raíz.
        /// </summary>
        public static string NominaFiscal(Nomina nomina)
        {
            return Serializar(nomina, "nomina", "http://www.sat.gob.mx/nomina", "http://www.sat.gob.mx/sitio_internet/cfd/nomina/nomina11.xsd");
        }

        /// <summary>
        /// documento must not be null, because its runtime type is what builds the XmlSerializer.
        /// </summary>
        private static string Serializar(object documento, string prefijo, string espacio, string esquema)
        {
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add(prefijo, espacio);
            // Declaring xsi here puts its namespace declaration on the root, next to the
            // document's own prefix, so the schemaLocation attribute added below uses that prefix.
            namespaces.Add("xsi", xsiNamespace);

            XmlDocument doc = new XmlDocument();
            // The writer only finishes filling the document when it is disposed, so the using
            // block has to end before DocumentElement is read.
            using (XmlWriter writer = doc.CreateNavigator().AppendChild())
            {
                new XmlSerializer(documento.GetType()).Serialize(writer, documento, namespaces);
            }

            XmlAttribute schemaLocation = doc.CreateAttribute("xsi", "schemaLocation", xsiNamespace);
            // The value is the namespace URI and the schema URI joined by one space, which is the
            // pair form that schemaLocation expects.
            schemaLocation.Value = espacio + " " + esquema;
            doc.DocumentElement.SetAttributeNode(schemaLocation);

            return doc.OuterXml;
        }
    }
}

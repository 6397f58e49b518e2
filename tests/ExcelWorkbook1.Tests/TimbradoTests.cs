/*
 * Drives the NOMINA payroll buttons end to end, then checks the rules they rest on. Abrir opens a
 * fresh workbook with three employees typed into EMPLEADOS. Configurar fills CONFIGURACION with
 * the service URL, the encoded password, the download folder and the folio cells. Regenerar runs
 * the payroll dialog through Capturar, and Escuchar starts the local stamping server on the port
 * PuertoLibre found. Dialog replies are queued with Ui.Then or Ui.Answer before each Press.
 * Results are then read back from sheet cells, NominaController.globalListaNomina, the written
 * files and HISTORICO.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using ExcelHost;
using ExcelWorkbook1.Controllers;
using ExcelWorkbook1.Models;
using ExcelWorkbook1.Utils;
using Microsoft.Office.Interop.Excel;
using Timbrado;
using Xunit;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;

namespace ExcelWorkbook1.Tests
{
    /// <summary>
    /// Regenerar Nómina, Finalizar Nómina y Timbrar and Timbrar erroneos from the NOMINA buttons, with
    /// the stamping service stand-in listening on a free 127.0.0.1 port; then the rules they rest on.
    /// </summary>
    public class TimbradoTests : IDisposable
    {
        /// <summary>
        /// Heading text of the wage perception; Bajo locates HISTORICO columns by exact text match,
        /// so this must equal the heading cell character for character.
        /// </summary>
        private const string Sueldo = "Sueldos, Salarios Rayas y Jornales";
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own server, port, URL
        /// and download folder.
        /// </summary>
        private readonly ServidorTimbrado servidor = new ServidorTimbrado();
        /// <summary>
        /// The port is only known to be free when PuertoLibre probes it; the server binds it later,
        /// in Escuchar.
        /// </summary>
        private readonly string url = "http://127.0.0.1:" + PuertoLibre() + "/EmisionTimbrado.svc";
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "timbrado-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Set only by Escuchar, so Dispose stops the server only in tests that started it,
        /// including one that starts it from inside a dialog.
        /// </summary>
        private bool escuchando;

        public void Dispose()
        {
            if (escuchando) servidor.Stop();
        }

        [Fact]
        public void RegenerarNominaEscribeLosTotalesDeLosEmpleadosMarcados()
        {
            var host = Abrir();
            // Clicked from the dialog's own loop: Mono fires no timer tick while one runs, so the
            // message that this click opens is answered only once the answer to the dialog returns.
            Ui.Then(form => form.BeginInvoke((Action)(() =>
            {
                // The first click comes before any combo is chosen, which raises the "Llenar toda
                // la información" message asserted below; Capturar then fills the form and clicks
                // again.
                Ui.Find<Button>(form, "btn_CapturarNomina").PerformClick();
                Capturar(form);
            })));
            // Queues the acknowledgement of that message box.
            Ui.Answer();
            host.Press("NOMINA", "Regenerar Nómina");
            Assert.Equal("   Llenar toda la información", Ui.Messages.Single());
            Ui.Done();

            // Eva is paid weekly, so her row stays hidden for a fortnightly payroll.
            var nomina = host.Sheet("NOMINA");
            // Payroll rows begin at row 7: A7 and A8 get the running numbers 1 and 2, and A9 stays
            // empty, so only two rows were written.
            Assert.Equal(new[] { "1", "2", "" }, new[] { 7, 8, 9 }.Select(r => (string)nomina.Range["A" + r].Text));
            Assert.Equal("Ana López", nomina.Range["B7"].Value2);
            Assert.Equal(15d, nomina.Range["J7"].Value2);
            // First employee: O is the perception total 7500, P the deduction total 300 + 900 =
            // 1200, and R the stamp status, which starts as SinTimbrar.
            Assert.Equal(new object[] { 7500d, 1200d, "SinTimbrar" }, new[] { "O7", "P7", "R7" }.Select(c => nomina.Range[c].Value2));
            // Second employee: 6000 and 250 + 700 = 950.
            Assert.Equal(new object[] { 6000d, 950d }, new[] { "O8", "P8" }.Select(c => nomina.Range[c].Value2));
            // The static list records the NOMINA row each employee went to; other tests index it,
            // with [0] as row 7 and [1] as row 8.
            Assert.Equal(new[] { "7", "8" }, NominaController.globalListaNomina.Select(e => e.RowValueNomina));
            Assert.True(nomina.ProtectContents);
        }

        [Fact]
        public void FinalizarNominaTimbraCadaFilaYGuardaComprobantesEHistorico()
        {
            var host = Abrir();
            // Client and server share the same password, so every stamp is accepted; E20 is left
            // empty.
            Configurar(host, "secreto", null);
            Escuchar("secreto");
            Regenerar(host);

            // Yes confirms the finalize prompt, and the next reply acknowledges the summary, which
            // is Messages[1].
            Ui.Answer("Yes");
            Ui.Answer();
            host.Press("NOMINA", "Finalizar Nómina y Timbrar");
            Assert.Contains("Correctos: 2\nFallidos: 0", Ui.Messages[1]);
            Ui.Done();

            // E20 was empty: the first receipt takes the starting folio E18, each stamp advances E20.
            var nomina = host.Sheet("NOMINA");
            Assert.Equal(new[] { "Timbrado", "Timbrado" }, new[] { "R7", "R8" }.Select(c => (string)nomina.Range[c].Value2));
            // The folio is the E17 series, " - ", then the number: 100 for the first receipt, then
            // 101, and E20 ends at 102.
            Assert.Equal(new[] { "A - 100", "A - 101" }, new[] { "E7", "E8" }.Select(c => (string)nomina.Range[c].Value2));
            Assert.Equal(102d, host.Sheet("CONFIGURACION").Range["E20"].Value2);

            var ana = NominaController.globalListaNomina[0];
            // The month folder name is unpadded, as Month.ToString gives it, for example "3".
            var mes = Path.Combine(carpeta, "Comprobantes_RalmeVio", DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString());
            // A PDF and an XML file for each of the two receipts.
            Assert.Equal(4, Directory.GetFiles(mes).Length);
            // S7 carries a hyperlink to the employee's PDF, and T7 holds the text of the XML link.
            Assert.Equal(ana.PdfFile, nomina.Range["S7"].Hyperlinks[1].Address);
            Assert.Equal("Abrir XML", nomina.Range["T7"].Text);
            Assert.StartsWith("%PDF-1.4", File.ReadAllText(ana.PdfFile));

            var xml = new XmlDocument();
            xml.Load(ana.XmlFile);
            var comprobante = xml.DocumentElement;
            Assert.Equal("cfdi:Comprobante", comprobante.Name);
            // The UUID stored on the employee is the one inside the XML's TimbreFiscalDigital.
            Assert.Equal(ana.UUID, ((XmlElement)xml.GetElementsByTagName("tfd:TimbreFiscalDigital")[0]).GetAttribute("UUID"));
            Assert.Equal("LOPA800101AB1", ((XmlElement)xml.GetElementsByTagName("cfdi:Receptor")[0]).GetAttribute("rfc"));
            // The perception code appears as three digits, the form ModifyXml gives it in its own
            // test below.
            Assert.Equal("001", ((XmlElement)xml.GetElementsByTagName("nomina:Percepcion")[0]).GetAttribute("TipoPercepcion"));

            // Discount: every deduction but ISR (002); ISR goes as the retention: 7500 - 300 - 900.
            Assert.Equal(new[] { "7500", "300", "6300" }, new[] { "subTotal", "descuento", "total" }.Select(a => comprobante.GetAttribute(a)));
            Assert.Equal("900", ((XmlElement)xml.GetElementsByTagName("cfdi:Retencion")[0]).GetAttribute("importe"));

            var historico = host.Sheet("HISTORICO");
            // HISTORICO data starts at row 3: B holds the employee key, F the folio and L the
            // UUID.
            Assert.Equal(new[] { "1", "A - 100", ana.UUID }, new[] { "B3", "F3", "L3" }.Select(c => (string)historico.Range[c].Text));
            // Amounts are found by heading through Bajo, not by fixed column letters.
            Assert.Equal(new[] { "7500", "300", "900" }, new[] { Sueldo, "Seguridad social", "ISR" }.Select(h => Bajo(historico, h, 3)));
            Assert.Equal("A - 101", historico.Range["F4"].Text);
        }

        [Fact]
        public void TimbrarErroneosReintentaSoloLasFilasFallidas()
        {
            var host = Abrir();
            // E20 starts at 250, so numbering continues from it rather than from E18.
            Configurar(host, "secreto", 250);
            Regenerar(host);

            // The service is down for Ana's receipt and back, while its error shows, for Luis's.
            Ui.Answer("Yes");
            Ui.Then(form =>
            {
                Escuchar("secreto");
                Ui.Click(form, "OK");
            });
            Ui.Answer();
            host.Press("NOMINA", "Finalizar Nómina y Timbrar");
            Ui.Done();
            var nomina = host.Sheet("NOMINA");
            // A failed row keeps the error text after the "TimbradoFallido: " prefix.
            Assert.StartsWith("TimbradoFallido: ", (string)nomina.Range["R7"].Value2);
            // The failed stamp spent no folio, so the second employee took 250.
            Assert.Equal("A - 250", nomina.Range["E8"].Value2);
            Assert.NotNull(host.FindButton("NOMINA", "Timbrar erroneos"));

            // Kept so the test can show the already stamped row was not stamped again.
            var luis = NominaController.globalListaNomina[1].UUID;
            Ui.Answer("Yes");
            Ui.Answer();
            host.Press("NOMINA", "Timbrar erroneos");
            Ui.Done();

            Assert.Equal(new[] { "Timbrado", "Timbrado" }, new[] { "R7", "R8" }.Select(c => (string)nomina.Range[c].Value2));
            // The retry gives the first employee 251, the next number after 250.
            Assert.Equal(new[] { "A - 251", "A - 250" }, new[] { "E7", "E8" }.Select(c => (string)nomina.Range[c].Value2));
            Assert.Equal(luis, NominaController.globalListaNomina[1].UUID);
            var historico = host.Sheet("HISTORICO");
            // HISTORICO rows follow stamping order: key 2 first, then key 1 from the retry; the
            // empty B5 shows the second employee was not added twice.
            Assert.Equal(new[] { "2", "1", "" }, new[] { "B3", "B4", "B5" }.Select(c => (string)historico.Range[c].Text));
        }

        [Fact]
        public void TimbrarSinConfiguracionCompletaAbreConfiguracion()
        {
            var host = Abrir();
            Ui.Then(form =>
            {
                // Missing settings are listed with a leading asterisk; after OK, the Configuracion
                // form opens and the test closes it.
                Assert.Contains("*URL de timbrado", Ui.Text(form));
                Ui.Click(form, "OK");
            });
            Ui.Then(form =>
            {
                Assert.IsType<Forms.Configuracion>(form);
                form.Close();
            });
            host.Press("NOMINA", "Finalizar Nómina y Timbrar");
            Ui.Done();
        }

        [Fact]
        public void UnTimbreRechazadoMarcaLaFilaSinGastarFolio()
        {
            var host = Abrir();
            // The client password differs from the server's, so both stamps are refused.
            Configurar(host, "otra", null);
            Escuchar("secreto");
            Regenerar(host);

            // Four replies: the confirm prompt, one error box per refused row, then the summary;
            // that makes Messages[1] the first error and Messages[3] the summary.
            Ui.Answer("Yes");
            Ui.Answer();
            Ui.Answer();
            Ui.Answer();
            host.Press("NOMINA", "Finalizar Nómina y Timbrar");
            // A snapshot of the messages shown during the press.
            var mensajes = Ui.Messages.ToList();
            Ui.Done();

            Assert.StartsWith("Error: Usuario o contraseña incorrectos", mensajes[1]);
            Assert.Contains("Correctos: 0\nFallidos: 2", mensajes[3]);
            var nomina = host.Sheet("NOMINA");
            // A refused stamp writes only the status: E7 gets no folio, E20 is not set, HISTORICO
            // gets no row and no receipt folder is created.
            Assert.Equal("TimbradoFallido: Usuario o contraseña incorrectos", nomina.Range["R7"].Value2);
            Assert.Null(nomina.Range["E7"].Value2);
            Assert.Null(host.Sheet("CONFIGURACION").Range["E20"].Value2);
            Assert.Null(host.Sheet("HISTORICO").Range["A3"].Value2);
            Assert.False(Directory.Exists(carpeta));
            // After failures the retry button is there and enabled.
            Assert.True(host.FindButton("NOMINA", "Timbrar erroneos").Enabled);
        }

        [Fact]
        public void GetEmpleadoSumaSusConceptosYTomaLosDiasDeLaPercepcionDiasTrabajados()
        {
            var host = Abrir();
            var hoja = host.Sheet("EMPLEADOS");
            hoja.Unprotect();
            // The heading text names the concept and the cell comment holds its code; this
            // column's 12.5 becomes DiasTrabajados, replacing the 15 from AF.
            Poner(hoja, "BB1", "Dias trabajados", "001");
            Poner(hoja, "BB2", 12.5);
            // An extra perception of 250 makes the total 7500 + 250 = 7750.
            Poner(hoja, "BC1", "Premios por puntualidad", "010");
            Poner(hoja, "BC2", 250);
            // Overtime as a JSON list; hours 3 + 2 give TotalHorasExtra 5.
            Poner(hoja, "HG2", "[{\"Dias\":1,\"TipoHoras\":\"Dobles\",\"HorasExtra\":3,\"ImportePagado\":300},{\"Dias\":1,\"TipoHoras\":\"Dobles\",\"HorasExtra\":2,\"ImportePagado\":200}]");
            // One disability entry as JSON; TotalIncapacidades comes out as 2.
            Poner(hoja, "HH2", "[{\"DiasIncapacidad\":2,\"TipoIncapacidad\":2,\"Descuento\":100}]");
            hoja.Protect();

            var ana = NominaController.GetEmpleado("1", "Ana López");
            Assert.Equal(12.5m, ana.DiasTrabajados);
            // The worked-days column is read as days and does not appear among the perceptions.
            Assert.Equal(new[] { Sueldo, "Premios por puntualidad" }, ana.Percepciones.Select(p => p.Concepto));
            Assert.Equal(7750m, ana.TotalPercepciones);
            // Deductions come from EP and EQ with codes 001 and 002: 300 + 900 = 1200.
            Assert.Equal(new[] { "001", "002" }, ana.Deducciones.Select(d => d.Clave));
            Assert.Equal(1200m, ana.TotalDeducciones);
            Assert.Equal(5m, ana.TotalHorasExtra);
            Assert.Equal(2m, ana.TotalIncapacidades);
            // Without a worked-days value for this employee, the 15 from AF holds.
            Assert.Equal(15, NominaController.GetEmpleado("2", "Luis Pérez").DiasTrabajados);
            // The name must match exactly, so the lowercased name finds no one.
            Assert.Null(NominaController.GetEmpleado("1", "ana lópez"));
        }

        /// <summary>The history takes the amounts from the row of the employee's key, past an empty key;
        /// with a key that isn't on EMPLEADOS there is nothing to take.</summary>
        [Fact]
        public void ElHistoricoTomaLosImportesDeLaFilaDeSuClave()
        {
            var host = Abrir();
            var empleados = host.Sheet("EMPLEADOS");
            empleados.Unprotect();
            // Clears the first key in A2, so the lookup has to pass an empty key to reach key 2.
            Poner(empleados, "A2", null);
            var historico = host.Sheet("HISTORICO");
            historico.Unprotect();
            // Both ranges run from heading row 2 down to row 4, the last row written.
            var percepciones = historico.Range["Q2", "BA4"];
            var deducciones = historico.Range["BD2", "BX4"];
            // Row 3 takes key 2's amounts: 6000 in wages and 700 in ISR.
            WebServiceController.AgregarPercepcionesyDeduccionesHistoricas(3, "2", percepciones, deducciones);
            // Key 9 is not on EMPLEADOS, so row 4 is left empty.
            WebServiceController.AgregarPercepcionesyDeduccionesHistoricas(4, "9", percepciones, deducciones);
            Assert.Equal(new[] { "6000", "700", "" }, new[] { (Sueldo, 3), ("ISR", 3), (Sueldo, 4) }.Select(x => Bajo(historico, x.Item1, x.Item2)));
        }

        [Fact]
        public void ModifyXmlEscribeLosCodigosYElBancoConTresDigitos()
        {
            Abrir();
            // BancoSpecified must be set for XmlSerializer to write Banco at all; codes 1, 45 and
            // 123 cover one, two and three digits.
            var nomina = new Nomina { Version = "1.1", Banco = 72, BancoSpecified = true };
            nomina.Percepciones = new NominaPercepciones { Percepcion = new[] { 1, 45, 123 }.Select(t => new NominaPercepcionesPercepcion { TipoPercepcion = t }).ToArray() };
            nomina.Deducciones = new NominaDeducciones { Deduccion = new[] { new NominaDeduccionesDeduccion { TipoDeduccion = 2 } } };

            // The serialized element is rewritten in place by ModifyXml before the asserts read
            // it.
            var elemento = WebServiceController.GetXMLELStamp(nomina);
            WebServiceController.ModifyXml(elemento);

            Assert.Equal(new[] { "001", "045", "123" }, elemento.GetElementsByTagName("nomina:Percepcion").Cast<XmlElement>().Select(p => p.GetAttribute("TipoPercepcion")));
            Assert.Equal("002", ((XmlElement)elemento.GetElementsByTagName("nomina:Deduccion")[0]).GetAttribute("TipoDeduccion"));
            // Bank 72 comes out padded as 072.
            Assert.Equal("072", elemento.GetAttribute("Banco"));
        }

        /// <summary>The workbook opened with three employees: Ana and Luis paid fortnightly, Eva weekly.</summary>
        private static Host Abrir()
        {
            var host = TestHost.Open();
            var hoja = host.Sheet("EMPLEADOS");
            hoja.Unprotect();
            // Each entry holds the key, name, RFC, periodicity, wage amount (BA) and two deduction
            // amounts (EP and EQ).
            var empleados = new[] {
                new object[] { 1, "Ana López", "LOPA800101AB1", "Quincenal", 7500, 300, 900 },
                new object[] { 2, "Luis Pérez", "PELU850202CD2", "Quincenal", 6000, 250, 700 },
                new object[] { 3, "Eva Ruiz", "RUEV900303EF3", "Semanal", 3000, 100, 200 } };
            // Employees fill rows 2 to 4, below the heading row 1.
            for (int r = 2; r <= 4; r++)
            {
                var e = empleados[r - 2];
                // E is the RFC with a fixed suffix, and AF gives every employee 15 days.
                foreach (var (columna, valor) in new[] { ("A", e[0]), ("B", e[1]), ("D", e[2]), ("E", e[2] + "HDF09"), ("G", "Administración"),
                    ("H", "Gerente"), ("I", new DateTime(2015, 3, 1)), ("J", 500), ("K", 522.5), ("L", e[3]), ("M", "Base"), ("N", "Diurna"),
                    ("U", "México"), ("AD", "SI"), ("AF", 15), ("AG", "Y5412345108"), ("AH", "Contado"), ("AI", "Pago en una sola exhibición"),
                    ("AJ", "Transferencia electrónica"), ("BA", e[4]), ("EP", e[5]), ("EQ", e[6]) })
                    Poner(hoja, columna + r, valor);
                // Catalog columns get their display text in the cell and their code as a cell
                // comment.
                Poner(hoja, "F" + r, "Sueldos y salarios", "2");
                Poner(hoja, "O" + r, "Clase I", "1");
                Poner(hoja, "Q" + r, "BANORTE", "072");
            }
            hoja.Protect();
            return host;
        }

        /// <summary>
        /// CONFIGURACION as a user completes it, and the download folder set as on opening (TestHost
        /// already gives each workbook fresh statics, as VSTO's per-document AppDomain does).
        /// </summary>
        private void Configurar(Host host, string password, object folioActual)
        {
            var hoja = host.Sheet("CONFIGURACION");
            hoja.Unprotect();
            // Fills B2 to B14 in order, with B6 and B7 left empty.
            var valores = new[] { "EDE010101AB1", "Empresa Demo SA de CV", "Régimen General de Ley Personas Morales", "Ciudad de México",
                null, null, "06000", "México", "Ciudad de México", "Cuauhtémoc", "Centro", "Madero", "10" };
            for (int i = 0; i < valores.Length; i++)
                Poner(hoja, "B" + (i + 2), valores[i]);
            // The password is stored through Helper.EncodeTo64; E17 is the series, E18 the first
            // folio and E20 the current one, which null leaves empty.
            foreach (var (celda, valor) in new[] { ("E2", url), ("E3", "usuario"), ("E4", Helper.EncodeTo64(password)), ("E6", carpeta),
                ("E14", "88.36"), ("E15", "88.36"), ("E17", "A"), ("E18", "100"), ("E20", folioActual) })
                Poner(hoja, celda, valor);
            hoja.Protect();
            WebServiceController.default_rootDirectory = carpeta;
        }

        private static void Regenerar(Host host)
        {
            // Capturar answers the payroll dialog that the button opens.
            Ui.Then(Capturar);
            host.Press("NOMINA", "Regenerar Nómina");
            Ui.Done();
        }

        /// <summary>In the payroll dialog: fortnightly, first payroll type, Capturar, tick all, Visualizar Totales.</summary>
        private static void Capturar(Form form)
        {
            var periodicidad = Ui.Find<ComboBox>(form, "combo_Periodicidad");
            // Finds the item by its full text, so its place in the list does not matter.
            periodicidad.SelectedIndex = periodicidad.FindStringExact("Quincenal");
            Ui.Find<ComboBox>(form, "combo_TipoNomina").SelectedIndex = 0;
            Ui.Find<Button>(form, "btn_CapturarNomina").PerformClick();
            // Ticking the grid's only CheckBox control selects every row.
            Ui.Find<DataGridView>(form, "grid_Nomina").Controls.OfType<CheckBox>().Single().Checked = true;
            Ui.Find<Button>(form, "btn_VisualizarTotales").PerformClick();
        }

        private void Escuchar(string password)
        {
            // The server accepts only this user and password, which Configurar wrote to E3 and E4.
            servidor.Start(url, "usuario", password);
            escuchando = true;
        }

        private static void Poner(Worksheet hoja, string celda, object valor, string comentario = null)
        {
            hoja.Range[celda].Value2 = valor;
            if (comentario != null) hoja.Range[celda].AddComment(comentario);
        }

        /// <summary>The text in that row under the HISTORICO heading (row 2).</summary>
        private static string Bajo(Worksheet hoja, string encabezado, int fila)
        {
            // Scans columns 1 to 80 of heading row 2; First throws when no heading matches, which
            // fails the test.
            int columna = Enumerable.Range(1, 80).First(c => hoja.Cells[2, c].Text == encabezado);
            return hoja.Cells[fila, columna].Text;
        }

        private static int PuertoLibre()
        {
            // Port 0 lets the OS choose a free loopback port, and the port is released at once so
            // the server can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int puerto = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return puerto;
        }
    }
}

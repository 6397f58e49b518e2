/*
 * Drives the Configuración form through TestHost and the Ui helper, then reads the CONFIGURACION,
 * CATALOGOS and EMPLEADOS sheets to see what each action wrote. Each UI test queues its form
 * handler with Ui.Then and its message-box answers with Ui.Answer, all ahead of the host.Press
 * that opens the form. It then checks the recorded Ui.Messages and ends with Ui.Done. The last
 * tests call the controllers and Helper directly to pin the row-placement and key-uniqueness
 * rules. Pestaña, Boton, Clic and Editar reproduce tab, button, mouse and cell-edit input for
 * every test here.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExcelHost;
using ExcelWorkbook1.Controllers;
using ExcelWorkbook1.General.Forms;
using ExcelWorkbook1.Models;
using ExcelWorkbook1.Utils;
using Xunit;
using Button = System.Windows.Forms.Button;
using TextBox = System.Windows.Forms.TextBox;

namespace ExcelWorkbook1.Tests
{
    /// <summary>
    /// The MENU button "Configuración": employer data, stamping account, folios and download folder;
    /// departments, positions, employer registrations and payment forms; earnings and deductions. Then
    /// the rules they rest on.
    /// </summary>
    public class ConfiguracionTests
    {
        /// <summary>
        /// These are the address field suffixes. Each fiscal-address box is "tb" plus a suffix, and
        /// each issuing-address box adds "Expedicion", so the list has to match the control names
        /// exactly.
        /// </summary>
        private static readonly string[] Domicilio = { "CP", "Pais", "Estado", "Municipio", "Colonia", "Calle", "NoExterior", "NoInterior" };

        [Fact]
        public void GuardaLaConfiguracionYLaMuestraAlReabrir()
        {
            var host = TestHost.Open();
            var hoja = host.Sheet("CONFIGURACION");
            hoja.Unprotect();
            // E18 seeds the starting folio, which the form must show as 100. E20 holds 120, which
            // the incomplete save keeps and the full save later clears.
            hoja.Range["E18"].Value2 = "100";
            hoja.Range["E20"].Value2 = "120";
            hoja.Protect();
            // These are all the text boxes the full save writes and the reopened form must show
            // again. Dato gives each one a distinct value, so a swapped field fails the final
            // comparison.
            var datos = new[] { "tbRFC", "tbNombreEmpresa", "tbRegimenFiscal", "tbLugarExpedicion", "tbSmgdf", "tbSalarioActual",
                "tbUrl", "tbUsuario", "tbPassword", "tbSerie" }.Concat(Domicilio.Select(c => "tb" + c)).ToArray();
            Ui.Then(form =>
            {
                Assert.Equal(100m, Ui.Find<NumericUpDown>(form, "nudFolioInicio").Value);
                // The first Guardar runs with the boxes still empty. It raises two message boxes,
                // the second being "Faltan campos por llenar", and it must leave E20 untouched.
                Ui.Answer();
                Ui.Answer();
                Ui.Click(form, "Guardar");
                Assert.Equal("120", hoja.Range["E20"].Text);
                Pestaña(form, "tabPage2");
                // tbUrl starts locked. Cambiar URL first shows a warning (Messages[2]), answered
                // just above, and only then unlocks the box.
                Assert.False(Ui.Find<TextBox>(form, "tbUrl").Enabled);
                Ui.Answer();
                Ui.Click(form, "Cambiar URL");
                Assert.True(Ui.Find<TextBox>(form, "tbUrl").Enabled);
                foreach (var caja in datos) Ui.Find<TextBox>(form, caja).Text = Dato(caja);
                // The new folio start and a full save raise one more message, bringing the total
                // to the four counted after the press.
                Ui.Find<NumericUpDown>(form, "nudFolioInicio").Value = 500;
                Ui.Answer();
                Ui.Click(form, "Guardar");
            });
            host.Press("MENU", "Configuración");
            Assert.Equal(4, Ui.Messages.Count);
            Assert.StartsWith("Faltan campos por llenar", Ui.Messages[1]);
            Assert.StartsWith("La modificación de este campo", Ui.Messages[2]);
            Ui.Done();

            // The password is stored as the Base64 of its ASCII bytes, not as typed, so
            // "tbPassword1" must appear in its encoded form.
            Assert.Equal(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("tbPassword1")), hoja.Range["E4"].Value2);
            // The complete save clears E20, unlike the refused save above, which left 120 in it.
            Assert.Null(hoja.Range["E20"].Value2);
            // The RFC goes to B2 and the postal code to B8. Both are read through host.Saved
            // instead of the live sheet.
            Assert.Equal(new[] { "tbRFC1", "06600" }, new[] { "B2", "B8" }.Select(c => host.Saved("CONFIGURACION").Range[c].Value2));
            // vistos is filled inside the handler and compared only after Ui.Done. Every reopened
            // box must show the saved value, and the folio start must be 500.
            string[] vistos = null;
            Ui.Then(form =>
            {
                vistos = datos.Select(caja => Ui.Find<TextBox>(form, caja).Text).ToArray();
                Assert.Equal(500m, Ui.Find<NumericUpDown>(form, "nudFolioInicio").Value);
                form.Close();
            });
            host.Press("MENU", "Configuración");
            Ui.Done();
            Assert.Equal(datos.Select(Dato), vistos);
        }

        /// <summary>
        /// tbCP gets the fixed "06600", which is then expected in B8. Every other box gets its own
        /// name plus "1", so tbRFC becomes "tbRFC1".
        /// </summary>
        private static string Dato(string caja) => caja == "tbCP" ? "06600" : caja + "1";

        [Fact]
        public void CopiaElDomicilioFiscalAlDeExpedicionSinGuardarlo()
        {
            var host = TestHost.Open();
            Ui.Then(form =>
            {
                // Each address box gets its own suffix as its text, so a field copied into the
                // wrong issuing box fails the comparison.
                foreach (var c in Domicilio) Ui.Find<TextBox>(form, "tb" + c).Text = c;
                Ui.Click(form, "Copiar domicilio fiscal");
                Assert.Equal(Domicilio, Domicilio.Select(c => Ui.Find<TextBox>(form, "tb" + c + "Expedicion").Text));
                // Cancelar follows the copy, and B17 must still be empty after Ui.Done, so the
                // copy only filled the form and saved nothing.
                Ui.Click(form, "Cancelar");
            });
            host.Press("MENU", "Configuración");
            Ui.Done();
            Assert.Null(host.Sheet("CONFIGURACION").Range["B17"].Value2);
        }

        [Fact]
        public void CambiaLaCarpetaDeDescargasEnLaHojaYEnElTimbrado()
        {
            var host = TestHost.Open();
            // An empty default_rootDirectory makes Ver Carpeta de Archivos report that no folder
            // is set. That report is the single message answered just below.
            WebServiceController.default_rootDirectory = "";
            // GetTempPath ends in a separator, which is trimmed here. The form must show the bare
            // path, and the stored values must have exactly one backslash appended.
            string carpeta = System.IO.Path.GetTempPath().TrimEnd('/');
            Ui.Answer();
            host.Press("NOMINA", "Ver Carpeta de Archivos");
            Assert.Equal("No se ha configurado la carpeta de archivos.", Ui.Messages.Single());
            Ui.Then(form =>
            {
                Pestaña(form, "tabPage2");
                // The first Cambiar carpeta is cancelled in its dialog, so the folder box must
                // stay empty.
                Ui.Then(dialogo => Ui.Click(dialogo, "Cancel"));
                Ui.Click(form, "Cambiar carpeta");
                Assert.Equal("", Ui.Find<TextBox>(form, "txtDirectorioDescargas").Text);
                // The dialog's FolderBrowserDialog is reached through its private "owner" field by
                // reflection. Its SelectedPath is set before OK, so Cambiar carpeta reads the
                // chosen folder.
                Ui.Then(dialogo =>
                {
                    ((FolderBrowserDialog)dialogo.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo)).SelectedPath = carpeta;
                    Ui.Click(dialogo, "OK");
                });
                Ui.Click(form, "Cambiar carpeta");
                Assert.Equal(carpeta, Ui.Find<TextBox>(form, "txtDirectorioDescargas").Text);
                form.Close();
            });
            host.Press("MENU", "Configuración");
            Ui.Done();
            // The folder is saved with a trailing backslash, both in E6 and in the static
            // default_rootDirectory that stamping uses, so a folder P is stored as P followed by
            // "\".
            Assert.Equal(carpeta + @"\", host.Sheet("CONFIGURACION").Range["E6"].Value2);
            Assert.Equal(carpeta + @"\", WebServiceController.default_rootDirectory);
        }

        /// <summary>A repeated key is refused (a position first needs its department); the new row lands
        /// below the others; an empty cell makes Actualizar write nothing, not even the good rows; a
        /// deleted row leaves the sheet as the grid.</summary>
        [Theory]
        [InlineData("tabPage3", "dgvDepartamentos", "tbClaveDepartamentos", "tbNombreDepartamento", "btnGuardarDptoNuevo", "btnActualizarDptos", "btnBorrarDepartamento", "A", "B")]
        [InlineData("tabPage4", "dgvPuestos", "tbClavePuesto", "tbDescripcionPuesto", "btnGuardarPuesto", "btnActualizarPuesto", "btnBorrarPuesto", "F", "G")]
        [InlineData("tabPage6", "dgvRegistroPatronal", "txtRegistroPatronal", "txtRegistroPatronalAlias", "btnGuardarRegistroPatronal", "btnActualizarRegistroPatronal", "btn_BorrarRegistro", "AM", "AN")]
        public void CatalogoAgregaEditaYBorra(string pestaña, string rejilla, string clave, string nombre, string agregar, string actualizar, string borrar, string columna, string columnaNombre)
        {
            var host = TestHost.Open();
            var hoja = host.Sheet("CATALOGOS");
            // Row 3 is the first catalogue row. Its key is reused to provoke the duplicate, and
            // its name is compared after the refused and the accepted updates.
            string primera = hoja.Range[columna + "3"].Text, nombrePrimera = hoja.Range[columnaNombre + "3"].Text;
            Ui.Then(form =>
            {
                Pestaña(form, pestaña);
                var grid = Ui.Find<DataGridView>(form, rejilla);
                // n is the row count before adding. The new row must land on sheet row 3 + n, so
                // with 2 rows it goes to row 5.
                int n = grid.Rows.Count;
                Ui.Find<TextBox>(form, clave).Text = primera;
                Ui.Find<TextBox>(form, nombre).Text = "Nuevo";
                // A position needs a department. The first Agregar asks for one, that question is
                // answered, and then the first department in the combo is chosen.
                if (rejilla == "dgvPuestos")
                {
                    Ui.Answer();
                    Boton(form, agregar);
                    Ui.Find<ComboBox>(form, "cmbDepartamento").SelectedIndex = 0;
                }
                // Agregar with the existing key is refused with "Ya existe". The fresh key "9"
                // then goes through without any message.
                Ui.Answer();
                Boton(form, agregar);
                Ui.Find<TextBox>(form, clave).Text = "9";
                Boton(form, agregar);
                Assert.Equal(n + 1, grid.Rows.Count);
                Assert.Equal("9", hoja.Range[columna + (3 + n)].Text);

                // Row 0 gets a new name while the added row's name is emptied. Actualizar refuses
                // with "No puede haber campos vacios" and writes neither row, so row 3 keeps its
                // old name.
                Editar(grid, 0, 1, "Editado");
                Editar(grid, n, 1, "");
                Ui.Answer();
                Boton(form, actualizar);
                Assert.Equal(nombrePrimera, hoja.Range[columnaNombre + "3"].Text);
                // Once the empty cell is filled, the same Actualizar also writes the earlier edit
                // of row 0, with no new message.
                Editar(grid, n, 1, "Otro");
                Boton(form, actualizar);
                Assert.Equal("Editado", hoja.Range[columnaNombre + "3"].Text);

                // Borrar acts on the clicked row. The click selects row 0, and the queued answer
                // confirms "Borrar <key> ?".
                Clic(grid, 0);
                Ui.Answer();
                Boton(form, borrar);
                Assert.DoesNotContain(primera, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // After the delete, the key column from row 3 down matches the grid's n rows,
                // followed by one empty cell where the last row moved up.
                Assert.Equal(grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).Concat(new[] { "" }),
                    Enumerable.Range(3, n + 1).Select(r => hoja.Range[columna + r].Text));
                // Pressed again without another click, it deletes nothing.
                Boton(form, borrar);
                Assert.Equal(n, grid.Rows.Count);
                form.Close();
            });
            host.Press("MENU", "Configuración");
            // The messages are expected in this order: for positions the department prompt comes
            // first, then the duplicate, the empty field and the delete confirmation. Each
            // recorded message only has to contain its text.
            var esperados = (rejilla == "dgvPuestos" ? new[] { "Selecciona un departamento" } : new string[0])
                .Concat(new[] { "Ya existe", "No puede haber campos vacios", "Borrar " + primera + " ?" }).ToList();
            Assert.Equal(esperados.Count, Ui.Messages.Count);
            Assert.All(esperados.Zip(Ui.Messages, (e, m) => m.Contains(e)), Assert.True);
            Ui.Done();
        }

        [Fact]
        public void FormaDePagoSeAgregaSeEditaYSeBorra()
        {
            var host = TestHost.Open();
            var hoja = host.Sheet("CATALOGOS");
            Ui.Then(form =>
            {
                Pestaña(form, "tabPage7");
                var grid = Ui.Find<DataGridView>(form, "dgvFormasDePago");
                var descripcion = Ui.Find<ComboBox>(form, "cmbDescripcionPago");
                // The description combo lists every DescripcionConcepto value in enum order, each
                // rendered by DescripcionParser.
                Assert.Equal(Enum.GetValues(typeof(DescripcionConcepto)).Cast<DescripcionConcepto>().Select(WebServiceController.DescripcionParser),
                    descripcion.Items.Cast<string>());
                // The account number is left empty. The first Guardar, with no description chosen
                // yet, is refused. After index 1 is chosen ("Aguinaldo", later found in AZ4), the
                // same empty account is accepted.
                foreach (var (caja, texto) in new[] { ("txtAliasFormaPago", "Cheque"), ("txtFormaPago", "Pago en una sola exhibición"),
                    ("txtMetodoPago", "Cheque nominativo"), ("txtNoCuentaPago", "") })
                    Ui.Find<TextBox>(form, caja).Text = texto;
                Ui.Answer();
                Boton(form, "btnGuardarFormaPago");
                descripcion.SelectedIndex = 1;
                Boton(form, "btnGuardarFormaPago");
                // The new payment form lands on row 4, below the existing row 3, in columns AV to
                // AZ: alias, form, method, account and description.
                Assert.Equal(new[] { "Cheque", "Pago en una sola exhibición", "Cheque nominativo", "", "Aguinaldo" },
                    new[] { "AV4", "AW4", "AX4", "AY4", "AZ4" }.Select(c => hoja.Range[c].Text));

                // Emptying grid row 1's method makes the save refuse with "Información faltante".
                // Once refilled, the save writes both edits: grid row 1 goes to AX4 and grid row
                // 0's account to AY3.
                Editar(grid, 1, 2, "");
                Ui.Answer();
                Boton(form, "btnGuardarCambiosFormaPago");
                Editar(grid, 1, 2, "Cheque certificado");
                Editar(grid, 0, 3, "0123456789");
                Boton(form, "btnGuardarCambiosFormaPago");
                Assert.Equal(new[] { "Cheque certificado", "0123456789" }, new[] { "AX4", "AY3" }.Select(c => hoja.Range[c].Text));

                // Deleting grid row 1 clears sheet row 4. Row 3 stays in place with its edited
                // account.
                Clic(grid, 1);
                Ui.Answer();
                Boton(form, "btnBorrarFormaPago");
                Assert.Equal(new[] { "Transferencia", "0123456789", "", "" }, new[] { "AV3", "AY3", "AV4", "AX4" }.Select(c => hoja.Range[c].Text));
                form.Close();
            });
            host.Press("MENU", "Configuración");
            // These three messages come from the refused add, the refused edit and the delete
            // confirmation, in that order.
            Assert.Equal(new[] { "No debes dejar campos vacíos", "Información faltante", "Borrar Cheque ?" }, Ui.Messages);
            Ui.Done();
        }

        /// <summary>Activating from the catalogue marks the concept ACTIVO and gives it a column on
        /// EMPLEADOS with its code as comment; deactivating takes the column away again, keeping the block
        /// width; an "other" needs a description and gets the fixed code.</summary>
        [Theory]
        [InlineData("dgvPercepciones", "btnActivarPercepcion", "btDesactivarPercepcion", "btAgregarOtroPercepcion", "dgvCatalogoPercepciones", "BB", "016")]
        [InlineData("dgvDeducciones", "btnActivarDeduccion", "btnDesactivarDeduccion", "btnAgregarOtroDeduccion", "dgvCatalogoDeducciones", "ER", "004")]
        public void ConceptoSeActivaSeDesactivaYSeAgregaOtro(string rejilla, string activar, string desactivar, string otro, string rejillaCatalogo, string columna, string claveOtro)
        {
            var host = TestHost.Open();
            var empleados = host.Sheet("EMPLEADOS");
            Ui.Then(form =>
            {
                Pestaña(form, "tabPage5");
                var grid = Ui.Find<DataGridView>(form, rejilla);
                // activos is the number of rows before activating. Both the activated concept and
                // the "other" one are expected at grid index activos.
                int activos = grid.Rows.Count;
                string clave = null, concepto = null;
                // Activar opens the inactive-concept catalogue. The first row's key and name are
                // recorded before btActivar, so the new grid row and the EMPLEADOS heading can be
                // checked against them.
                Ui.Then(catalogo =>
                {
                    var inactivos = Ui.Find<DataGridView>(catalogo, rejillaCatalogo);
                    clave = (string)inactivos[0, 0].Value;
                    concepto = (string)inactivos[1, 0].Value;
                    Clic(inactivos, 0);
                    Ui.Find<Button>(catalogo, "btActivar").PerformClick();
                });
                Boton(form, activar);
                Assert.Equal(new[] { clave, concepto, "ACTIVO" }, grid.Rows[activos].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                // The concept gets the first column of its block (BB or ER) as its heading, and
                // its key goes in that cell's comment.
                Assert.Equal(concepto, empleados.Range[columna + "1"].Value2);
                Assert.Equal(clave, empleados.Range[columna + "1"].Comment.Text());

                // The newly added row is clicked and the deactivation answered. That gives
                // "Desactivado correctamente", the grid drops back to activos rows and the heading
                // is cleared.
                Clic(grid, activos);
                Ui.Answer();
                Boton(form, desactivar);
                Assert.Equal(activos, grid.Rows.Count);
                Assert.Null(empleados.Range[columna + "1"].Value2);
                // HG1 stays "HORAS EXTRA" because removing the column puts a blank one at the
                // block's end, so the columns after the blocks keep their place.
                Assert.Equal("HORAS EXTRA", empleados.Range["HG1"].Value2);

                // The first btAceptar has no description and the dialog stays visible. With a
                // description it saves and reports "Guardado exitosamente".
                Ui.Then(dialogo =>
                {
                    Ui.Find<Button>(dialogo, "btAceptar").PerformClick();
                    Assert.True(dialogo.Visible);
                    Ui.Find<TextBox>(dialogo, "txtDescripcion").Text = "Otro concepto";
                    Ui.Answer();
                    Ui.Find<Button>(dialogo, "btAceptar").PerformClick();
                });
                Boton(form, otro);
                // The "other" concept always takes the fixed code (016 for earnings, 004 for
                // deductions) instead of one from the catalogue.
                Assert.Equal(new[] { claveOtro, "Otro concepto", "ACTIVO" }, grid.Rows[activos].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.Equal("Otro concepto", empleados.Range[columna + "1"].Value2);
                Assert.Equal(claveOtro, empleados.Range[columna + "1"].Comment.Text());
                form.Close();
            });
            host.Press("MENU", "Configuración");
            Assert.Equal(new[] { "Desactivado correctamente", "Guardado exitosamente" }, Ui.Messages);
            Ui.Done();
        }

        /// <summary>Deactivating takes away every EMPLEADOS column that names the concept, side by side
        /// too, and puts as many blank columns at the block's end; one with no column changes nothing.</summary>
        [Theory]
        [InlineData("BB", "BC", true)]
        [InlineData("ER", "ES", false)]
        public void DesactivarQuitaCadaColumnaDelConceptoYConservaElBloque(string columna, string siguiente, bool percepcion)
        {
            var host = TestHost.Open();
            var empleados = host.Sheet("EMPLEADOS");
            empleados.Unprotect();
            // Two side-by-side headings both named "Bono" are written, in columna and siguiente.
            empleados.Range[columna + "1"].Value2 = "Bono";
            empleados.Range[siguiente + "1"].Value2 = "Bono";
            empleados.Protect();
            // Deleting with an empty first argument still finds the columns by description. Each
            // deletion, including "Vales", must keep HG1 in place, and after "Bono" both columns
            // must be empty.
            foreach (var descripcion in new[] { "Vales", "Bono" })
            {
                if (percepcion) NominaController.DeletePercepcionToEmpleado("", descripcion);
                else NominaController.DeleteDeduccionToEmpleado("", descripcion);
                Assert.Equal("HORAS EXTRA", empleados.Range["HG1"].Value2);
            }
            Assert.Null(empleados.Range[columna + "1"].Value2);
            Assert.Null(empleados.Range[siguiente + "1"].Value2);
        }

        [Fact]
        public void LaClaveUnicaSeBuscaDesdeLaFila1HastaLaPrimeraCeldaVacia()
        {
            var host = TestHost.Open();
            var hoja = host.Sheet("CATALOGOS");
            // The scan starts at row 1, so both a data key ("2") and the heading text ("CLAVE")
            // count as taken.
            Assert.False(Helper.ValidarClaveUnica(hoja.UsedRange, "A", "2"));
            Assert.False(Helper.ValidarClaveUnica(hoja.UsedRange, "A", "CLAVE"));
            Assert.True(Helper.ValidarClaveUnica(hoja.UsedRange, "AM", "y5412345108"));
            hoja.Unprotect();
            // A5 holds "3", as the next test checks. Emptying A4 stops the scan before A5, so "3"
            // then counts as unique.
            hoja.Range["A4"].Value2 = null;
            Assert.True(Helper.ValidarClaveUnica(hoja.UsedRange, "A", "3"));
        }

        /// <summary>A new department fills the first empty key below the headings; an "other" earning
        /// goes right below the first run of filled rows. With every key filled down to the last used row,
        /// a new department, position, registration or payment form goes on the row below it; with no
        /// concepts, an "other" one goes right below the headings.</summary>
        [Fact]
        public void UnaFilaNuevaOcupaElPrimerHuecoDelCatalogo()
        {
            var host = TestHost.Open();
            var hoja = host.Sheet("CATALOGOS");
            hoja.Unprotect();
            // Clearing A4:B4 and Y4:Z4 opens a gap in the departments and in the earnings.
            foreach (var celda in new[] { "A4", "B4", "Y4", "Z4" }) hoja.Range[celda].Value2 = null;
            hoja.Protect();
            // The department fills the gap on row 4 while A5 keeps "3". The "other" earning also
            // takes row 4, with code 016, while Y5 keeps "003".
            DepartamentoController.AddDepartamento(new DepartamentoModel { Clave = "9", Nombre = "Calidad" });
            Ui.Answer();
            PercepcionController.AddOtraPercepcion("Bono");
            Ui.Done();
            Assert.Equal(new[] { "9", "Calidad", "3", "016", "Bono", "003" }, new[] { "A4", "B4", "A5", "Y4", "Z4", "Y5" }.Select(c => hoja.Range[c].Text));

            // ultima is the last used row. Columns A, F, AM and AV are then filled down to it,
            // each cell with its own name (for example "A7"), and Y3:AD is cleared so the concept
            // blocks are empty.
            int ultima = hoja.UsedRange.Rows.Count;
            string[] encabezados = { hoja.Range["Y2"].Text, hoja.Range["AB2"].Text };
            hoja.Unprotect();
            foreach (var columna in new[] { "A", "F", "AM", "AV" })
                for (int r = 3; r <= ultima; r++)
                    if (hoja.Range[columna + r].Value2 == null) hoja.Range[columna + r].Value2 = columna + r;
            hoja.Range["Y3", "AD" + ultima].Value2 = null;
            hoja.Protect();
            DepartamentoController.AddDepartamento(new DepartamentoModel { Clave = "D", Nombre = "Ventas" });
            PuestoController.AddPuesto(new PuestoModel { Clave = "P", Descripcion = "Vendedor", Departamento = "Ventas" });
            RegistroPatronalController.AddRegistroPatronal(new DepartamentoModel { Clave = "R", Nombre = "Sucursal" });
            Assert.True(FormaPagoController.AddFormaPago(new FormaPagoModel { Alias = "F", FormaPago = "01", MetodoPago = "PUE", DescripcionPago = "Efectivo" }));
            // With no gaps left, each new row goes to ultima + 1, so if UsedRange has 10 rows the
            // new keys land on row 11.
            Assert.Equal(new[] { "D", "P", "R", "F" }, new[] { "A", "F", "AM", "AV" }.Select(c => hoja.Range[c + (ultima + 1)].Text));
            // With the blocks empty, the other earning (Y3:Z3) and deduction (AB3:AC3) go on row
            // 3, right below the row-2 headings, which must stay as read before.
            Ui.Answer();
            PercepcionController.AddOtraPercepcion("Vales");
            Ui.Answer();
            DeduccionController.AddOtraDeduccion("Fonacot");
            Ui.Done();
            Assert.Equal(encabezados.Concat(new[] { "016", "Vales", "004", "Fonacot" }), new[] { "Y2", "AB2", "Y3", "Z3", "AB3", "AC3" }.Select(c => hoja.Range[c].Text));
        }

        /// <summary>
        /// Selecting the page through tabControl1 shows it before its controls are used.
        /// </summary>
        private static void Pestaña(Form form, string pestaña) => Ui.Find<TabControl>(form, "tabControl1").SelectedTab = Ui.Find<TabPage>(form, pestaña);

        private static void Boton(Form form, string nombre) => Ui.Find<Button>(form, nombre).PerformClick();

        /// <summary>A click on the row's first cell, as the mouse gives it.</summary>
        private static void Clic(DataGridView grid, int fila)
        {
            grid.CurrentCell = grid[0, fila];
            // OnCellClick is protected, so it is invoked by reflection. Setting CurrentCell alone
            // does not raise CellClick, which the forms handle.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, fila) });
        }

        /// <summary>Types the text into the cell and leaves it.</summary>
        private static void Editar(DataGridView grid, int fila, int columna, string texto)
        {
            grid.CurrentCell = grid[columna, fila];
            // BeginEdit(true) creates the editing control. EndEdit commits its text to the cell
            // value, as leaving the cell would.
            grid.BeginEdit(true);
            grid.EditingControl.Text = texto;
            grid.EndEdit();
        }
    }
}

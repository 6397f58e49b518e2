/*
 * Drives the Empleados form and its dialogs (employee data, fixed concepts, overtime, sick leave)
 * and the Regenerar Nómina payroll dialog. It then checks the EMPLEADOS and CATALOGOS sheets and
 * NominaController.GetEmpleado. Abrir seeds two employees on rows 2 and 3, with catalogue keys
 * held in cell comments. Detalle chains the list, the detail dialog and the dialogs it opens.
 * Handlers are queued with Ui.Then in the order their forms appear, answers with Ui.Answer, all
 * before host.Press. The last test builds NuevoEmpleado directly to check the live validity
 * markers.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ExcelHost;
using ExcelWorkbook1.Controllers;
using ExcelWorkbook1.Forms;
using Microsoft.Office.Interop.Excel;
using Xunit;
using Button = System.Windows.Forms.Button;
using TextBox = System.Windows.Forms.TextBox;

namespace ExcelWorkbook1.Tests
{
    /// <summary>
    /// The MENU button "Empleados": list, search, new, edit, delete, fixed earnings and deductions,
    /// overtime and sick leave, and the temporary concepts of Regenerar Nómina; then the rules they
    /// rest on.
    /// </summary>
    public class EmpleadosTests
    {
        [Fact]
        public void ListaYBuscaPorNombre()
        {
            var host = Abrir();
            Ui.Then(form =>
            {
                var grid = Ui.Find<DataGridView>(form, "dgvEmpleados");
                // Rows come in sheet order, Ana (row 2) before Luis (row 3), and only the listed
                // columns are visible.
                Assert.Equal(new[] { "Ana López", "Luis Pérez" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NOMBRE"].Value));
                Assert.Equal(new[] { "NOMBRE", "NSS", "RFC", "CURP", "DEPARTAMENTO", "PUESTO", "FECHA_INGRESO", "PERIODICIDAD PAGO" },
                    grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                // The search matches part of the name regardless of case, so "lu" finds only "Luis
                // Pérez". An empty search shows both rows again.
                foreach (var (busqueda, vistos) in new[] { ("lu", new[] { "Luis Pérez" }), ("zz", new string[0]), ("", new[] { "Ana López", "Luis Pérez" }) })
                {
                    Ui.Find<TextBox>(form, "tbBuscarEmpleado").Text = busqueda;
                    Assert.Equal(vistos, grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Cells["NOMBRE"].Value));
                }
                // Editar with no row clicked only shows "Selecciona un registro", which the
                // Ui.Answer queued before the press answers.
                Ui.Find<Button>(form, "btn_EditarExistente").PerformClick();
                Assert.Equal("Selecciona un registro", Ui.Messages.Single());
                form.Close();
            });
            Ui.Answer();
            host.Press("MENU", "Empleados");
            Ui.Done();
        }

        [Fact]
        public void NuevoEmpleadoRechazaRfcYCurpInvalidosYSeGuardaEnLaPrimeraFilaLibre()
        {
            var host = Abrir();
            Ui.Then(form =>
            {
                // The new-employee dialog opens inside this click and is handled by the next
                // Ui.Then. After it saves, the list holds 3 rows.
                Ui.Find<Button>(form, "btnNuevoEmpleado").PerformClick();
                Assert.Equal(3, Ui.Find<DataGridView>(form, "dgvEmpleados").Rows.Count);
                form.Close();
            });
            Ui.Then(form =>
            {
                // The RFC "RUEV9003AB3" lacks digits, so the first Guardar is refused. The
                // corrected RFC with an X CURP is refused next, and only the third save, with an
                // M, goes through.
                foreach (var (caja, texto) in new[] { ("txt_NoEmpleado", "7"), ("txt_Nombre", "Eva Ruiz"), ("txt_RFC", "RUEV9003AB3"),
                    ("txt_CURP", "RUEV900303MDFZVV01"), ("txt_NSS", "12345678901"), ("txt_SD", "300"), ("txt_Clabe", "002180701234567891") })
                    Ui.Find<TextBox>(form, caja).Text = texto;
                foreach (var (combo, texto) in new[] { ("combo_TipoRegimen", "Sueldos y Salarios"), ("combo_Periodicidad", "Quincenal"),
                    ("comboCondicionPago", "Contado"), ("comboFormaPago", "Transferencia"), ("combo_BancoDePago", "BANAMEX"), ("combo_Puesto", "Gerente") })
                    Elegir(form, combo, texto);
                Ui.Find<DateTimePicker>(form, "date_FechaIngreso").Value = new DateTime(2016, 5, 2);
                Ui.Click(form, "   Guardar");
                Ui.Find<TextBox>(form, "txt_RFC").Text = "RUEV900303AB3";
                Ui.Find<TextBox>(form, "txt_CURP").Text = "RUEV900303XDFZVV01";
                Ui.Click(form, "   Guardar");
                Ui.Find<TextBox>(form, "txt_CURP").Text = "RUEV900303MDFZVV01";
                Ui.Click(form, "   Guardar");
                // There are two message boxes, one per refused save, answered by the two queued
                // answers. The accepted save adds none before this point.
                Assert.Equal(2, Ui.Messages.Count);
            });
            Ui.Answer();
            Ui.Answer();
            host.Press("MENU", "Empleados");
            Ui.Done();

            var hoja = host.Sheet("EMPLEADOS");
            // Row 4 is the first free row after the two seeded ones. The employee number is read
            // back as a double, and the hire date is read through Value in I4.
            Assert.Equal(new object[] { 7d, "Eva Ruiz", "12345678901", "RUEV900303AB3", "Quincenal", "Contado", "002180701234567891" },
                new[] { "A4", "B4", "C4", "D4", "L4", "AH4", "R4" }.Select(c => hoja.Range[c].Value2));
            Assert.Equal(new DateTime(2016, 5, 2), hoja.Range["I4"].Value);
            // The sheet is left protected, and the saved copy already holds the new name.
            Assert.True(hoja.ProtectContents);
            Assert.Equal("Eva Ruiz", host.Saved("EMPLEADOS").Range["B4"].Value2);

            // What the payroll and the receipt read from the new row.
            var eva = NominaController.GetEmpleado("7", "Eva Ruiz");
            // The regime name "Sueldos y Salarios" yields key "2", and bank BANAMEX yields "002".
            Assert.Equal(new[] { "2", "Sueldos y Salarios", "002", "BANAMEX" }, new[] { eva.Regimen.Clave, eva.Regimen.Descripcion, eva.Banco.Clave, eva.Banco.Descripcion });
            // No position risk was chosen, so RiesgoPuesto stays null.
            Assert.Null(eva.RiesgoPuesto);
            Assert.Equal(new DateTime(2016, 5, 2), eva.FechaIngreso);
            Assert.Equal(300m, eva.SalarioDiario);
            Assert.Equal(new[] { "Pago en una sola exhibición", "Transferencia electrónica", "1234", "Pago de nómina" },
                new[] { eva.FormaPago, eva.MetodoPago, eva.NoCuentaPago, eva.DescripcionPago });
        }

        [Fact]
        public void EditarReescribeLaFilaDelEmpleadoConSusClaves()
        {
            var host = Abrir();
            Ui.Then(form =>
            {
                var grid = Ui.Find<DataGridView>(form, "dgvEmpleados");
                // Luis (grid row 1) is clicked before Editar. The edit dialog handled next shows
                // his data, and afterwards the list row shows the new name.
                Clic(grid, 1);
                Ui.Find<Button>(form, "btn_EditarExistente").PerformClick();
                Assert.Equal("Luis Ramírez", grid.Rows[1].Cells["NOMBRE"].Value);
                form.Close();
            });
            Ui.Then(form =>
            {
                // The employee number is locked while editing, so the row is found by its number.
                Assert.False(Ui.Find<TextBox>(form, "txt_NoEmpleado").Enabled);
                Assert.Equal(new[] { "2", "Luis Pérez", "PELU850202HDFRRS02" }, new[] { "txt_NoEmpleado", "txt_Nombre", "txt_CURP" }.Select(c => Ui.Find<TextBox>(form, c).Text));
                // The combos are filled from the row, for example "Jubilados" from F3 and "Clase
                // II" from O3, and the date from I3.
                Assert.Equal(new[] { "Jubilados", "Quincenal", "Transferencia", "Matriz", "Clase II" },
                    new[] { "combo_TipoRegimen", "combo_Periodicidad", "comboFormaPago", "comboRegistroPatronal", "combo_RiesgoTrabajo" }.Select(c => Ui.Find<ComboBox>(form, c).Text));
                Assert.Equal(new DateTime(2015, 3, 1), Ui.Find<DateTimePicker>(form, "date_FechaIngreso").Value);
                Ui.Find<TextBox>(form, "txt_Nombre").Text = "Luis Ramírez";
                Elegir(form, "combo_TipoRegimen", "Pensionados");
                Ui.Click(form, "   Guardar");
            });
            host.Press("MENU", "Empleados");
            Ui.Done();

            var hoja = host.Sheet("EMPLEADOS");
            // The edit rewrites row 3 in place: Ana's row is untouched and row 4 stays empty.
            Assert.Equal(new object[] { "Ana López", "Luis Ramírez", null }, new[] { "B2", "B3", "B4" }.Select(c => hoja.Range[c].Value2));
            // Choosing "Pensionados" writes its key "4" in F3's comment. The risk keeps "Clase II"
            // with key "2", and AG3 keeps the seeded registration.
            Assert.Equal(new[] { "Pensionados", "4", "Clase II", "2", "Y5412345108" },
                new[] { hoja.Range["F3"].Value2, hoja.Range["F3"].Comment.Text(), hoja.Range["O3"].Value2, hoja.Range["O3"].Comment.Text(), hoja.Range["AG3"].Value2 });
        }

        [Fact]
        public void BorrarPideConfirmacionYQuitaLaFila()
        {
            var host = Abrir();
            Ui.Then(form =>
            {
                // Borrar with no row selected shows "Ningun empleado está seleccionado" as
                // Messages[0].
                Ui.Find<Button>(form, "btn_Borrar").PerformClick();
                Assert.Equal("Ningun empleado está seleccionado", Ui.Messages[0]);
                var grid = Ui.Find<DataGridView>(form, "dgvEmpleados");
                // Sorted by name (Luis first), Luis clicked and the selection moved to Ana with the keyboard.
                grid.Sort(grid.Columns["NOMBRE"], ListSortDirection.Descending);
                Clic(grid, 0);
                grid.CurrentCell = grid[grid.CurrentCell.ColumnIndex, 1];
                // The deleted employee is the one under the current cell after the keyboard move,
                // Ana, not the clicked Luis. The confirmation names her and is answered "Yes".
                Ui.Find<Button>(form, "btn_Borrar").PerformClick();
                Assert.Equal(new[] { "Luis Pérez" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NOMBRE"].Value));
                // With the selection cleared, Borrar reports that no employee is selected again,
                // as Messages[2].
                grid.ClearSelection();
                Ui.Find<Button>(form, "btn_Borrar").PerformClick();
                form.Close();
            });
            // The answers go in message order: the first no-selection message, "Yes" to the
            // confirmation, then the last no-selection message.
            Ui.Answer();
            Ui.Answer("Yes");
            Ui.Answer();
            host.Press("MENU", "Empleados");
            Assert.Contains("Ana López", Ui.Messages[1]);
            Assert.Equal("Ningun empleado está seleccionado", Ui.Messages[2]);
            Ui.Done();

            var hoja = host.Sheet("EMPLEADOS");
            // Luis moves up to row 2 and row 3 is left empty.
            Assert.Equal(new[] { "2", "Luis Pérez", "" }, new[] { "A2", "B2", "A3" }.Select(c => (string)hoja.Range[c].Text));
        }

        [Fact]
        public void PercepcionesYDeduccionesFijasMuestranYGuardanLasCantidades()
        {
            var host = Abrir();
            Detalle(host, 0, form =>
            {
                var percepciones = Ui.Find<DataGridView>(form, "gridPercepciones");
                Assert.Equal("Sueldos, Salarios Rayas y Jornales", percepciones.Rows[0].Cells["DESCRIPCION"].Value);
                // The amount comes from BA2 as a double. The overtime group stays hidden while no
                // overtime concept is active.
                Assert.Equal(7500d, percepciones.Rows[0].Cells["PercepcionCantidad"].Value);
                Assert.False(Ui.Find<GroupBox>(form, "grpBoxHorasExtra").Visible);
                percepciones.Rows[0].Cells["PercepcionCantidad"].Value = "8000";
                var deducciones = Ui.Find<DataGridView>(form, "gridDeducciones");
                Assert.Equal(new[] { "Seguridad social", "ISR" }, deducciones.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["DESCRIPCION"].Value));
                // The deductions grid uses the same column name PercepcionCantidad. Its row 1
                // (ISR) maps to EQ2.
                deducciones.Rows[1].Cells["PercepcionCantidad"].Value = "950";
                Ui.Click(form, "   Guardar");
            });

            var hoja = host.Sheet("EMPLEADOS");
            // Only the edited cells change: BA2 holds 8000 and EQ2 holds 950. EP2 keeps 300 and
            // Luis's BA3 keeps 6000.
            Assert.Equal(new object[] { 8000d, 300d, 950d, 6000d }, new[] { "BA2", "EP2", "EQ2", "BA3" }.Select(c => hoja.Range[c].Value2));
        }

        [Fact]
        public void PercepcionesFijasSinEmpleadoSeleccionadoLoPide()
        {
            var host = Abrir();
            Ui.Then(form =>
            {
                Ui.Find<Button>(form, "btn_Incidencias").PerformClick();
                // Percepciones y Deducciones Fijas with no row clicked only asks for one, and no
                // detail dialog opens.
                Assert.Equal("Seleccione un registro", Ui.Messages.Single());
                form.Close();
            });
            Ui.Answer();
            host.Press("MENU", "Empleados");
            Ui.Done();
        }

        [Fact]
        public void AgregarPercepcionYDeduccionDelCatalogoLasActivaParaElEmpleado()
        {
            var host = Abrir();
            Detalle(host, 0, form =>
            {
                // Each button opens the concepts catalogue. The Activar actions passed after this
                // one answer them in click order, earnings first.
                Ui.Find<Button>(form, "btn_AgregarPercepcion").PerformClick();
                Ui.Find<Button>(form, "btn_AgregarDeduccion").PerformClick();
                Assert.Contains("Horas extra", Ui.Find<DataGridView>(form, "gridPercepciones").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["DESCRIPCION"].Value));
                // Activating "Horas extra" and "Descuento por incapacidad" shows the overtime and
                // sick-leave groups in the same open dialog.
                Assert.True(Ui.Find<GroupBox>(form, "grpBoxHorasExtra").Visible);
                Assert.True(Ui.Find<GroupBox>(form, "grpBoxIncapacidades").Visible);
                Ui.Click(form, "Cancelar");
            }, Activar("Horas extra"), Activar("Descuento por incapacidad"));

            var hoja = host.Sheet("EMPLEADOS");
            // Each concept gets the first heading of its block (BB, ER) with its code as the
            // comment.
            Assert.Equal(new[] { "Horas extra", "019", "Descuento por incapacidad", "006" },
                new[] { hoja.Range["BB1"].Value2, hoja.Range["BB1"].Comment.Text(), hoja.Range["ER1"].Value2, hoja.Range["ER1"].Comment.Text() });
            // AS2 stays empty because activating from the employee list is not recorded as
            // temporary, unlike from the payroll dialog.
            Assert.Null(host.Sheet("CATALOGOS").Range["AS2"].Value2);
        }

        [Fact]
        public void AgregarHorasExtraAnadeALaListaJsonDelEmpleado()
        {
            var host = Abrir();
            PercepcionController.ActivarPercepcion("019", "Horas extra");
            // Luis already has one overtime entry as JSON in HG3, and the new entry must be
            // appended to it.
            Poner(host.Sheet("EMPLEADOS"), "HG3", "[{\"Dias\":1,\"TipoHoras\":\"Dobles\",\"HorasExtra\":2,\"ImportePagado\":200.0}]");
            Detalle(host, 1, form =>
            {
                // The add button opens the entry dialog handled by the second action. After that
                // dialog, the grid lists both entries, "Horas triples" stored as "Triples".
                Ui.Find<Button>(form, "btnAgregarHorasExtra").PerformClick();
                var horas = Ui.Find<DataGridView>(form, "dgvHorasExtra");
                Assert.Equal(new[] { "Dobles", "Triples" }, horas.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["TIPO DE HORAS"].Value));
                Ui.Click(form, "Cancelar");
            }, form =>
            {
                Ui.Find<TextBox>(form, "txtDias").Text = "2";
                Ui.Find<TextBox>(form, "txtHorasExtra").Text = "3";
                Elegir(form, "comboTipoHoras", "Horas triples");
                // With no amount the dialog stays open, and "abc" is refused too. Only "450.50" is
                // accepted.
                Ui.Click(form, "    Agregar");
                Assert.True(form.Visible);
                Ui.Find<TextBox>(form, "txtImportePagado").Text = "abc";
                Ui.Click(form, "    Agregar");
                Assert.True(form.Visible);
                Ui.Find<TextBox>(form, "txtImportePagado").Text = "450.50";
                Ui.Click(form, "    Agregar");
            });

            // The new entry follows the old one, keeping the amount text as typed ("450.50").
            Assert.Equal("[{\"Dias\":1,\"TipoHoras\":\"Dobles\",\"HorasExtra\":2,\"ImportePagado\":200.0},{\"Dias\":2,\"TipoHoras\":\"Triples\",\"HorasExtra\":3,\"ImportePagado\":450.50}]",
                host.Sheet("EMPLEADOS").Range["HG3"].Value2);
            // TotalHorasExtra adds the hours of both entries, 2 + 3 = 5.
            Assert.Equal(5m, NominaController.GetEmpleado("2", "Luis Pérez").TotalHorasExtra);
        }

        [Fact]
        public void AgregarIncapacidadAnadeALaListaJsonDelEmpleado()
        {
            var host = Abrir();
            // The deduction is activated first so the sick-leave group is shown in the detail
            // dialog.
            DeduccionController.ActivarDeduccion("006", "Descuento por incapacidad");
            Detalle(host, 0, form =>
            {
                Ui.Find<Button>(form, "btnAgregarIncapacidad").PerformClick();
                // The sick-leave type is stored as its number, so "Enfermedad en general" appears
                // as "2".
                Assert.Equal("2", Ui.Find<DataGridView>(form, "dgvIncapacidades").Rows[0].Cells["TIPO INCAPACIDAD"].Value);
                Ui.Click(form, "Cancelar");
            }, form =>
            {
                Ui.Find<TextBox>(form, "txtDiasIncapacidad").Text = "3";
                Elegir(form, "comboTipoIncapacidad", "Enfermedad en general");
                // Agregar without a discount is refused and the dialog stays open.
                Ui.Click(form, "    Agregar");
                Assert.True(form.Visible);
                // "3" days with an "abc" discount, and "." days with 150, are both refused as
                // well.
                foreach (var (dias, descuento) in new[] { ("3", "abc"), (".", "150") })
                {
                    Ui.Find<TextBox>(form, "txtDiasIncapacidad").Text = dias;
                    Ui.Find<TextBox>(form, "txtDescuento").Text = descuento;
                    Ui.Click(form, "    Agregar");
                    Assert.True(form.Visible);
                }
                // The days box takes '.' as the decimal point whatever the culture.
                var cultura = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
                Ui.Find<TextBox>(form, "txtDiasIncapacidad").Text = "1.5";
                Ui.Click(form, "    Agregar");
                // The culture is put back so later code on this thread runs with the culture it
                // had before.
                Thread.CurrentThread.CurrentCulture = cultura;
            });

            // Only the accepted entry is stored, in Ana's HH2: 1.5 days, type 2, a discount of
            // 150.0.
            Assert.Equal("[{\"DiasIncapacidad\":1.5,\"TipoIncapacidad\":2,\"Descuento\":150.0}]", host.Sheet("EMPLEADOS").Range["HH2"].Value2);
        }

        [Fact]
        public void IncidenciasTemporalesSeListanEnCatalogosYSeDesactivanEnLaSiguienteCaptura()
        {
            var host = Abrir();
            Ui.Then(form =>
            {
                // After Capturar, the temporary-concepts button with no payroll row clicked asks
                // for one, which the Ui.Answer queued after this handler answers.
                Capturar(form);
                Ui.Find<Button>(form, "btn_IncidenciasTemporales").PerformClick();
                Assert.Equal("Seleccione un registro", Ui.Messages.Single());
                Clic(Ui.Find<DataGridView>(form, "grid_Nomina"), 0);
                // With a row clicked, the button opens the detail dialog of the second handler.
                // Its two catalogue activations record the new columns BB1 and ER1 in CATALOGOS
                // AS2 and AT2.
                Ui.Find<Button>(form, "btn_IncidenciasTemporales").PerformClick();
                Assert.Equal("BB1", host.Sheet("CATALOGOS").Range["AS2"].Value2);
                Assert.Equal("ER1", host.Sheet("CATALOGOS").Range["AT2"].Value2);
                // A second Capturar deactivates those temporary concepts: AS2 and AT2 end empty,
                // and "Prima dominical" is no longer listed.
                Capturar(form);
                form.Close();
            });
            Ui.Answer();
            Ui.Then(form =>
            {
                Ui.Find<Button>(form, "btn_AgregarPercepcion").PerformClick();
                Ui.Find<Button>(form, "btn_AgregarDeduccion").PerformClick();
                Ui.Click(form, "Cancelar");
            });
            Ui.Then(Activar("Prima dominical"));
            Ui.Then(Activar("Descuento por incapacidad"));
            host.Press("NOMINA", "Regenerar Nómina");
            Ui.Done();

            var catalogos = host.Sheet("CATALOGOS");
            Assert.Null(catalogos.Range["AS2"].Value2);
            Assert.Null(catalogos.Range["AT2"].Value2);
            Assert.DoesNotContain("Prima dominical", PercepcionController.GetPercepciones(false).Rows.Cast<System.Data.DataRow>().Select(r => r[1]));
        }

        [Fact]
        public void RfcCurpYNssSeValidanAlEscribirlos()
        {
            // Abrir seeds the workbook. The form gets an empty grid and is shown directly, without
            // Ui.Then.
            Abrir();
            var form = new NuevoEmpleado(new DataGridView());
            form.Show();
            // Each marker label must be visible exactly for the invalid texts. For RFC these are
            // three letters, five digits or two trailing characters. For CURP they are X in place
            // 11, a digit among its letters or only 17 characters. For NSS they are ten digits or
            // a letter.
            foreach (var (caja, marca, validos, invalidos) in new[] {
                ("txt_RFC", "lbl_RFCValido", new[] { "LOPA800101AB1", "ÑOLA800101A1B" }, new[] { "LOP800101AB1", "LOPA80010AB1", "LOPA800101AB" }),
                ("txt_CURP", "lbl_CURPValido", new[] { "LOPA800101HDFPNN09", "LOPA800101MDFPNNA9" }, new[] { "LOPA800101XDFPNN09", "LOPA800101HDFPNN0", "LOPA800101HDF1NN09" }),
                ("txt_NSS", "lbl_NSSValido", new[] { "12345678901" }, new[] { "1234567890", "1234567890A" }) })
            {
                foreach (var texto in validos.Concat(invalidos))
                {
                    Ui.Find<TextBox>(form, caja).Text = texto;
                    Assert.Equal(invalidos.Contains(texto), Ui.Find<Label>(form, marca).Visible);
                }
            }
            form.Close();
        }

        /// <summary>The workbook with Ana (row 2) and Luis (row 3), each with a fixed salary and deductions.</summary>
        private static Host Abrir()
        {
            var host = TestHost.Open();
            var hoja = host.Sheet("EMPLEADOS");
            // Each employee row gives number, name, RFC, CURP, regime name and key, risk class and
            // key, and fixed salary for BA.
            var filas = new[] {
                new object[] { "1", "Ana López", "LOPA800101AB1", "LOPA800101HDFPNN09", "Sueldos y Salarios", "2", "Clase I", "1", 7500 },
                new object[] { "2", "Luis Pérez", "PELU850202CD2", "PELU850202HDFRRS02", "Jubilados", "3", "Clase II", "2", 6000 } };
            for (int r = 2; r <= 3; r++)
            {
                var e = filas[r - 2];
                // These fields are shared by both employees: NSS, hire date, Quincenal, the AG
                // registration, Contado, the payment form and 300 in EP.
                foreach (var (columna, valor) in new[] { ("A", e[0]), ("B", e[1]), ("C", "12345678901"), ("D", e[2]), ("E", e[3]),
                    ("I", new DateTime(2015, 3, 1)), ("L", "Quincenal"), ("AG", "Y5412345108"), ("AH", "Contado"),
                    ("AI", "Pago en una sola exhibición"), ("BA", e[8]), ("EP", 300) })
                    Poner(hoja, columna + r, valor);
                // Regime and risk go in F and O with their catalogue key as the cell comment,
                // matching what the edit test reads back.
                Poner(hoja, "F" + r, e[4], (string)e[5]);
                Poner(hoja, "O" + r, e[6], (string)e[7]);
            }
            return host;
        }

        /// <summary>Opens Empleados, clicks the employee's row and Percepciones y Deducciones Fijas, then
        /// answers the detail dialog and the dialogs it opens.</summary>
        private static void Detalle(Host host, int fila, params Action<Form>[] acciones)
        {
            Ui.Then(form =>
            {
                Clic(Ui.Find<DataGridView>(form, "dgvEmpleados"), fila);
                Ui.Find<Button>(form, "btn_Incidencias").PerformClick();
                // The list is closed once the detail dialog returns, so host.Press can finish
                // before Ui.Done.
                form.Close();
            });
            // The actions are queued before the press, so each one is waiting when its dialog
            // opens inside the detail dialog.
            foreach (var accion in acciones) Ui.Then(accion);
            host.Press("MENU", "Empleados");
            Ui.Done();
        }

        /// <summary>In a concepts catalogue dialog: the row of that concept, then Activar.</summary>
        private static Action<Form> Activar(string concepto) => form =>
        {
            // The catalogue dialog holds a single grid. The concept is matched on column 1, its
            // name.
            var grid = form.Controls.OfType<DataGridView>().Single();
            Clic(grid, grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == concepto).Index);
            Ui.Find<Button>(form, "btActivar").PerformClick();
        };

        /// <summary>A person's click on a grid row: the row selected and CellClick raised.</summary>
        private static void Clic(DataGridView grid, int fila)
        {
            // The first visible cell is used, since a hidden cell can't become current. CellClick
            // is then raised through the protected OnCellClick.
            grid.CurrentCell = grid.Rows[fila].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, fila) });
        }

        private static void Elegir(Form form, string combo, string texto)
        {
            var caja = Ui.Find<ComboBox>(form, combo);
            // FindStringExact gives -1 for text that isn't listed. The assert fails instead of
            // leaving nothing selected.
            caja.SelectedIndex = caja.FindStringExact(texto);
            Assert.NotEqual(-1, caja.SelectedIndex);
        }

        /// <summary>In the payroll dialog: fortnightly, first payroll type, Capturar.</summary>
        private static void Capturar(Form form)
        {
            Elegir(form, "combo_Periodicidad", "Quincenal");
            // The first payroll type in combo_TipoNomina is chosen by index, not by text.
            Ui.Find<ComboBox>(form, "combo_TipoNomina").SelectedIndex = 0;
            Ui.Find<Button>(form, "btn_CapturarNomina").PerformClick();
        }

        private static void Poner(Worksheet hoja, string celda, object valor, string comentario = null)
        {
            // The sheet is unprotected only for the write and the comment, then protected again.
            hoja.Unprotect();
            hoja.Range[celda].Value2 = valor;
            if (comentario != null) hoja.Range[celda].AddComment(comentario);
            hoja.Protect();
        }
    }
}

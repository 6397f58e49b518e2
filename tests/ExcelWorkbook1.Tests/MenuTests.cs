/*
 * Checks that the MENU unlock buttons open cells to typing the way a user would. Each test opens a
 * fresh workbook and queues the dialog's answer with Ui.Then. It then presses the button and
 * probes a cell with TypeInto, which returns false when the grid refuses to begin editing.
 */
using Xunit;

namespace ExcelWorkbook1.Tests
{
    /// <summary>
    /// The MENU buttons that open the workbook to direct typing: Desbloquear Empleados, Desbloquear
    /// Catálogos and Edición, tried by typing into the host window's cells.
    /// </summary>
    public class MenuTests
    {
        /// <summary>
        /// Every sheet the Edición test probes, in both the cancelled pass and the confirmed pass.
        /// </summary>
        private static readonly string[] Hojas = { "NOMINA", "EMPLEADOS", "CATALOGOS", "CONFIGURACION", "HISTORICO", "MENU" };

        [Theory]
        [InlineData("Desbloquear Empleados", "EMPLEADOS", "CATALOGOS")]
        [InlineData("Desbloquear Catálogos", "CATALOGOS", "EMPLEADOS")]
        public void DesbloquearDejaEscribirEnSuHojaPeroNoEnLaOtra(string boton, string hoja, string otra)
        {
            var host = TestHost.Open();
            // Shows the sheet starts locked, so the later true can only come from the button.
            Assert.False(host.TypeInto(hoja, 2, 2, "Ventas"));

            // Queued before Press because the click opens a modal dialog that this action answers.
            Ui.Then(form => Ui.Click(form, "Desbloquear"));
            host.Press("MENU", boton);
            Ui.Done();

            Assert.True(host.TypeInto(hoja, 2, 2, "Ventas"));
            Assert.Equal("Ventas", host.Sheet(hoja).Range["B2"].Text);
            // The other sheet stays locked, so each button unlocks only its own sheet.
            Assert.False(host.TypeInto(otra, 2, 2, "x"));
        }

        [Fact]
        public void EdicionCanceladaNoDesbloqueaYConfirmadaDejaEscribirEnTodasLasHojas()
        {
            var host = TestHost.Open();

            Ui.Then(form => Ui.Click(form, "Cancelar"));
            host.Press("MENU", "Edición");
            Ui.Done();
            foreach (var hoja in Hojas) Assert.False(host.TypeInto(hoja, 2, 2, "x"), hoja);

            Ui.Then(form => Ui.Click(form, "Habilitar"));
            host.Press("MENU", "Edición");
            Ui.Done();
            foreach (var hoja in Hojas) Assert.True(host.TypeInto(hoja, 2, 2, "x"), hoja);
        }
    }
}

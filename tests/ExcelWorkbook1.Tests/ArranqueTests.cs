/*
 * Checks that opening the workbook starts the workbook class and its four sheet classes in that
 * order. It also checks that the expected buttons appear on the NOMINA and MENU sheets, and that
 * pressing Catálogo de Empleados makes EMPLEADOS the active sheet.
 */
using System.Linq;
using Xunit;

namespace ExcelWorkbook1.Tests
{
    public class ArranqueTests
    {
        [Fact]
        public void ElLibroAbreYCadaClaseArrancaConSusBotones()
        {
            var host = TestHost.Open();

            // The start order is part of the check, since Assert.Equal compares the two sequences
            // item by item.
            Assert.Equal(new[] { "ThisWorkbook", "Hoja1", "Hoja2", "Hoja6", "Hoja7" }, host.Started.Select(o => o.GetType().Name));
            foreach (var texto in new[] { "Finalizar Nómina y Timbrar", "Catálogo de Empleados", "Ver Carpeta de Archivos", "Regenerar Nómina" })
                Assert.NotNull(host.FindButton("NOMINA", texto));
            foreach (var texto in new[] { "Edición", "Desbloquear Empleados", "Desbloquear Catálogos", "Configuración", "Empleados" })
                Assert.NotNull(host.FindButton("MENU", texto));
        }

        [Fact]
        public void CatalogoDeEmpleadosTraeAlFrenteLaHojaEmpleados()
        {
            var host = TestHost.Open();

            host.Press("NOMINA", "Catálogo de Empleados");

            Assert.Equal("EMPLEADOS", host.ActiveSheetName);
            Ui.Done();
        }
    }
}

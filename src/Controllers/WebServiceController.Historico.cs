/*
 * Records the results of a stamped payroll item in the workbook. SumarFolio parses the stamped
 * folio, adds one and stores it in E20 of CONFIGURACION. GuardarEnHistorico walks HISTORICO from
 * row 3 to the first row for which ExisteHistorico returns false. It writes the employee data,
 * totals, a net formula and file links there, then hands the row to
 * AgregarPercepcionesyDeduccionesHistoricas. Both methods unprotect their sheet before writing and
 * protect it again afterwards.
 */
using Excel = Microsoft.Office.Interop.Excel;

using System;
using System.Windows.Forms;
using ExcelWorkbook1.Models;

namespace ExcelWorkbook1.Controllers
{
    public static partial class WebServiceController
    {
        public static void SumarFolio(string folioTimbrado)
        {
            // A null or empty folio leaves the configuration sheet untouched.
            if (!String.IsNullOrEmpty(folioTimbrado))
            {
                Excel.Worksheet Hoja = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["CONFIGURACION"];

                Excel.Range rangoConfiguracion = Hoja.UsedRange;
                Hoja.Unprotect();
                rangoConfiguracion.Locked = false;

                // Parse throws on non-numeric text; for "125" the cell receives "126".
                decimal folio = decimal.Parse(folioTimbrado);
                folio++;
                rangoConfiguracion.Range["E20"].Value2 = folio.ToString();

                rangoConfiguracion.Locked = true;
                Hoja.Protect();
            }
        }

        public static void GuardarEnHistorico(EmpleadoNominaModel item, string seriefolio)
        {
            Excel.Worksheet Hoja = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["HISTORICO"];
            Excel.Range rangoHistorico = Hoja.UsedRange;

            // Both ranges end at the used row count read before the new row is written; with 10
            // used rows they are Q2:BA10 and BD2:BX10.
            Excel.Range rangoPercepciones = Hoja.Range[$"Q2", $"BA{rangoHistorico.Rows.Count}"];
            Excel.Range rangoDeducciones = Hoja.Range[$"BD2", $"BX{rangoHistorico.Rows.Count}"];

            int filaactiva = 3;

            // The loop has no upper bound and ends only through the break, once a free row is
            // found.
            do
            {
                if (!ExisteHistorico(filaactiva, rangoHistorico))
                {
                    Hoja.Unprotect();
                    rangoHistorico.Locked = false;

                    rangoHistorico.Range[$"A{filaactiva}"].Value2 = DateTime.Today;
                    rangoHistorico.Range[$"B{filaactiva}"].Value2 = item.Clave;
                    rangoHistorico.Range[$"C{filaactiva}"].Value2 = item.Nombre;
                    rangoHistorico.Range[$"D{filaactiva}"].Value2 = item.RFC;
                    rangoHistorico.Range[$"E{filaactiva}"].Value2 = item.Curp;
                    rangoHistorico.Range[$"F{filaactiva}"].Value2 = seriefolio;
                    rangoHistorico.Range[$"G{filaactiva}"].Value2 = item.TotalIncapacidades;
                    rangoHistorico.Range[$"H{filaactiva}"].Value2 = item.TotalHorasExtra;
                    rangoHistorico.Range[$"I{filaactiva}"].Value2 = item.TotalPercepciones;
                    rangoHistorico.Range[$"J{filaactiva}"].Value2 = item.TotalDeducciones;
                    rangoHistorico.Range[$"K{filaactiva}"].Value2 = $"= I{filaactiva} - J{filaactiva}";
                    rangoHistorico.Range[$"L{filaactiva}"].Value2 = item.UUID;

                    Excel.Range celdapdf = rangoHistorico.Range[$"N{filaactiva}"];
                    Excel.Range celdaxml = rangoHistorico.Range[$"M{filaactiva}"];
                    Excel.Hyperlink Enlace = celdapdf.Hyperlinks.Add(celdapdf, item.PdfFile, Type.Missing, Type.Missing, "Abrir PDF");
                    // The anchor argument picks the cell, so this link lands in M even though it
                    // is added through the N cell's collection.
                    Enlace = celdapdf.Hyperlinks.Add(celdaxml, item.XmlFile, Type.Missing, Type.Missing, "Abrir XML");

                    // Runs while the sheet is still unprotected, so it can write the concept
                    // columns.
                    AgregarPercepcionesyDeduccionesHistoricas(filaactiva, item.Clave, rangoPercepciones, rangoDeducciones);

                    rangoHistorico.Locked = true;
                    Hoja.Protect();

                    // Saves after re-locking, so the workbook on disk holds the sheet protected.
                    Globals.ThisWorkbook.Save();
                    break;
                }
                filaactiva++;
            } while (true);
        }
    }
}

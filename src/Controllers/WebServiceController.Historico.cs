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
            // A null or empty folio leaves the stored folio and the sheet protection untouched.
            if (!String.IsNullOrEmpty(folioTimbrado))
            {
                Excel.Worksheet Hoja = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["CONFIGURACION"];

                Excel.Range rangoCasosActivos = Hoja.UsedRange;
                Hoja.Unprotect();
                rangoCasosActivos.Locked = false;

                // decimal.Parse uses the current culture and throws on text that is not a number,
                // before the sheet is re-protected, leaving it unprotected.
                decimal folio = decimal.Parse(folioTimbrado);
                folio++;
                // Stores the next folio as text in E20, one past the folio just stamped, e.g.
                // "1041" becomes "1042".
                rangoCasosActivos.Range["E20"].Value2 = folio.ToString();

                rangoCasosActivos.Locked = true;
                Hoja.Protect();
            }
        }

        public static void GuardarEnHistorico(EmpleadoNominaModel item, string seriefolio)
        {
            Excel.Worksheet Hoja = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["HISTORICO"];
            Excel.Range rangoCasosActivos = Hoja.UsedRange;

            // Both concept ranges start at row 2 and end at the used range's row count, so they
            // grow with the history.
            Excel.Range rangoConceptos = Hoja.Range[$"Q2", $"BA{rangoCasosActivos.Rows.Count}"];
            Excel.Range rangoConceptos2 = Hoja.Range[$"BD2", $"BX{rangoCasosActivos.Rows.Count}"];

            // Rows 1 and 2 are skipped; the search takes the first row from 3 down that
            // ExisteHistorico reports as free.
            int filaactiva = 3;

            // Ends only when a free row is found; each receipt fills exactly one row.
            do
            {
                if (!ExisteHistorico(filaactiva, rangoCasosActivos))
                {
                    Hoja.Unprotect();
                    rangoCasosActivos.Locked = false;

                    rangoCasosActivos.Range[$"A{filaactiva}"].Value2 = DateTime.Today;
                    rangoCasosActivos.Range[$"B{filaactiva}"].Value2 = item.Clave;
                    rangoCasosActivos.Range[$"C{filaactiva}"].Value2 = item.Nombre;
                    rangoCasosActivos.Range[$"D{filaactiva}"].Value2 = item.RFC;
                    rangoCasosActivos.Range[$"E{filaactiva}"].Value2 = item.Curp;
                    rangoCasosActivos.Range[$"F{filaactiva}"].Value2 = seriefolio;
                    rangoCasosActivos.Range[$"G{filaactiva}"].Value2 = item.TotalIncapacidades;
                    rangoCasosActivos.Range[$"H{filaactiva}"].Value2 = item.TotalHorasExtra;
                    rangoCasosActivos.Range[$"I{filaactiva}"].Value2 = item.TotalPercepciones;
                    rangoCasosActivos.Range[$"J{filaactiva}"].Value2 = item.TotalDeducciones;
                    rangoCasosActivos.Range[$"K{filaactiva}"].Value2 = $"= I{filaactiva} - J{filaactiva}";
                    rangoCasosActivos.Range[$"L{filaactiva}"].Value2 = item.UUID;

                    Excel.Range celdapdf = rangoCasosActivos.Range[$"N{filaactiva}"];
                    Excel.Range celdaxml = rangoCasosActivos.Range[$"M{filaactiva}"];
                    Excel.Hyperlink Enlace = celdapdf.Hyperlinks.Add(celdapdf, item.PdfFile, Type.Missing, Type.Missing, "Abrir PDF");
                    // The XML link goes in column M, before the PDF link in N.
                    Enlace = celdapdf.Hyperlinks.Add(celdaxml, item.XmlFile, Type.Missing, Type.Missing, "Abrir XML");

                    AgregarPercepcionesyDeduccionesHistoricas(filaactiva, item.Clave, rangoConceptos, rangoConceptos2);

                    rangoCasosActivos.Locked = true;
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

/*
 * Checks that the CONFIGURACION worksheet has its required cells filled, gathers the label of each
 * empty cell into one warning dialog, and returns false if any cell is missing. It also holds
 * public static column-letter bounds, a static shared employee list, and small predicate and
 * selector helpers over perception, deduction, overtime and incapacity items, shaped to fit
 * Predicate and Func delegates.
 */
using ExcelWorkbook1.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ExcelWorkbook1.Controllers
{
    using Forms = System.Windows.Forms;

    public static partial class NominaController
    {
        public static bool CheckConfiguracionInicial()
        {
            var hojaConfiguracion = (Microsoft.Office.Interop.Excel.Worksheet)Globals.ThisWorkbook.Worksheets["CONFIGURACION"];
            // Range["B2"] on a range resolves relative to that range's top-left cell, so these
            // addresses match the sheet's only when the used range starts at A1.
            var excelRange = hojaConfiguracion.UsedRange;
            var cumple = true;
            var mensaje = new StringBuilder();

            // Since rows 6, 7 and 15 are skipped, this checks B2–B5 and B8–B14, taking each label
            // from column A.
            for (var i = 2; i <= 15; i++) // Filas 2 - 15
            {
                if (i == 15 || i == 16 || i == 24 || i == 7 || i == 6)
                {
                    continue;//No evaluar estas celdas
                }
                var valorCelda = excelRange.Range["B" + i].Value2;
                // Concatenating with "" turns a null Value2 into an empty string, so blank cells
                // fail, while a numeric 0 becomes "0" and passes.
                if (string.IsNullOrEmpty(valorCelda + ""))
                {
                    mensaje.Append("*" + excelRange.Range["A" + i].Value2 + "\n");
                    cumple = false;
                }
            }

            // Only rows 2, 3, 4, 14 and 15 get past the skip list, so E2–E4 and E14–E15 are
            // required, labelled from column D.
            for (var i = 2; i <= 15; i++) // Filas 2 - 15
            {
                if (i == 5 || i == 6 || i == 7 || i == 8 || i == 11 || i == 12 || i == 13 || i == 9 || i == 10)
                {
                    continue;//No evaluar estas celdas
                }
                var valorCelda = excelRange.Range["E" + i].Value2;
                if (string.IsNullOrEmpty(valorCelda + ""))
                {
                    mensaje.Append("*" + excelRange.Range["D" + i].Value2 + "\n");
                    cumple = false;
                }
            }

            // Both loops add to the same message, so every missing field is shown at once as
            // "*label" on its own line.
            if (!cumple)
            {
                Forms.MessageBox.Show("Faltan campos por llenar en la configuración de la hoja, favor de llenarlos ya que sin esos datos no puede continuar: \n" + mensaje.ToString(), "Atención", Forms.MessageBoxButtons.OK, Forms.MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        #region PERCEPCIONES

        /// <summary>
        /// These are public mutable static fields, so any change is seen by every caller.
        /// </summary>
        public static string FirstPercepcion = "BA";
        public static string LastPercepcion = "EL";
        public static string FirstDeduccion = "EP";
        public static string LastDeduccion = "HC";

        /// <summary>
        /// Static, so the list is shared by the whole partial class.
        /// </summary>
        public static List<EmpleadoNominaModel> globalListaNomina = new List<EmpleadoNominaModel>();

        private static bool BuscaUnDiaWork(NominaPercepcionesPercepcion c)
        {
            // Exact, case-sensitive match, and BuscaAllExceptDiaWork is its exact complement.
            return c.Concepto == "Dias trabajados";
        }

        private static bool BuscaAllExceptDiaWork(NominaPercepcionesPercepcion c)
        {
            return c.Concepto != "Dias trabajados";
        }

        private static decimal ObtieneGravado(NominaPercepcionesPercepcion c)
        {
            return c.ImporteGravado;
        }

        private static decimal ObtieneExcento(NominaPercepcionesPercepcion c)
        {
            return c.ImporteExento;
        }

        private static decimal ObtieneDeduccionExenta(NominaDeduccionesDeduccion c)
        {
            return c.ImporteExento;
        }

        private static decimal ObtieneDeduccionGravada(NominaDeduccionesDeduccion c)
        {
            return c.ImporteGravado;
        }

        private static int ObtieneHorasExtra(NominaHorasExtra c)
        {
            return c.HorasExtra;
        }

        private static decimal ObtieneDiasIncapacidad(NominaIncapacidad c)
        {
            return c.DiasIncapacidad;
        }

        #endregion PERCEPCIONES
    }
}

/*
 * Fills the configuration form's text boxes and folio counter from fixed cells of the
 * CONFIGURACION worksheet. The cells hold employer data, address, issuing place, CFDI connection
 * settings and the folio series and start.
 */
using ExcelWorkbook1.Utils;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;

namespace ExcelWorkbook1.Forms
{
    public partial class Configuracion : Form
    {

        private void FillData()
        {
            Worksheet Hoja = (Worksheet)Globals.ThisWorkbook.Worksheets["CONFIGURACION"];
            // Cells are read through UsedRange.Range, whose addresses are relative to the used
            // range's top-left cell, so "B2" means sheet cell B2 only while the used range starts
            // at A1.
            Range range = Hoja.UsedRange;

            #region Datos del Empleador
            // Appending "" turns an empty cell's null into an empty string and a number into its
            // text, for example 12.5 into "12.5".
            tbRFC.Text = range.Range["B2"].Value2 + "";
            tbNombreEmpresa.Text = range.Range["B3"].Value2 + "";
            tbRegimenFiscal.Text = range.Range["B4"].Value2 + "";
            tbLugarExpedicion.Text = range.Range["B5"].Value2 + "";
            tbSmgdf.Text = range.Range["E15"].Value2 + "";
            tbSalarioActual.Text = range.Range["E14"].Value2 + "";



            //Domicilio
            tbCP.Text = range.Range["B8"].Value2 + "";
            tbPais.Text = range.Range["B9"].Value2 + "";
            tbEstado.Text = range.Range["B10"].Value2 + "";
            tbMunicipio.Text = range.Range["B11"].Value2 + "";
            tbColonia.Text = range.Range["B12"].Value2 + "";
            tbCalle.Text = range.Range["B13"].Value2 + "";
            tbNoExterior.Text = range.Range["B14"].Value2 + "";
            tbNoInterior.Text = range.Range["B15"].Value2 + "";

            //Expedicion
            tbCPExpedicion.Text = range.Range["B17"].Value2 + "";
            tbPaisExpedicion.Text = range.Range["B18"].Value2 + "";
            tbEstadoExpedicion.Text = range.Range["B19"].Value2 + "";
            tbMunicipioExpedicion.Text = range.Range["B20"].Value2 + "";
            tbColoniaExpedicion.Text = range.Range["B21"].Value2 + "";
            tbCalleExpedicion.Text = range.Range["B22"].Value2 + "";
            tbNoExteriorExpedicion.Text = range.Range["B23"].Value2 + "";
            tbNoInteriorExpedicion.Text = range.Range["B24"].Value2 + "";

            // CFDI
            tbUrl.Text = range.Range["E2"].Value2 + "";
            tbUsuario.Text = range.Range["E3"].Value2 + "";
            txtDirectorioDescargas.Text = Hoja.UsedRange.Range["E6"].Value2 + "";
            // An empty E4 leaves the password box unchanged; otherwise the stored text goes
            // through Helper.DecodeFrom64 before display.
            if (range.Range["E4"].Value2 != null)
            {
                tbPassword.Text = Helper.DecodeFrom64(range.Range["E4"].Value2 + "");
            }

            //Folio
            tbSerie.Text = range.Range["E17"].Value2 + "";
            // A cell holding 100 sets the control to 100 and folioInicio to 100. decimal.Parse
            // throws on non-numeric text, and the control's Value setter throws outside its
            // Minimum and Maximum.
            if (range.Range["E18"].Value2 != null && range.Range["E18"].Value2 + "" != "")
            {
                nudFolioInicio.Value = decimal.Parse(range.Range["E18"].Value2.ToString());
                folioInicio = int.Parse(nudFolioInicio.Value.ToString());
            }
            #endregion
        }
    }
}

/*
 * Looks up one employee on the EMPLEADOS worksheet by key and name, and builds a payroll model
 * from that row's cells. GetEmpleado scans rows from 2 downward while validarFila accepts them. On
 * the first row whose column A text equals the key and whose column B equals the name, it maps
 * fixed columns to model properties. The row number is kept as text in RowValue and passed to
 * llenarPercepciones and llenarDeducciones, whose lists feed the totals. Columns HG and HH carry
 * JSON arrays of overtime and incapacity records, and without a match the method returns null.
 */
using ExcelWorkbook1.Models;
using Microsoft.Office.Tools.Excel;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ExcelWorkbook1.Controllers
{
    public static partial class NominaController
    {
        /// <summary>
        /// Returns a model for the first matching row, or null once validarFila ends the scan
        /// without a match; rows past that point are never examined.
        /// </summary>
        public static EmpleadoNominaModel GetEmpleado(string clave, string nombre)
        {
            var responseModel = new EmpleadoNominaModel();
            var ws = (Microsoft.Office.Interop.Excel.Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            var range = ws.UsedRange;
            var rowCount = range.Rows.Count;
            // Scanning begins at row 2, so row 1 is never compared against the key and name.
            var row = 2;
            while (validarFila(row, range) == true)
            {
                // Column A is concatenated with an empty string, so a numeric cell such as 105
                // compares as the text "105" against clave; column B is compared as read.
                if (range.Range[$"A{row}"].Value2 + "" == clave && range.Range[$"B{row}"].Value2 == nombre)
                {
                    // Every employee found starts as SinTimbrar, whatever the row contains.
                    responseModel.status = StatusTimbrado.SinTimbrar;
                    // RowValue keeps the sheet row as text; the perception and deduction lookups
                    // below receive it to work on this same row.
                    responseModel.RowValue = row.ToString();
                    responseModel.Clave = range.Range[$"A{row}"].Value2 + "";
                    responseModel.Nombre = range.Range[$"B{row}"].Value2;
                    if (range.Range[$"C{row}"].Value2 != null)
                    {
                        responseModel.NumSeguroSocial = range.Range[$"C{row}"].Value2 + "";
                    }
                    responseModel.RFC = range.Range[$"D{row}"].Value2;
                    responseModel.Curp = range.Range[$"E{row}"].Value2;

                    if (range.Range[$"AI{row}"].Value2 != null)
                    {
                        responseModel.FormaPago = range.Range[$"AI{row}"].Value2;
                    }
                    if (range.Range[$"AJ{row}"].Value2 != null)
                    {
                        responseModel.MetodoPago = range.Range[$"AJ{row}"].Value2;
                    }
                    if (range.Range[$"AK{row}"].Value2 != null)
                    {
                        responseModel.NoCuentaPago = range.Range[$"AK{row}"].Value2;
                    }
                    if (range.Range[$"AL{row}"].Value2 != null)
                    {
                        responseModel.DescripcionPago = range.Range[$"AL{row}"].Value2;
                    }
                    // A catalog value needs both the cell text, used as the description, and a
                    // cell comment, whose text becomes the key; if either is missing, Regimen
                    // stays unset. RiesgoPuesto in column O and Banco in column Q follow the same
                    // rule.
                    if (range.Range[$"F{row}"].Value2 != null && range.Range[$"F{row}"].Comment != null)
                    {

                        responseModel.Regimen = new EmpleadoKeyValue();
                        responseModel.Regimen.Descripcion = range.Range[$"F{row}"].Value2;
                        responseModel.Regimen.Clave = range.Range[$"F{row}"].Comment.Text();
                    }
                    if (range.Range[$"G{row}"].Value2 != null)
                    {
                        responseModel.Departamento = range.Range[$"G{row}"].Value2;
                    }
                    if (range.Range[$"H{row}"].Value2 != null)
                    {
                        responseModel.Puesto = range.Range[$"H{row}"].Value2;
                    }
                    if (range.Range[$"I{row}"].Value2 != null)
                    {
                        responseModel.FechaIngreso = DateTime.FromOADate(range.Range[$"I{row}"].Value2);
                    }
                    if (range.Range[$"I{row}"].Value2 != null)
                    {
                        responseModel.FechaInicioRelLaboral = DateTime.FromOADate(range.Range[$"I{row}"].Value2);
                    }
                    if (range.Range[$"J{row}"].Value2 != null)
                    {
                        // The value goes through its text form before decimal.Parse, so parsing
                        // follows the current culture's number format; the base contribution
                        // salary is then copied from this daily salary.
                        responseModel.SalarioDiario = decimal.Parse(range.Range[$"J{row}"].Value2 + "");
                        responseModel.SalarioBaseCotApor = responseModel.SalarioDiario;
                    }
                    if (range.Range[$"K{row}"].Value2 != null)
                    {
                        responseModel.SalarioDiarioIntegrado = decimal.Parse(range.Range[$"K{row}"].Value2 + "");
                    }
                    responseModel.PeriodicidadPago = range.Range[$"L{row}"].Value2;
                     
                    if (range.Range[$"M{row}"].Value2 != null)
                    {
                        responseModel.TipoContrato = range.Range[$"M{row}"].Value2;
                    }
                    if (range.Range[$"N{row}"].Value2 != null)
                    {
                        responseModel.TipoJornada = range.Range[$"N{row}"].Value2;
                    }
                    
                    if (range.Range[$"O{row}"].Value2 != null && range.Range[$"O{row}"].Comment != null)
                    {
                        responseModel.RiesgoPuesto = new EmpleadoKeyValue();
                        responseModel.RiesgoPuesto.Descripcion = range.Range[$"O{row}"].Value2;
                        responseModel.RiesgoPuesto.Clave = range.Range[$"O{row}"].Comment.Text();
                    }
                    if (range.Range[$"Q{row}"].Value2 != null && range.Range[$"Q{row}"].Comment != null)
                    {
                        responseModel.Banco = new EmpleadoKeyValue();
                        responseModel.Banco.Descripcion = range.Range[$"Q{row}"].Value2;
                        responseModel.Banco.Clave = range.Range[$"Q{row}"].Comment.Text();
                    }
                    if (range.Range[$"R{row}"].Value2 != null)
                    {
                        responseModel.Clabe = range.Range[$"R{row}"].Value2;

                    }
                    // Appending an empty string turns an empty cell into "" and a number into its
                    // text, while fields assigned without it receive the raw cell value, which may
                    // be null.
                    responseModel.Cuenta = range.Range[$"S{row}"].Value2 + "";
                    responseModel.CP = range.Range[$"T{row}"].Value2 + "";
                    responseModel.Pais = range.Range[$"U{row}"].Value2;
                    responseModel.Estado = range.Range[$"V{row}"].Value2;
                    responseModel.Municipio = range.Range[$"W{row}"].Value2;
                    responseModel.Colonia = range.Range[$"X{row}"].Value2;
                    responseModel.Calle = range.Range[$"Y{row}"].Value2;
                    responseModel.NoExterior = range.Range[$"Z{row}"].Value2 + "";
                    responseModel.NoInterior = range.Range[$"AA{row}"].Value2 + "";
                    responseModel.ReferenciaDomicilio = range.Range[$"AB{row}"].Value2 + "";
                    responseModel.Localidad = range.Range[$"AC{row}"].Value2;
                    // Column AD only acts as a switch and its contents are not read. Seniority is
                    // counted in whole weeks since hire, rounded up: 100 days gives 100 / 7 =
                    // 14.29, stored as 15.
                    if (range.Range[$"AD{row}"].Value2 != null && responseModel.FechaIngreso.HasValue)
                    {
                        responseModel.Antiguedad = (int)Math.Ceiling((double)(DateTime.Now - responseModel.FechaIngreso.Value).Days / 7);
                    }
                    if (range.Range[$"AE{row}"].Value2 != null)
                    {
                        responseModel.Sueldo = decimal.Parse(range.Range[$"AE{row}"].Value2 + "");
                    }
                    if (range.Range[$"AF{row}"].Value2 != null)
                    {
                        responseModel.DiasTrabajados = decimal.Parse(range.Range[$"AF{row}"].Value2 + "");
                    }
                    if (range.Range[$"AG{row}"].Value2 != null)
                    {
                        responseModel.RegistroPatronal = range.Range[$"AG{row}"].Value2 + "";
                    }
                    if (range.Range[$"AH{row}"].Value2 != null)
                    {
                        responseModel.CondicionPago = range.Range[$"AH{row}"].Value2 + "";
                    }
                    var percepciones = llenarPercepciones(responseModel.RowValue);
                    responseModel.Percepciones = percepciones;
                    // A "Dias trabajados" entry among the perceptions overrides the count read
                    // from column AF and is removed from the list before totals are computed.
                    var diasTrabajados = percepciones.FirstOrDefault(c => c.Concepto == "Dias trabajados");
                    if (diasTrabajados != null)
                    {
                        // The taxed amount of that row holds a day count, not money, and may carry
                        // a half day, for example 7.5.
                        responseModel.DiasTrabajados = diasTrabajados.ImporteGravado;
                        percepciones.Remove(diasTrabajados);
                    }
                    // Adds the taxed amounts of every other concept to the exempt amounts of all
                    // entries; for example, taxed 1000 plus exempt 200 gives 1200.
                    responseModel.TotalPercepciones = percepciones.Where(c => c.Concepto != "Dias trabajados").AsEnumerable().Sum(c => c.ImporteGravado) + percepciones.AsEnumerable().Sum(c => c.ImporteExento);


                    var deducciones = llenarDeducciones(responseModel.RowValue);
                    responseModel.Deducciones = deducciones;
                    // Deductions total both the exempt and the taxed amounts of every entry.
                    responseModel.TotalDeducciones = deducciones.AsEnumerable().Sum(c => c.ImporteExento) + deducciones.AsEnumerable().Sum(c => c.ImporteGravado);

                    // Column HG holds a JSON array of overtime records; TotalHorasExtra is the sum
                    // of their hours, converted to decimal.
                    if (range.Range[$"HG{row}"].Value2!=null)
                    {
                        responseModel.HorasExtra = JsonConvert.DeserializeObject<NominaHorasExtra[]>(range.Range[$"HG{row}"].Value2 + "");
                        responseModel.TotalHorasExtra = (decimal)responseModel.HorasExtra.Sum(c=>c.HorasExtra);
                    }
                    // Column HH holds a JSON array of incapacity records, and TotalIncapacidades
                    // adds up their days.
                    if (range.Range[$"HH{row}"].Value2 != null)
                    {
                        responseModel.Incapacidades = JsonConvert.DeserializeObject<NominaIncapacidad[]>(range.Range[$"HH{row}"].Value2 + "");
                        responseModel.TotalIncapacidades = responseModel.Incapacidades.Sum(c=>c.DiasIncapacidad);
                    }


                    // Returning here means a later row with the same key and name is never read.
                    return responseModel;
                }
                row++;
            }
            return null;
        }
    }
}

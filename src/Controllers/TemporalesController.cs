/*
 * Keeps per-employee lists of overtime, temporary perceptions and disabilities as JSON arrays
 * inside single cells of the EMPLEADOS worksheet, and reads them back for display. Each add method
 * unprotects the sheet, unlocks the used range, appends one item to the stored array (or starts a
 * one-element array when the cell is empty), writes the JSON back, then relocks and reprotects.
 * The update method rewrites a matching perception in place, while GetPercepcionesTemporales and
 * RefrescarGrid only read. Cell addresses are passed to get_Range on UsedRange, so they are
 * resolved relative to the used range's top-left cell rather than to A1.
 */
using ExcelWorkbook1.Models;
using ExcelWorkbook1.Utils;
using Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ExcelWorkbook1.Controllers
{
    public static class TemporalesController
    {        
        /// <summary>
        /// Appends one overtime entry to the JSON array held in the given cell, creating the array
        /// if the cell is empty.
        /// </summary>
        public static void addHorasExtra(string celdaHoras, NominaHorasExtra item)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            Worksheet sheet = (Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            Microsoft.Office.Interop.Excel.Range rgn = sheet.UsedRange;
            // Missing.Value means no password is supplied, so this only succeeds on a sheet
            // protected without one.
            sheet.Unprotect(Missing.Value);
            // Unlocks every used cell so the write below is allowed; the lock is restored before
            // reprotecting.
            rgn.Locked = false;
            // An empty cell has a null Value2, which is the only case treated as "no entries yet".
            if (rgn.get_Range(celdaHoras).Value2 == null)
            {
                NominaHorasExtra[] lista = { item };
                rgn.get_Range(celdaHoras).Value2 = JsonConvert.SerializeObject(lista);
            }
            else
            {
                // Copies into an array one longer and puts the new item last: a cell holding [a,b]
                // becomes a 3-element array with item at index 2, so insertion order is kept.
                NominaHorasExtra[] actualHoras = JsonConvert.DeserializeObject<NominaHorasExtra[]>(rgn.get_Range(celdaHoras).Value2.ToString());
                NominaHorasExtra[] listaHoras = new NominaHorasExtra[actualHoras.Count() + 1];
                for (int i = 0; i < actualHoras.Count(); i++)
                {
                    listaHoras[i] = actualHoras[i];
                }
                listaHoras[actualHoras.Count()] = item;
                
                rgn.get_Range(celdaHoras).Value2 = JsonConvert.SerializeObject(listaHoras);
            }

            rgn.Locked = true;
            // All sixteen Protect arguments are omitted, so Excel's default protection settings
            // apply and no password is set.
            sheet.Protect(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
        }

        /// <summary>
        /// Same append flow as addHorasExtra, but for IncidenciaModel perception entries.
        /// </summary>
        public static void addPercepcionTemporal(string celdaPercepcion, IncidenciaModel item)
        {
            Worksheet sheet = (Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            Microsoft.Office.Interop.Excel.Range rgn = sheet.UsedRange;
            sheet.Unprotect(Missing.Value);
            rgn.Locked = false;
            if (rgn.get_Range(celdaPercepcion).Value2 == null)
            {
                // Si esta vacia
                IncidenciaModel[] lista = { item };
                rgn.get_Range(celdaPercepcion).Value2 = JsonConvert.SerializeObject(lista);
            }
            else
            {
                // Si tiene algo
                IncidenciaModel[] percepcionesActuales = JsonConvert.DeserializeObject<IncidenciaModel[]>(rgn.get_Range(celdaPercepcion).Value2.ToString());
                IncidenciaModel[] listaPercepciones = new IncidenciaModel[percepcionesActuales.Count() + 1];
                for (int i = 0; i < percepcionesActuales.Count(); i++)
                {
                    listaPercepciones[i] = percepcionesActuales[i];
                }
                listaPercepciones[percepcionesActuales.Count()] = item;
                rgn.get_Range(celdaPercepcion).Value2 = JsonConvert.SerializeObject(listaPercepciones);


            }
            rgn.Locked = true;
            sheet.Protect(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
        }


        /// <summary>
        /// Replaces the stored perception whose Clave and Descripcion both equal those of item, so
        /// in effect only its Importe changes.
        /// </summary>
        public static void updatePercepcionTemporal(string celdaPercepcion, IncidenciaModel item)
        {
            Worksheet sheet = (Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            Microsoft.Office.Interop.Excel.Range rgn = sheet.UsedRange;
            sheet.Unprotect(Missing.Value);
            rgn.Locked = false;
            // Updating a cell with no entries is an error; Locked is restored and the sheet
            // reprotected before the exception propagates.
            if (rgn.get_Range(celdaPercepcion).Value2 == null)
            {
                // Si esta vacia
                rgn.Locked = true;
                sheet.Protect(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                throw new Exception("No existen elementos");
            }
            else
            {
                // Si tiene algo
                IncidenciaModel[] percepcionesActuales = JsonConvert.DeserializeObject<IncidenciaModel[]>(rgn.get_Range(celdaPercepcion).Value2.ToString());
                int index = 0;
                foreach (var row in percepcionesActuales)
                {
                    // Only the first match is changed because of the break; with no match the
                    // array is written back unchanged, and duplicates beyond the first keep their
                    // old amount.
                    if (row.Clave.Equals(item.Clave) && row.Descripcion.Equals(item.Descripcion))
                    {
                        percepcionesActuales[index].Clave = item.Clave;
                        percepcionesActuales[index].Descripcion = item.Descripcion;
                        percepcionesActuales[index].Importe = item.Importe;
                        break;
                    }
                    index++;

                }
                // The whole array is reserialized, so the cell's JSON is rewritten even when
                // nothing matched.
                rgn.get_Range(celdaPercepcion).Value2 = JsonConvert.SerializeObject(percepcionesActuales);
            }
            rgn.Locked = true;
            sheet.Protect(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
        }

        public static void DeletePercepcionesTemporales()
        {
        }

        /// <summary>
        /// Reads a perception list without unprotecting, since nothing is written. Returns null,
        /// not an empty array, when the cell is empty.
        /// </summary>
        public static IncidenciaModel[] GetPercepcionesTemporales(string celdaPercepciones)
        {
            Worksheet sheet = (Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            Microsoft.Office.Interop.Excel.Range rgn = sheet.UsedRange;
            // Value2 is cast directly to string, so the cell is expected to hold the JSON text
            // written by the add methods.
            string json = (string)rgn.get_Range(celdaPercepciones).Value2;
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            else
            {
                return JsonConvert.DeserializeObject<IncidenciaModel[]>(json);
            }
        }

        /// <summary>
        /// Same append flow as addHorasExtra, but for disability (NominaIncapacidad) entries.
        /// </summary>
        public static void addIncapacidades(string celdaIncapacidades, NominaIncapacidad item)
        {
            Worksheet sheet = (Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            Microsoft.Office.Interop.Excel.Range rgn = sheet.UsedRange;
            sheet.Unprotect(Missing.Value);
            rgn.Locked = false;
            if (rgn.get_Range(celdaIncapacidades).Value2 == null)
            {                
                NominaIncapacidad[] lista = { item };
                rgn.get_Range(celdaIncapacidades).Value2 = JsonConvert.SerializeObject(lista);

            }
            else
            {
                NominaIncapacidad[] incapacidadesActuales = JsonConvert.DeserializeObject<NominaIncapacidad[]>(rgn.get_Range(celdaIncapacidades).Value2.ToString());
                NominaIncapacidad[] lista = new NominaIncapacidad[incapacidadesActuales.Count() + 1];
                for(int i = 0; i < incapacidadesActuales.Count(); i++)
                {
                    lista[i] = incapacidadesActuales[i];
                }
                lista[incapacidadesActuales.Count()] = item;
                rgn.get_Range(celdaIncapacidades).Value2 = JsonConvert.SerializeObject(lista);
            }
            rgn.Locked = true;
            sheet.Protect(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
        }

        /// <summary>
        /// Builds a fresh DataTable for either the disability list or the overtime list, binds it
        /// to the grid and returns it. If neither cell is given, it returns a table with no columns
        /// and leaves the grid untouched.
        /// </summary>
        public static System.Data.DataTable RefrescarGrid(DataGridView grid, string celdaIncapacidades = null, string celdaHorasExtras = null)
        {

            System.Data.DataTable dt = new System.Data.DataTable();
            Worksheet sheet = (Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            Microsoft.Office.Interop.Excel.Range rgn = sheet.UsedRange;

            // dt is new, so this block runs whenever celdaIncapacidades is given. Having added
            // columns, it makes the Columns.Count test in the overtime block fail: with both cells
            // passed, only disabilities are shown.
            if (celdaIncapacidades != null && dt.Columns.Count == 0)
            {
                dt.Columns.Add("DIAS INCAPACIDAD");
                dt.Columns.Add("TIPO INCAPACIDAD");
                // Columns added by name alone are string-typed, which is why every value below is
                // converted with ToString.
                dt.Columns.Add("DESCUENTO");
                
                if(rgn.get_Range(celdaIncapacidades).Value2 != null)
                {
                    NominaIncapacidad[] incapacidades = JsonConvert.DeserializeObject<NominaIncapacidad[]>(rgn.get_Range(celdaIncapacidades).Value2.ToString());
                    foreach (NominaIncapacidad e in incapacidades)
                    {
                        dt.Rows.Add(e.DiasIncapacidad.ToString(), e.TipoIncapacidad.ToString(), e.Descuento.ToString());
                    }
                }
                // Rebinding replaces whatever the grid showed before, including an earlier
                // overtime table.
                grid.DataSource = dt;
                grid.Refresh();

                // Hides any grid column not in this table's headers, such as columns already
                // defined on the grid, so only the three disability columns stay visible.
                foreach(DataGridViewColumn column in grid.Columns)
                {

                    if(column.HeaderText == "DIAS INCAPACIDAD" || column.HeaderText == "TIPO INCAPACIDAD" || column.HeaderText == "DESCUENTO")
                    {
                        column.Visible = true;
                    }
                    else
                    {
                        column.Visible = false;
                    }
                }
                
            }

            

            // Reached with columns still at zero only when no disability cell was passed.
            if (celdaHorasExtras != null && dt.Columns.Count == 0)
            {
                dt.Columns.Add("DIAS");
                dt.Columns.Add("TIPO DE HORAS");
                dt.Columns.Add("HORAS EXTRA");
                dt.Columns.Add("IMPORTE PAGADO");

                if (rgn.get_Range(celdaHorasExtras).Value2 != null)
                {
                    NominaHorasExtra[] horasExtras = JsonConvert.DeserializeObject<NominaHorasExtra[]>(rgn.get_Range(celdaHorasExtras).Value2.ToString());
                    foreach (NominaHorasExtra e in horasExtras)
                    {
                        // Each overtime entry becomes one row of four strings in column order:
                        // days, hour type, hours, amount paid.
                        dt.Rows.Add(e.Dias.ToString(), e.TipoHoras.ToString(), e.HorasExtra.ToString(), e.ImportePagado.ToString());
                    }
                }
                grid.DataSource = dt;
                grid.Refresh();
                // Same visibility rule as above, keeping only the four overtime headers visible.
                foreach (DataGridViewColumn column in grid.Columns)
                {

                    if (column.HeaderText == "DIAS" || column.HeaderText == "TIPO DE HORAS" || column.HeaderText == "HORAS EXTRA" || column.HeaderText == "IMPORTE PAGADO")
                    {
                        column.Visible = true;
                    }
                    else
                    {
                        column.Visible = false;
                    }
                }
            }       
            
            // The caller gets the same table the grid is bound to, so edits to it show in the
            // grid.
            return dt;
        }
    }
}

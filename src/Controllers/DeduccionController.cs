/*
 * Reads and edits the deduction catalog in columns AB–AD of the CATALOGOS worksheet. Sheet row 2
 * holds the headers, and each row below holds a key, a description and a status written from
 * StatusPercepcionDeduccion. The two readers copy rows with one status into a DataTable and stop
 * at the first row whose key and description are both blank. The activate, deactivate and add
 * methods unprotect the sheet and change a status or append a row. They then pass the key and
 * description to NominaController, save the workbook, and lock and protect the sheet again.
 */
using ExcelWorkbook1.Models;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;

namespace ExcelWorkbook1.Controllers
{
    public class DeduccionController
    {
        /// <summary>
        /// Resolved once, when the class is first used, so every method works on the same sheet
        /// object.
        /// </summary>
        public static Worksheet catalogos = (Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];

        public static DataTable GetDeducciones()
        {
            DataTable dt = new DataTable();

            Range rangeDeducciones = catalogos.UsedRange;

            int rowCantDeducciones = rangeDeducciones.Rows.Count;

            // The range ends at the used-row count, so it covers at least every used row from
            // sheet row 2 down.
            Range myRange = catalogos.Range["AB2", "AD" + rowCantDeducciones];

            for (int i = 1; i < myRange.Columns.Count + 1; i++)
            {
                // On this three-column range, Cells[1..3] are the first row (sheet row 2), so the
                // header texts become the DataTable column names.
                dt.Columns.Add(myRange.Columns.Cells[i].Text);
            }

            // Data starts at range row 2, which is sheet row 3.
            for (int i = 2; i < myRange.Rows.Count + 1; i++)
            {
                List<string> list = new List<string>();
                for (int j = 1; j < myRange.Columns.Count + 1; j++)
                {
                    list.Add(myRange.Cells[i, j].Text);
                }

                // A row with both key and description empty ends the scan, so rows below such a
                // gap are never read.
                if (String.IsNullOrEmpty(list[0].ToString()) && String.IsNullOrEmpty(list[1].ToString()))
                    break;

                // Only the status cell is upper-cased, so "activo" typed in the sheet still
                // matches ACTIVO.
                if (list[2].ToString().ToUpper().Equals(StatusPercepcionDeduccion.ACTIVO.ToString()))
                    dt.Rows.Add(list.ToArray());
            }

            return dt;
        }

        public static void ActivarDeduccion(string clave, string desc)
        {
            Range rangeDeducciones = catalogos.UsedRange;

            // Unprotecting and unlocking come first, because writes to a protected sheet would
            // fail.
            catalogos.Unprotect();

            rangeDeducciones.Locked = false;

            int rowCantDeducciones = rangeDeducciones.Rows.Count;

            Range myRange = catalogos.Range["AB2", "AD" + rowCantDeducciones];

            // This scan does not stop at blank rows, and every matching row is updated, not just
            // the first.
            for (int i = 2; i < myRange.Rows.Count + 1; i++)
            {
                for (int j = 1; j < myRange.Columns.Count + 1; j++)
                {
                    // Every column position j is tested. A row matches when one cell equals clave
                    // and the cell to its right equals desc.
                    if (myRange.Cells[i, j].Text.Equals(clave) && myRange.Cells[i, j + 1].Text.Equals(desc))
                    {
                        // Status always goes to the last column of the range (AD), whichever
                        // column j matched.
                        myRange.Cells[i, myRange.Columns.Count].Value2 = StatusPercepcionDeduccion.ACTIVO.ToString();
                        // The key and description are read again from columns AB and AC of the
                        // matched row.
                        NominaController.AddDeduccionToEmpleado(myRange.Cells[i, 1].Value2.ToString(),
                                                                myRange.Cells[i, 2].Value2.ToString());
                    }
                }
            }

            // Protection and locking are restored only after the save.
            Globals.ThisWorkbook.Save();

            rangeDeducciones.Locked = true;

            catalogos.Protect();
        }

        public static void DesactivarDeduccion(string clave, string descripcion)
        {
            Range rangeDeducciones = catalogos.UsedRange;

            catalogos.Unprotect();

            rangeDeducciones.Locked = false;

            int rowCantDeducciones = rangeDeducciones.Rows.Count;

            Range myRange = catalogos.Range["AB2", "AD" + rowCantDeducciones];

            for (int i = 2; i < myRange.Rows.Count + 1; i++)
            {
                for (int j = 1; j < myRange.Columns.Count + 1; j++)
                {
                    if (myRange.Cells[i, j].Text.Equals(clave) && myRange.Cells[i, j + 1].Text.Equals(descripcion))
                    {
                        // Mirrors ActivarDeduccion but writes INACTIVO and removes the deduction
                        // through NominaController.
                        myRange.Cells[i, myRange.Columns.Count].Value2 = StatusPercepcionDeduccion.INACTIVO.ToString();
                        NominaController.DeleteDeduccionToEmpleado(myRange.Cells[i, 1].Value2.ToString(),
                                                                    myRange.Cells[i, 2].Value2.ToString());
                    }
                }
            }

            Globals.ThisWorkbook.Save();

            rangeDeducciones.Locked = true;

            catalogos.Protect();
        }

        /// <summary>
        /// Same as GetDeducciones, except it keeps rows whose status is INACTIVO.
        /// </summary>
        public static DataTable GetDeduccionesInactivas()
        {
            DataTable dt = new DataTable();

            Range rangeDeducciones = catalogos.UsedRange;

            int rowCantDeducciones = rangeDeducciones.Rows.Count;

            Range myRange = catalogos.Range["AB2", "AD" + rowCantDeducciones];

            for (int i = 1; i < myRange.Columns.Count + 1; i++)
            {
                dt.Columns.Add(myRange.Columns.Cells[i].Text);
            }

            for (int i = 2; i < myRange.Rows.Count + 1; i++)
            {
                List<string> list = new List<string>();
                for (int j = 1; j < myRange.Columns.Count + 1; j++)
                {
                    list.Add(myRange.Cells[i, j].Text);
                }

                if (String.IsNullOrEmpty(list[0].ToString()) && String.IsNullOrEmpty(list[1].ToString()))
                    break;

                if (list[2].ToString().ToUpper().Equals(StatusPercepcionDeduccion.INACTIVO.ToString()))
                    dt.Rows.Add(list.ToArray());
            }

            return dt;
        }

        public static void AddOtraDeduccion(string descripcion)
        {
            // A null or empty description skips every change and only shows the warning at the
            // end.
            if (!string.IsNullOrEmpty(descripcion))
            {
                int lastRow = 1;
                DataTable dt = new DataTable();
                Range rangeDeducciones = catalogos.UsedRange;

                catalogos.Unprotect();
                rangeDeducciones.Locked = false;

                int rowCantDeducciones = rangeDeducciones.Rows.Count;

                Range myRange = catalogos.Range["AB2", "AD" + rowCantDeducciones];

                for (int i = 1; i < myRange.Columns.Count + 1; i++)
                {
                    dt.Columns.Add(myRange.Columns.Cells[i].Text);
                }

                for (int i = 2; i < myRange.Rows.Count + 1; i++)
                {
                    List<string> list = new List<string>();
                    for (int j = 1; j < myRange.Columns.Count + 1; j++)
                    {
                        list.Add(myRange.Cells[i, j].Text);
                    }

                    if (String.IsNullOrEmpty(list[0].ToString()) && String.IsNullOrEmpty(list[1].ToString()))
                        break;

                    // lastRow is the range row of the last non-blank entry; range row i is sheet
                    // row i + 1. With entries through range row 5 (sheet row 6), lastRow becomes 6
                    // and the new entry is written to sheet row 7; with no entries, to row 3.
                    lastRow = i;
                    dt.Rows.Add(list.ToArray());
                }

                lastRow += 1;

                // The leading apostrophe makes Excel store 004 as text, keeping its leading zeros.
                // Every added deduction gets this same key.
                rangeDeducciones.get_Range("AB" + (lastRow + 1).ToString()).Value2 = "'004";
                rangeDeducciones.get_Range("AC" + (lastRow + 1).ToString()).Value2 = descripcion;
                rangeDeducciones.get_Range("AD" + (lastRow + 1).ToString()).Value2 =
                                                StatusPercepcionDeduccion.ACTIVO.ToString();

                // The key is passed without the apostrophe, matching what the cell displays.
                NominaController.AddDeduccionToEmpleado("004", descripcion);

                Globals.ThisWorkbook.Save();
                // The confirmation is shown after the save and before the sheet is locked and
                // protected again.
                MessageBox.Show("Guardado exitosamente");

                rangeDeducciones.Locked = true;

                catalogos.Protect();
            }
            else
            {
                MessageBox.Show("No debes dejar campos vacíos");
            }
        }
    }
}

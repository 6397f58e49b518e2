/*
 * Lets the user pick a pay periodicity, a payroll type and pay dates, load employees into a grid
 * filtered to that periodicity, tick some of them, and write their payroll rows into the NOMINA
 * worksheet of the host Excel workbook. The periodicity combo is filled on load and sets the
 * read-only days box. Capturar Nomina loads and filters the grid, then clears the temporary items
 * held by NominaController. Column 0 of the grid holds each row's tick, toggled by cell clicks or
 * the header checkbox. Visualizar Totales clears the sheet, writes one sheet row per ticked
 * visible employee, saves the list in NominaController.globalListaNomina and closes the form when
 * at least one row was written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ExcelWorkbook1.Controllers;
using ExcelWorkbook1.General.Forms;
using ExcelWorkbook1.Models;
using ExcelWorkbook1.Utils;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using Label = System.Windows.Forms.Label;
using TextBox = System.Windows.Forms.TextBox;

namespace ExcelWorkbook1.Forms
{
    /// <summary>
    /// Form state lives in the fields below, and the Excel sheets are reached through
    /// Globals.ThisWorkbook, so every handler runs against the open workbook.
    /// </summary>
    public class ConfiguracionNomina : Form
    {
        /// <summary>
        /// Rebuilt on each click of the incidencias button: one entry per grid column, plus two
        /// more for overtime and incapacities. It is handed to DetalleNomina.
        /// </summary>
        private List<EmpleadoKeyValue> listaValoresEmpleado;
        private ComboBox combo_Periodicidad;
        private Label lbl_Periodicidad;
        private Label lbl_FechaInicialPago;
        private Label label1;
        private ComboBox combo_TipoNomina;
        private Label label2;
        private TextBox txt_DiasPeriodo;
        private Label label3;
        private Label label4;
        private Button btn_CapturarNomina;
        private DataGridView grid_Nomina;
        private Button btn_VisualizarTotales;
        private DateTimePicker dtpFechaInicial;
        private DateTimePicker dtpFechaFinalPago;
        private DateTimePicker dtpFechaPago;
        private Button btn_IncidenciasTemporales;
        /// <summary>
        /// Created here rather than in InitializeComponent, and placed over the grid's first header
        /// cell by AparienciaDelGrid so that it ticks or clears every row.
        /// </summary>
        private CheckBox chkSeleccionarTodos = new CheckBox();
        private DataTable table = new DataTable();
        /// <summary>
        /// Set to true by VisualizarTotales only when it wrote at least one employee. The button
        /// handler reads it to decide between closing the form and warning the user.
        /// </summary>
        private bool filasSeleccionadas = false;
        /// <summary>
        /// The row last clicked in the grid. The incidencias button needs it, so nothing opens
        /// until a cell has been clicked.
        /// </summary>
        private DataGridViewRow filaActiva;
        private System.ComponentModel.IContainer components = null;

        public ConfiguracionNomina()
        {
            InitializeComponent();
        }

        #region Métodos privados

        /// <summary>
        /// The grid is loaded through Conf_Empleados.PopulateGrid. "Visualizar Totales" is enabled only
        /// when at least one row came back.
        /// </summary>
        private void InicializarTabla()
        {
            // PopulateGrid fills grid_Nomina and its DataSource. AparienciaDelGrid later casts
            // that DataSource to DataTable, so it must be one.
            var confEmpleados = new Conf_Empleados();
            confEmpleados.PopulateGrid(grid_Nomina, true);
            AparienciaDelGrid();
            // Nothing in this form sets the button back to disabled, so once enabled it stays
            // enabled.
            if (grid_Nomina.Rows.Count > 0)
            {
                btn_VisualizarTotales.Enabled = true;
            }
        }

        /// <summary>
        /// Styles the tick column and hides rows whose PERIODICIDAD PAGO text differs from the
        /// Descripcion of the chosen periodicity. Example: choosing "Quincenal" leaves only rows
        /// whose cell reads exactly "Quincenal".
        /// </summary>
        private void AparienciaDelGrid()
        {
            //DIMENSIONES DE COLUMNA CHECKBOX (1° COLUMNA)
            grid_Nomina.Columns[0].Width = 30;
            // A 15x15 box at (10,5) inside the 30-pixel-wide first column sits over that column's
            // header cell.
            chkSeleccionarTodos.Size = new System.Drawing.Size(15, 15);
            chkSeleccionarTodos.BackColor = System.Drawing.Color.Transparent;
            chkSeleccionarTodos.Padding = new Padding(0);
            chkSeleccionarTodos.Margin = new Padding(0);
            chkSeleccionarTodos.Text = "";
            chkSeleccionarTodos.Checked = false;
            grid_Nomina.Controls.Add(chkSeleccionarTodos);
            DataGridViewHeaderCell header = grid_Nomina.Columns[0].HeaderCell;
            chkSeleccionarTodos.Location = new System.Drawing.Point(10, 5);
            // The handler is attached each time this method runs.
            chkSeleccionarTodos.CheckedChanged += new EventHandler(chkSeleccionarTodos_CheckedChanged);
            //OCULTAR EMPLEADOS CUYA PERIODICIDAD DE PAGO SEA DIFERENTE A LA ESCOGIDA
            // Mono no deja ocultar la fila de la posición actual aunque el enlace esté suspendido,
            // así que la posición pasa antes a la primera fila de la periodicidad escogida; si no hay
            // ninguna, la vista de la tabla queda vacía.
            var primeraFila = grid_Nomina.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells["PERIODICIDAD PAGO"].Value.ToString() == (combo_Periodicidad.SelectedItem as EmpleadoKeyValue).Descripcion);
            if (primeraFila != null) grid_Nomina.CurrentCell = primeraFila.Cells[0];
            else ((DataTable)grid_Nomina.DataSource).DefaultView.RowFilter = "1 = 0";
            // Row.Visible is changed with binding suspended on the grid's CurrencyManager, then
            // the grid is redrawn.
            foreach (DataGridViewRow row in grid_Nomina.Rows)
            {
                CurrencyManager currencyManager = (CurrencyManager)BindingContext[grid_Nomina.DataSource];
                if (row.Cells["PERIODICIDAD PAGO"].Value.ToString() != (combo_Periodicidad.SelectedItem as EmpleadoKeyValue).Descripcion)
                {
                    currencyManager.SuspendBinding();
                    row.Visible = false;
                    currencyManager.ResumeBinding();
                }
                grid_Nomina.Refresh();
            }
        }

        /// <summary>
        /// Scans row 1 of the CATALOGOS used range for any header whose uppercased text contains
        /// nombreColumna, so the caller must pass it in upper case. Every non-blank cell below a
        /// matching header is added, including those from more than one matching column and any
        /// duplicates. Indices are relative to UsedRange, so row 1 is the first used row of the
        /// sheet.
        /// </summary>
        private void ExtraerItemsDeCatalogo(string nombreColumna, ComboBox combo)
        {
            Worksheet catalogoSheet = Globals.ThisWorkbook.Worksheets["CATALOGOS"];
            Range usedRange = catalogoSheet.UsedRange;
            for (int columnIndex = 1; columnIndex <= usedRange.Columns.Count; columnIndex++)
            {
                if (usedRange.Cells[1, columnIndex].Text.ToUpper().Contains(nombreColumna))
                {
                    for (int rowIndex = 2; rowIndex <= usedRange.Rows.Count; rowIndex++)
                    {
                        if (usedRange.Rows[rowIndex][columnIndex].Text != "")
                        {
                            combo.Items.Add(usedRange.Rows[rowIndex][columnIndex].Text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes each ticked, visible grid row into NOMINA, starting at sheet row 7 and moving
        /// down one row per employee. Rows whose employee NominaController.GetEmpleado cannot find
        /// are skipped without using up a sheet row, so the written rows stay contiguous.
        /// </summary>
        private void VisualizarTotales()
        {
            //Variables de activación de Hoja
            Worksheet nominaSheet = Globals.ThisWorkbook.Worksheets["NOMINA"];
            Worksheet empleadosSheet = Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            Range nominaSheetRange = nominaSheet.UsedRange;
            Range rowsEmpleados = empleadosSheet.UsedRange;

            //Desbloquear y activar Hoja1 NOMINA
            ((Worksheet)Globals.ThisWorkbook.Sheets["NOMINA"]).Unprotect();
            // The sheet is unprotected and unlocked before writing, and locked and protected again
            // at the end of the method.
            if (nominaSheetRange.Locked == true)
            {
                nominaSheetRange.Locked = false;
            }


            //Extraer valores de nómina y crear lista
            int counter = 7;
            List<EmpleadoNominaModel> listaNomina = new List<EmpleadoNominaModel>();
            foreach (DataGridViewRow row in grid_Nomina.Rows)
            {
                if (row.Visible)
                {
                    // Cells 1 and 2 carry the employee key and name that
                    // NominaController.GetEmpleado uses to look up the full record.
                    string gridEmpleadoID = row.Cells[1].Value.ToString();
                    string gridEmpleadoNombre = row.Cells[2].Value.ToString();
                    
                    //COMPROBAR CHECK
                    if (row.Cells[0].Value.ToString().ToUpper() == "TRUE")
                    {
                        var empleado = NominaController.GetEmpleado(gridEmpleadoID, gridEmpleadoNombre);
                        if (empleado != null)
                        {
                            empleado.FechaInicialPago = dtpFechaInicial.Value;
                            empleado.FechaFinalPago = dtpFechaFinalPago.Value;
                            empleado.FechaPago = dtpFechaPago.Value;
                            // The sheet row number is stored on the employee record, so later code
                            // can find the employee's line in NOMINA.
                            empleado.RowValueNomina = counter.ToString();

                            // The whole A:U span of the row gets height 25, although data is
                            // written only into A through D and F through R.
                            nominaSheetRange.Range["A" + counter, "U" + counter].RowHeight = 25;

                            nominaSheetRange.Range["A" + counter].Value2 = empleado.Clave;
                            nominaSheetRange.Range["B" + counter].Value2 = empleado.Nombre;
                            nominaSheetRange.Range["C" + counter].Value2 = empleado.RFC;
                            nominaSheetRange.Range["D" + counter].Value2 = empleado.Curp;
                            nominaSheetRange.Range["F" + counter].Value2 = empleado.FechaIngreso;
                            nominaSheetRange.Range["G" + counter].Value2 = empleado.FechaInicialPago;
                            nominaSheetRange.Range["H" + counter].Value2 = empleado.FechaFinalPago;
                            nominaSheetRange.Range["I" + counter].Value2 = empleado.FechaPago;

                            nominaSheetRange.Range["J" + counter].Value2 = empleado.DiasTrabajados;
                            nominaSheetRange.Range["K" + counter].Value2 = empleado.SalarioDiario;
                            nominaSheetRange.Range["L" + counter].Value2 = empleado.SalarioDiarioIntegrado;
                            nominaSheetRange.Range["M" + counter].Value2 = empleado.TotalIncapacidades;
                            nominaSheetRange.Range["N" + counter].Value2 = empleado.TotalHorasExtra;
                            nominaSheetRange.Range["O" + counter].Value2 = empleado.TotalPercepciones;
                            nominaSheetRange.Range["P" + counter].Value2 = empleado.TotalDeducciones;
                            // Column Q gets a live formula rather than a value. For counter 7 it
                            // is "=O7 - P7", perceptions minus deductions.
                            nominaSheetRange.Range["Q" + counter].Value2 = "=O" + counter + " - P" + counter;
                            nominaSheetRange.Range["R" + counter].Value2 = empleado.status.ToString();
                            listaNomina.Add(empleado);
                            counter += 1;
                        }
                    }
                }
            }

            // The global list and the save happen only when something was written. Otherwise
            // globalListaNomina stays as the click handler left it, emptied.
            if (listaNomina.Count > 0)
            {
                NominaController.globalListaNomina = listaNomina;
                nominaSheet.Activate();
                filasSeleccionadas = true;
                Globals.ThisWorkbook.Save();
            }

            //Bloquear Hoja1 NOMINA
            nominaSheetRange.Locked = true;
            ((Worksheet)Globals.ThisWorkbook.Sheets["NOMINA"]).Protect();
        }

        #endregion

        #region Eventos
        private void btn_CapturarNomina_Click(object sender, EventArgs e)
        {
            // All three inputs must be non-empty. txt_DiasPeriodo is filled only from the
            // periodicity choice, so in practice this checks both combos.
            if ((combo_Periodicidad.Text != "" && txt_DiasPeriodo.Text != "" && combo_TipoNomina.Text != ""))
            {
                InicializarTabla();
                // Temporary perceptions, deductions and hours or incapacities kept in
                // NominaController are cleared each time a new capture starts.
                NominaController.DeletePercepcionesTemporalesFromList();
                NominaController.DeleteDeduccionesTemporalesFromList();
                NominaController.DeleteAllHorasIncapacidades();
            }
            else
            {
                MessageBox.Show("   Llenar toda la información", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void ConfiguracionNomina_Load(object sender, EventArgs e)
        {
            // The combo expects EmpleadoKeyValue items. It shows their Descripcion, and the
            // selection handler reads their Clave.
            foreach (var item in Helper.GetCombo("K", "J", 2, false))
            {
                combo_Periodicidad.Items.Add(item);
            }
            ExtraerItemsDeCatalogo("TIPO_NOMINA", combo_TipoNomina);
        }

        private void combo_Periodicidad_SelectedIndexChanged(object sender, EventArgs e)
        {
            txt_DiasPeriodo.Text = ((sender as ComboBox).SelectedItem as EmpleadoKeyValue).Clave;
        }

        /// <summary>
        /// The grid is read-only, so clicking any cell of a row flips that row's tick in column 0
        /// in code. It also records the row for the incidencias button.
        /// </summary>
        private void grid_Nomina_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                filaActiva = grid_Nomina.Rows[e.RowIndex];

                // This cast assumes column 0 holds a bool for every row.
                if ((bool)grid_Nomina.Rows[e.RowIndex].Cells[0].Value == true)
                {
                    grid_Nomina.Rows[e.RowIndex].Cells[0].Value = false;
                }
                else
                {
                    grid_Nomina.Rows[e.RowIndex].Cells[0].Value = true;
                }
            }
        }

        /// <summary>
        /// Ticks or clears column 0 of every grid row, including hidden ones. VisualizarTotales
        /// only writes rows that are both ticked and visible.
        /// </summary>
        private void chkSeleccionarTodos_CheckedChanged(object sender, EventArgs e)
        {
            DataGridViewRow row;
            if (chkSeleccionarTodos.Checked == false)
            {
                foreach (Object objRow in grid_Nomina.Rows)
                {
                    row = (DataGridViewRow)objRow;
                    row.Cells[0].Value = false;
                }
            }
            else if (chkSeleccionarTodos.Checked == true)
            {
                foreach (Object objRow in grid_Nomina.Rows)
                {
                    row = (DataGridViewRow)objRow;
                    row.Cells[0].Value = true;
                }
                if (grid_Nomina.Rows.Count > 0)
                {
                    grid_Nomina.Rows[0].Cells[0].Value = true;
                }
            }
        }

        /// <summary>
        /// The NOMINA sheet and the global list are emptied before the write, so rows from an
        /// earlier run never mix with the new ones. The Hoja1 stamping button is enabled at this
        /// point. If nothing was written, the form stays open with a warning.
        /// </summary>
        private void btn_VisualizarTotales_Click(object sender, EventArgs e)
        {
            NominaController.VaciarSheetNomina();
            NominaController.globalListaNomina.Clear();
            Hoja1.botonTimbrar.Enabled = true;
            Hoja1.botonTimbrar.Text = "Finalizar Nómina y Timbrar";
            VisualizarTotales();
            if (filasSeleccionadas)
            {
                Close();
            }
            else
            {
                MessageBox.Show("    Selecciona al menos un registro    ", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Keeps the final pay date no earlier than the initial one. Example: moving the initial
        /// date to the 15th while the final date is the 10th pushes the final date to the 15th.
        /// </summary>
        private void dtpFechaInicial_ValueChanged(object sender, EventArgs e)
        {
            if (dtpFechaFinalPago.Value < dtpFechaInicial.Value)
            {
                dtpFechaFinalPago.Value = dtpFechaInicial.Value;
            }
        }

        /// <summary>
        /// Setting the value here raises this same event again, but the dates are equal by then, so
        /// it stops after one round.
        /// </summary>
        private void dtpFechaFinalPago_ValueChanged(object sender, EventArgs e)
        {
            if (dtpFechaFinalPago.Value < dtpFechaInicial.Value)
            {
                dtpFechaFinalPago.Value = dtpFechaInicial.Value;
            }
        }

        private void btn_IncidenciasTemporales_Click(object sender, EventArgs e)
        {
            // Both a selected row and a row clicked earlier are required. With MultiSelect off, at
            // most one row is selected.
            if (grid_Nomina.SelectedRows.Count > 0 && filaActiva != null)
            {
                listaValoresEmpleado = new List<EmpleadoKeyValue>();
                for (var i = 0; i < grid_Nomina.Columns.Count; i++)
                {
                    var entradaColumna = new EmpleadoKeyValue();
                    entradaColumna.Clave = grid_Nomina.Columns[i].HeaderText;
                    // Each entry pairs a column header with the active row's cell text. This
                    // assumes no cell value is null.
                    entradaColumna.Descripcion = filaActiva.Cells[i].Value.ToString();
                    listaValoresEmpleado.Add(entradaColumna);
                }

                //Extraer Horas Extra e Incapacidades
                Worksheet empleadosSheet = Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
                // Overtime and incapacities are read from columns HG and HH of the EMPLEADOS used
                // range, at row FilaHoja(filaActiva) + 2. If FilaHoja returns 5, the cells are HG7
                // and HH7.
                Range rowsEmpleados = empleadosSheet.UsedRange;
                // Appending "" turns a null Value2 from an empty cell into an empty string. Extra
                // keeps the cell address next to its value.
                var entradaHrExtra = new EmpleadoKeyValue()
                {
                    Clave = "HorasExtra",
                    Descripcion = rowsEmpleados.Range["HG" + (Conf_Empleados.FilaHoja(filaActiva) + 2)].Value2 + "",
                    Extra = "HG" + (Conf_Empleados.FilaHoja(filaActiva) + 2),
                };
                var entradaIncapacidades = new EmpleadoKeyValue()
                {
                    Clave = "Incapacidades2",
                    Descripcion = rowsEmpleados.Range["HH" + (Conf_Empleados.FilaHoja(filaActiva) + 2)].Value2 + "",
                    Extra = "HH" + (Conf_Empleados.FilaHoja(filaActiva) + 2),
                };
                listaValoresEmpleado.Add(entradaHrExtra);
                listaValoresEmpleado.Add(entradaIncapacidades);

                // ShowDialog blocks until DetalleNomina closes. The same FilaHoja row number is
                // passed along with the list.
                var detalleNominaForm = new DetalleNomina(listaValoresEmpleado, Conf_Empleados.FilaHoja(filaActiva), true);
                detalleNominaForm.ShowDialog();
            }
            else
            {
                MessageBox.Show("Seleccione un registro");
            }
        }

        #endregion

        #region Diseñador de código generado

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. txt_DiasPeriodo and btn_VisualizarTotales start disabled, and the grid
        /// is read-only with single full-row selection, so ticking happens only through
        /// grid_Nomina_CellClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.combo_Periodicidad = new System.Windows.Forms.ComboBox();
            this.lbl_Periodicidad = new System.Windows.Forms.Label();
            this.lbl_FechaInicialPago = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.combo_TipoNomina = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_DiasPeriodo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.grid_Nomina = new System.Windows.Forms.DataGridView();
            this.dtpFechaInicial = new System.Windows.Forms.DateTimePicker();
            this.dtpFechaFinalPago = new System.Windows.Forms.DateTimePicker();
            this.dtpFechaPago = new System.Windows.Forms.DateTimePicker();
            this.btn_IncidenciasTemporales = new System.Windows.Forms.Button();
            this.btn_VisualizarTotales = new System.Windows.Forms.Button();
            this.btn_CapturarNomina = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid_Nomina)).BeginInit();
            this.SuspendLayout();
            // 
            // combo_Periodicidad
            // 
            this.combo_Periodicidad.DisplayMember = "Descripcion";
            this.combo_Periodicidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Periodicidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combo_Periodicidad.FormattingEnabled = true;
            this.combo_Periodicidad.Location = new System.Drawing.Point(132, 31);
            this.combo_Periodicidad.Name = "combo_Periodicidad";
            this.combo_Periodicidad.Size = new System.Drawing.Size(151, 24);
            this.combo_Periodicidad.TabIndex = 18;
            this.combo_Periodicidad.ValueMember = "Descripcion";
            this.combo_Periodicidad.SelectedIndexChanged += new System.EventHandler(this.combo_Periodicidad_SelectedIndexChanged);
            // 
            // lbl_Periodicidad
            // 
            this.lbl_Periodicidad.AutoSize = true;
            this.lbl_Periodicidad.Location = new System.Drawing.Point(45, 36);
            this.lbl_Periodicidad.Name = "lbl_Periodicidad";
            this.lbl_Periodicidad.Size = new System.Drawing.Size(65, 13);
            this.lbl_Periodicidad.TabIndex = 17;
            this.lbl_Periodicidad.Text = "Periodicidad";
            // 
            // lbl_FechaInicialPago
            // 
            this.lbl_FechaInicialPago.AutoSize = true;
            this.lbl_FechaInicialPago.Location = new System.Drawing.Point(353, 31);
            this.lbl_FechaInicialPago.Name = "lbl_FechaInicialPago";
            this.lbl_FechaInicialPago.Size = new System.Drawing.Size(95, 13);
            this.lbl_FechaInicialPago.TabIndex = 19;
            this.lbl_FechaInicialPago.Text = "Fecha Inicial Pago";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(358, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Fecha Final Pago";
            // 
            // combo_TipoNomina
            // 
            this.combo_TipoNomina.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_TipoNomina.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.combo_TipoNomina.FormattingEnabled = true;
            this.combo_TipoNomina.Location = new System.Drawing.Point(132, 115);
            this.combo_TipoNomina.Name = "combo_TipoNomina";
            this.combo_TipoNomina.Size = new System.Drawing.Size(151, 24);
            this.combo_TipoNomina.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Tipo de nómina";
            // 
            // txt_DiasPeriodo
            // 
            this.txt_DiasPeriodo.Enabled = false;
            this.txt_DiasPeriodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_DiasPeriodo.Location = new System.Drawing.Point(132, 75);
            this.txt_DiasPeriodo.Name = "txt_DiasPeriodo";
            this.txt_DiasPeriodo.Size = new System.Drawing.Size(56, 23);
            this.txt_DiasPeriodo.TabIndex = 26;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Días período";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(369, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Fecha de pago";
            // 
            // grid_Nomina
            // 
            this.grid_Nomina.AllowUserToAddRows = false;
            this.grid_Nomina.AllowUserToDeleteRows = false;
            this.grid_Nomina.AllowUserToResizeRows = false;
            this.grid_Nomina.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.grid_Nomina.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_Nomina.Location = new System.Drawing.Point(43, 217);
            this.grid_Nomina.MultiSelect = false;
            this.grid_Nomina.Name = "grid_Nomina";
            this.grid_Nomina.ReadOnly = true;
            this.grid_Nomina.RowHeadersVisible = false;
            this.grid_Nomina.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_Nomina.Size = new System.Drawing.Size(767, 247);
            this.grid_Nomina.TabIndex = 30;
            this.grid_Nomina.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_Nomina_CellClick);
            // 
            // dtpFechaInicial
            // 
            this.dtpFechaInicial.Location = new System.Drawing.Point(470, 31);
            this.dtpFechaInicial.Name = "dtpFechaInicial";
            this.dtpFechaInicial.Size = new System.Drawing.Size(200, 20);
            this.dtpFechaInicial.TabIndex = 32;
            this.dtpFechaInicial.ValueChanged += new System.EventHandler(this.dtpFechaInicial_ValueChanged);
            // 
            // dtpFechaFinalPago
            // 
            this.dtpFechaFinalPago.Location = new System.Drawing.Point(470, 73);
            this.dtpFechaFinalPago.Name = "dtpFechaFinalPago";
            this.dtpFechaFinalPago.Size = new System.Drawing.Size(200, 20);
            this.dtpFechaFinalPago.TabIndex = 33;
            this.dtpFechaFinalPago.ValueChanged += new System.EventHandler(this.dtpFechaFinalPago_ValueChanged);
            // 
            // dtpFechaPago
            // 
            this.dtpFechaPago.Location = new System.Drawing.Point(470, 120);
            this.dtpFechaPago.Name = "dtpFechaPago";
            this.dtpFechaPago.Size = new System.Drawing.Size(200, 20);
            this.dtpFechaPago.TabIndex = 34;
            // 
            // btn_IncidenciasTemporales
            // 
            this.btn_IncidenciasTemporales.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_IncidenciasTemporales.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_IncidenciasTemporales.Location = new System.Drawing.Point(492, 166);
            this.btn_IncidenciasTemporales.Name = "btn_IncidenciasTemporales";
            this.btn_IncidenciasTemporales.Size = new System.Drawing.Size(152, 36);
            this.btn_IncidenciasTemporales.TabIndex = 35;
            this.btn_IncidenciasTemporales.Text = "Percepciones y decucciones temporales";
            this.btn_IncidenciasTemporales.UseVisualStyleBackColor = true;
            this.btn_IncidenciasTemporales.Click += new System.EventHandler(this.btn_IncidenciasTemporales_Click);
            // 
            // btn_VisualizarTotales
            // 
            this.btn_VisualizarTotales.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_VisualizarTotales.Enabled = false;
            this.btn_VisualizarTotales.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_VisualizarTotales.Image = Properties.Resources.ver;
            this.btn_VisualizarTotales.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_VisualizarTotales.Location = new System.Drawing.Point(372, 480);
            this.btn_VisualizarTotales.Name = "btn_VisualizarTotales";
            this.btn_VisualizarTotales.Size = new System.Drawing.Size(150, 37);
            this.btn_VisualizarTotales.TabIndex = 31;
            this.btn_VisualizarTotales.Text = "     Visualizar Totales";
            this.btn_VisualizarTotales.UseVisualStyleBackColor = true;
            this.btn_VisualizarTotales.Click += new System.EventHandler(this.btn_VisualizarTotales_Click);
            // 
            // btn_CapturarNomina
            // 
            this.btn_CapturarNomina.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CapturarNomina.Image = Properties.Resources.editar1;
            this.btn_CapturarNomina.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_CapturarNomina.Location = new System.Drawing.Point(667, 166);
            this.btn_CapturarNomina.Name = "btn_CapturarNomina";
            this.btn_CapturarNomina.Size = new System.Drawing.Size(143, 36);
            this.btn_CapturarNomina.TabIndex = 29;
            this.btn_CapturarNomina.Text = "   Capturar Nomina";
            this.btn_CapturarNomina.UseVisualStyleBackColor = true;
            this.btn_CapturarNomina.Click += new System.EventHandler(this.btn_CapturarNomina_Click);
            // 
            // ConfiguracionNomina
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 529);
            this.Controls.Add(this.btn_IncidenciasTemporales);
            this.Controls.Add(this.dtpFechaPago);
            this.Controls.Add(this.dtpFechaFinalPago);
            this.Controls.Add(this.dtpFechaInicial);
            this.Controls.Add(this.btn_VisualizarTotales);
            this.Controls.Add(this.grid_Nomina);
            this.Controls.Add(this.btn_CapturarNomina);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_DiasPeriodo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.combo_TipoNomina);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_FechaInicialPago);
            this.Controls.Add(this.combo_Periodicidad);
            this.Controls.Add(this.lbl_Periodicidad);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfiguracionNomina";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración Nomina";
            this.Load += new System.EventHandler(this.ConfiguracionNomina_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid_Nomina)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

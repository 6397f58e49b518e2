/*
 * Shows the employees stored on the EMPLEADOS worksheet in a grid, filters them by the start of
 * the second column, and opens the add, edit and fixed-payroll dialogs or deletes an employee.
 * PopulateGrid turns the sheet's header row and data rows into a DataTable bound to the grid and
 * shows only a few identity columns. A clicked row is kept in filaActiva; every button needs both
 * that row and a grid selection. FilaHoja turns the row into its table index, and adding 2 gives
 * the sheet row that is read or deleted. A delete removes both the sheet row and the table row, so
 * the two stay aligned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ExcelWorkbook1.General.Forms;
using ExcelWorkbook1.Models;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelWorkbook1.Forms
{
    public class Conf_Empleados : Form
    {
       
        /// <summary>
        /// Last row clicked in the grid, set by dgvEmpleados_CellClick and read by the three record
        /// buttons; btn_Borrar_Click replaces it with the selected row. It stays null until the
        /// first click.
        /// </summary>
        private DataGridViewRow filaActiva;
        /// <summary>
        /// Rebuilt on each btn_Incidencias_Click and handed to the DetalleNomina dialog.
        /// </summary>
        private List<EmpleadoKeyValue> listaValoresEmpleado;

        private TabPage tabPage1;
        private TabControl tcConfEmpleados;
        private Label label1;
        private TextBox tbBuscarEmpleado;
        private Button btnNuevoEmpleado;
        private DataGridView dgvEmpleados;
        private Button btn_Incidencias;
        private Button btn_Borrar;
        private Button btn_EditarExistente;
        private ToolTip toolTip_Ayudas;
        private IContainer components = null;

        public Conf_Empleados()
        {
            InitializeComponent();
        }

        private void Conf_Empleados_Load(object sender, EventArgs e)
        {
            // No checkbox column here, so grid column 1 is the sheet's second column, which the
            // search and the delete confirmation read.
            PopulateGrid(dgvEmpleados,false);
            // Clears the selection of the first row so nothing looks chosen after loading; the
            // buttons still need a click, because filaActiva is null until then.
            if (dgvEmpleados.Rows.Count != 0)
            {
                dgvEmpleados.Rows[0].Selected = false;
            }
        }

        /// <summary>
        /// Builds a new DataTable from the used range of EMPLEADOS and binds it to the given grid.
        /// When agregarCheckBox is true, a bool column named " " comes first.
        /// </summary>
        internal void PopulateGrid(DataGridView grid, bool agregarCheckBox)
        {
            DataTable dataTable = new DataTable();
            Excel.Worksheet sheet = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            Excel.Range excelRange = sheet.UsedRange;
            Excel.Range xlRange = sheet.Range["A1", "AF1"];

            

            int NumberOfColumns = 0;

            if (agregarCheckBox)
            {
                dataTable.Columns.Add(" ", typeof(bool));
            }

            // Headers are read one by one and reading stops at the first empty one. For example,
            // if A, B and C have headers and D is empty, only 3 columns are kept, even if E has a
            // header.
            for (int i = 1; i < excelRange.Columns.Count + 1; i++)
            {
                if (excelRange.Columns.Cells[i].Text != "")
                {
                            dataTable.Columns.Add(excelRange.Columns.Cells[i].Text);
                       
                }
                else
                {
                    break;
                }
                NumberOfColumns++;
            }

            // Data rows run from sheet row 2 to the last used row. Each row array holds the
            // checkbox value, if any, then one text per header, so it lines up with the table's
            // columns.
            for (int i = 2; i < excelRange.Rows.Count + 1; i++)
            {

                List<string> valoresFila = new List<string>();

                if (agregarCheckBox) 
                {
                    // The checkbox cell starts unchecked.
                    valoresFila.Add("false");
                }


                for (int j = 1; j <= NumberOfColumns; j++)
                {
                    if (excelRange.Cells[1, j].Text != "")
                    {
                        valoresFila.Add(excelRange.Cells[i, j].Text);
                    }
                }

                dataTable.Rows.Add(valoresFila.ToArray());
            }

            // Clearing the source first makes the grid drop the old generated columns before it
            // binds the new table.
            grid.DataSource = null;
            grid.DataSource = dataTable;
            grid.Refresh();

            // Matching uses the upper-cased header. " " and "PUESTO" must match exactly; the other
            // words only need to appear in it. For example, "NOMBRE COMPLETO" is shown but "PUESTO
            // ANTERIOR" is hidden.
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.HeaderText.ToUpper() == " " 
                    || column.HeaderText.ToUpper().Contains("NOMBRE") 
                    || column.HeaderText.ToUpper().Contains("NSS") 
                    || column.HeaderText.ToUpper().Contains("RFC") 
                    || column.HeaderText.ToUpper().Contains("CURP") 
                    || column.HeaderText.ToUpper().Contains("DEPARTAMENTO") 
                    || column.HeaderText.ToUpper() == "PUESTO"
                    || column.HeaderText.ToUpper().Contains("FECHA_INGRESO")
                    || column.HeaderText.ToUpper().Contains("PERIODICIDAD PAGO"))
                    column.Visible = true;
                else
                    column.Visible= false;
            }
        }

        private void btnNuevoEmpleado_Click(object sender, EventArgs e)
        {
            // The grid is passed to the dialog, which can use it once the new employee is saved.
            NuevoEmpleado nuevoEmpleado = new NuevoEmpleado(dgvEmpleados);
            nuevoEmpleado.ShowDialog();
        }

        private void btn_Incidencias_Click(object sender, EventArgs e)
        {
            // Needs both a selected row and a clicked row. Otherwise the user is only asked to
            // select one.
            if (dgvEmpleados.SelectedRows.Count > 0 && filaActiva != null && filaActiva.Index != -1)
            {
                listaValoresEmpleado = new List<EmpleadoKeyValue>();
                // Takes every grid column, hidden ones included, as header/value pairs in grid
                // column order.
                for (int i = 0; i < dgvEmpleados.Columns.Count; i++)
                {
                    EmpleadoKeyValue empleadoKeyValue = new EmpleadoKeyValue();
                    empleadoKeyValue.Clave = dgvEmpleados.Columns[i].HeaderText;
                    empleadoKeyValue.Descripcion = filaActiva.Cells[i].Value.ToString();
                    listaValoresEmpleado.Add(empleadoKeyValue);
                }

                Excel.Worksheet sheet = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
                Excel.Range excelRange = sheet.UsedRange;

                // Two more entries come straight from the sheet. Extra holds the cell address, and
                // Value2 + "" turns an empty cell into an empty string.
                EmpleadoKeyValue entradaHrExtra = new EmpleadoKeyValue();
                EmpleadoKeyValue entradaIncapacidades = new EmpleadoKeyValue();

                entradaHrExtra.Clave = "HorasExtra";
                // Table row N maps to sheet row N + 2 because sheet row 1 holds the headers and
                // table row 0 is sheet row 2. Example: table row 3 reads HG5. This holds only while
                // no sheet rows were inserted since loading; sorting the grid doesn't change it.
                entradaHrExtra.Descripcion = excelRange.Range["HG" + (FilaHoja(filaActiva) + 2)].Value2 + "";
                entradaHrExtra.Extra = "HG" + (FilaHoja(filaActiva) + 2);

                entradaIncapacidades.Clave = "Incapacidades2";
                entradaIncapacidades.Descripcion = excelRange.Range["HH" + (FilaHoja(filaActiva) + 2)].Value2 + "";
                entradaIncapacidades.Extra = "HH" + (FilaHoja(filaActiva) + 2);

                listaValoresEmpleado.Add(entradaHrExtra);
                listaValoresEmpleado.Add(entradaIncapacidades);

                // The dialog receives the table row index itself, not the sheet row.
                DetalleNomina incidenciasNomina = new DetalleNomina(listaValoresEmpleado, FilaHoja(filaActiva));
                incidenciasNomina.ShowDialog();
            }
            else
            {
                MessageBox.Show("Seleccione un registro");
            }
        }

        private void dgvEmpleados_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row give RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                filaActiva = dgvEmpleados.Rows[e.RowIndex];
            }
        }



        private void tbBuscarEmpleado_TextChanged(object sender, EventArgs e)
        {
            // Mono no deja ocultar la fila de la posición actual aunque el enlace esté suspendido,
            // así que la posición pasa antes a la primera fila que coincide; si ninguna coincide,
            // la vista de la tabla queda vacía hasta la siguiente búsqueda.
            var vista = ((DataTable)dgvEmpleados.DataSource).DefaultView;
            // Clearing the filter rebuilds the view, so rows hidden by the last search come back
            // before the new text is matched.
            vista.RowFilter = "";
            // Matching is a case-insensitive prefix test on column 1. Empty text matches every
            // row, so all rows show again.
            var primeraFila = dgvEmpleados.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells[1].Value.ToString().ToUpper().StartsWith(tbBuscarEmpleado.Text.ToUpper()));
            if (primeraFila != null)
            {
                primeraFila.Visible = true;
                dgvEmpleados.CurrentCell = primeraFila.Cells[1];
            }
            else vista.RowFilter = "1 = 0";
            // Rows that don't match are hidden one at a time while the currency manager's binding
            // is suspended.
            foreach (DataGridViewRow row in dgvEmpleados.Rows)
            {
                if (row.Cells[1].Value.ToString().ToUpper().StartsWith(tbBuscarEmpleado.Text.ToUpper()))
                {
                  row.Visible = true;
                
                }
                else
                {
                    var currencyManager = (CurrencyManager)BindingContext[dgvEmpleados.DataSource];
                    currencyManager.SuspendBinding();
                    row.Visible = false;
                    currencyManager.ResumeBinding();
                }
            }
        }

        private void btn_Borrar_Click(object sender, EventArgs e)
        {
            // MultiSelect is off in the designer, so SelectedRows[0] is the only selected row.
            if (dgvEmpleados.SelectedRows.Count > 0 && filaActiva != null)
            {
                // The row to delete is taken from the current selection before the confirmation,
                // so the confirmed name and the deleted row are the same.
                filaActiva = dgvEmpleados.SelectedRows[0];
                var resultadoBorrar = MessageBox.Show("Esta seguro que desea borrar el registro del empleado " + filaActiva.Cells[1].Value.ToString() + " de forma permanente?", "Advertencia", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (resultadoBorrar == DialogResult.Yes)
                {
                    Excel.Worksheet sheet = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
                    Excel.Range excelRange = sheet.UsedRange;
                    Excel.Range Line1 = sheet.Range["A" + (FilaHoja(filaActiva)+2) + ":A" + (FilaHoja(filaActiva)+2)];

                    // The sheet is unprotected and the used range unlocked only for the row
                    // delete; both are restored afterwards.
                    sheet.Unprotect();


                    // The sheet row is removed before the table row. The table row still exists at
                    // this point, so FilaHoja can still find its index. After both deletes, later
                    // table rows and later sheet rows each move up by one, and the N + 2 mapping
                    // still holds.
                    excelRange.Locked = false;
                    (excelRange.Rows[(FilaHoja(filaActiva) + 2)] as Excel.Range).EntireRow.Delete();
                    // Bajo Mono, Rows.RemoveAt en una rejilla enlazada quita la última fila; se borra la fila de la tabla.
                    ((DataRowView)filaActiva.DataBoundItem).Delete();
                    // Locking and protection come back only on the Yes path, after both rows are
                    // gone.
                    excelRange.Locked = true;

                    sheet.Protect();



                }
            }
            else
            {
                MessageBox.Show("Ningun empleado está seleccionado", "Info");
                
            }
        }

        /// <summary>
        /// The row's place in the table read from the sheet (its sheet row less 2), which the grid
        /// index stops being once the grid is sorted by a column.
        /// </summary>
        internal static int FilaHoja(DataGridViewRow fila)
        {
            // The grid's DataSource must be the DataTable that PopulateGrid binds.
            return ((DataTable)fila.DataGridView.DataSource).Rows.IndexOf(((DataRowView)fila.DataBoundItem).Row);
        }

        private void btn_EditarExistente_Click(object sender, EventArgs e)
        {

            // Same guard as the fixed-payroll button, written as Index >= 0.
            if (dgvEmpleados.SelectedRows.Count > 0 && filaActiva != null && filaActiva.Index >= 0)
            {
                List<EmpleadoKeyValue> valoresEmpleado = new List<EmpleadoKeyValue>();
                Excel.Worksheet sheet = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
                Excel.Range excelRange = sheet.UsedRange;

                int headeryRowCount = excelRange.Rows.Count;
                int headerColumnCount = excelRange.Columns.Count;


                // Reads the fixed span A:AL of the selected row, 38 cells, whatever the sheet's
                // width. The row index passed on is the table row + 1, which is one less than the
                // sheet row read here.
                Excel.Range CellRange = excelRange.Range["A" + (FilaHoja(filaActiva) + 2), "AL" + (FilaHoja(filaActiva) + 2)];

                // Cell i of the row is paired with header cell i, using the shown text rather than
                // the raw value.
                for (int i = 1; i <= CellRange.Columns.Count; i++)
                {
                    EmpleadoKeyValue empleadoKeyValue = new EmpleadoKeyValue();
                    empleadoKeyValue.Clave = excelRange.Columns.Cells[i].Text;
                    empleadoKeyValue.Descripcion = CellRange.Columns.Cells[i].Text;
                    valoresEmpleado.Add(empleadoKeyValue);
                   
                }

                // The dialog gets the grid, which it can use to show the edited row.
                NuevoEmpleado nuevo = new NuevoEmpleado(valoresEmpleado, FilaHoja(filaActiva) + 1, dgvEmpleados);
                nuevo.ShowDialog();
                
            }
            else
            {
                MessageBox.Show("Selecciona un registro");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only, has no add row and selects whole rows one at a time. Each button
        /// and the search box are wired to their handlers here, and Load fills the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btn_EditarExistente = new System.Windows.Forms.Button();
            this.btn_Borrar = new System.Windows.Forms.Button();
            this.btn_Incidencias = new System.Windows.Forms.Button();
            this.dgvEmpleados = new System.Windows.Forms.DataGridView();
            this.btnNuevoEmpleado = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbBuscarEmpleado = new System.Windows.Forms.TextBox();
            this.tcConfEmpleados = new System.Windows.Forms.TabControl();
            this.toolTip_Ayudas = new System.Windows.Forms.ToolTip(this.components);
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpleados)).BeginInit();
            this.tcConfEmpleados.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btn_EditarExistente);
            this.tabPage1.Controls.Add(this.btn_Borrar);
            this.tabPage1.Controls.Add(this.btn_Incidencias);
            this.tabPage1.Controls.Add(this.dgvEmpleados);
            this.tabPage1.Controls.Add(this.btnNuevoEmpleado);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.tbBuscarEmpleado);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(783, 414);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Listado";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btn_EditarExistente
            // 
            this.btn_EditarExistente.BackColor = System.Drawing.Color.Transparent;
            this.btn_EditarExistente.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_EditarExistente.Image = global::ExcelWorkbook1.Properties.Resources.editar;
            this.btn_EditarExistente.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_EditarExistente.Location = new System.Drawing.Point(655, 356);
            this.btn_EditarExistente.Name = "btn_EditarExistente";
            this.btn_EditarExistente.Size = new System.Drawing.Size(97, 34);
            this.btn_EditarExistente.TabIndex = 7;
            this.btn_EditarExistente.Text = "  Editar";
            this.toolTip_Ayudas.SetToolTip(this.btn_EditarExistente, "Click para editar los datos de el registro seleccionado");
            this.btn_EditarExistente.UseVisualStyleBackColor = false;
            this.btn_EditarExistente.Click += new System.EventHandler(this.btn_EditarExistente_Click);
            // 
            // btn_Borrar
            // 
            this.btn_Borrar.Image = global::ExcelWorkbook1.Properties.Resources.document_delete;
            this.btn_Borrar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Borrar.Location = new System.Drawing.Point(29, 356);
            this.btn_Borrar.Name = "btn_Borrar";
            this.btn_Borrar.Size = new System.Drawing.Size(66, 34);
            this.btn_Borrar.TabIndex = 6;
            this.btn_Borrar.Text = "    Borrar";
            this.btn_Borrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip_Ayudas.SetToolTip(this.btn_Borrar, "Borrar el registro del empleado de forma permanente");
            this.btn_Borrar.UseVisualStyleBackColor = true;
            this.btn_Borrar.Click += new System.EventHandler(this.btn_Borrar_Click);
            // 
            // btn_Incidencias
            // 
            this.btn_Incidencias.Image = global::ExcelWorkbook1.Properties.Resources.info;
            this.btn_Incidencias.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Incidencias.Location = new System.Drawing.Point(528, 356);
            this.btn_Incidencias.Name = "btn_Incidencias";
            this.btn_Incidencias.Size = new System.Drawing.Size(121, 34);
            this.btn_Incidencias.TabIndex = 5;
            this.btn_Incidencias.Text = "Percepciones y \r\n  Deducciones Fijas";
            this.btn_Incidencias.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip_Ayudas.SetToolTip(this.btn_Incidencias, "Click para mostrar las incidencias de el registro seleccionado");
            this.btn_Incidencias.UseVisualStyleBackColor = true;
            this.btn_Incidencias.Click += new System.EventHandler(this.btn_Incidencias_Click);
            // 
            // dgvEmpleados
            // 
            this.dgvEmpleados.AllowUserToAddRows = false;
            this.dgvEmpleados.AllowUserToResizeRows = false;
            this.dgvEmpleados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvEmpleados.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvEmpleados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEmpleados.Location = new System.Drawing.Point(29, 114);
            this.dgvEmpleados.MultiSelect = false;
            this.dgvEmpleados.Name = "dgvEmpleados";
            this.dgvEmpleados.ReadOnly = true;
            this.dgvEmpleados.RowHeadersVisible = false;
            this.dgvEmpleados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEmpleados.Size = new System.Drawing.Size(723, 210);
            this.dgvEmpleados.TabIndex = 4;
            this.dgvEmpleados.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmpleados_CellClick);
            // 
            // btnNuevoEmpleado
            // 
            this.btnNuevoEmpleado.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNuevoEmpleado.Image = global::ExcelWorkbook1.Properties.Resources.add_person;
            this.btnNuevoEmpleado.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNuevoEmpleado.Location = new System.Drawing.Point(613, 58);
            this.btnNuevoEmpleado.Name = "btnNuevoEmpleado";
            this.btnNuevoEmpleado.Size = new System.Drawing.Size(139, 42);
            this.btnNuevoEmpleado.TabIndex = 3;
            this.btnNuevoEmpleado.Text = "     Nuevo Empleado";
            this.toolTip_Ayudas.SetToolTip(this.btnNuevoEmpleado, "Click para agregar un nuevo empleado al registro");
            this.btnNuevoEmpleado.UseVisualStyleBackColor = true;
            this.btnNuevoEmpleado.Click += new System.EventHandler(this.btnNuevoEmpleado_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nombre";
            // 
            // tbBuscarEmpleado
            // 
            this.tbBuscarEmpleado.Location = new System.Drawing.Point(90, 74);
            this.tbBuscarEmpleado.Name = "tbBuscarEmpleado";
            this.tbBuscarEmpleado.Size = new System.Drawing.Size(247, 20);
            this.tbBuscarEmpleado.TabIndex = 0;
            this.tbBuscarEmpleado.TextChanged += new System.EventHandler(this.tbBuscarEmpleado_TextChanged);
            // 
            // tcConfEmpleados
            // 
            this.tcConfEmpleados.AccessibleName = "";
            this.tcConfEmpleados.Controls.Add(this.tabPage1);
            this.tcConfEmpleados.Location = new System.Drawing.Point(12, 10);
            this.tcConfEmpleados.Name = "tcConfEmpleados";
            this.tcConfEmpleados.SelectedIndex = 0;
            this.tcConfEmpleados.Size = new System.Drawing.Size(791, 440);
            this.tcConfEmpleados.TabIndex = 0;
            this.tcConfEmpleados.Tag = "";
            // 
            // Conf_Empleados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 455);
            this.Controls.Add(this.tcConfEmpleados);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Conf_Empleados";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración Empleado";
            this.Load += new System.EventHandler(this.Conf_Empleados_Load);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpleados)).EndInit();
            this.tcConfEmpleados.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

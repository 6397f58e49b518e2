/*
 * Captures a new employee, or edits an existing one, as one row of the EMPLEADOS sheet, with its
 * pick-lists read from the CATALOGOS sheet. Either constructor builds the controls and fills every
 * combo before anything else, and the edit constructor then copies a list of key/value pairs into
 * the controls by matching each key. The text and selection handlers keep validity flags up to
 * date. The save button reads those flags before it writes anything. A valid save unprotects the
 * sheet, writes the row, protects it again, saves the workbook, repopulates the shared grid and
 * closes the form.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ExcelWorkbook1.Models;
using Newtonsoft.Json.Linq;

namespace ExcelWorkbook1.Forms
{
    public partial class NuevoEmpleado : Form
    {
        /// <summary>
        /// Both sheet references are looked up by name when the form object is created, before
        /// either constructor body runs, so each form keeps its own references for its whole life.
        /// </summary>
        private Excel.Worksheet empleadosHoja = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
        private Excel.Worksheet catalogosHoja = (Excel.Worksheet)Globals.ThisWorkbook.Worksheets["CATALOGOS"];
        /// <summary>
        /// Static, so all open instances share one grid, and each constructor overwrites it. On
        /// save, a form refreshes whichever grid was passed to the most recently constructed form.
        /// </summary>
        private static DataGridView gridEmpleados;
        /// <summary>
        /// esValidoRFC and esValidoCURP are set only by the text handlers and are required by the
        /// save button. esNuevo decides whether save looks for a free row or reuses
        /// filaActivaPosicion.
        /// </summary>
        private bool esValidoRFC, esValidoCURP, esNuevo;
        /// <summary>
        /// Both flags start false and change only in their handlers. A form where NSS is never
        /// typed, or where no payment form is ever selected, cannot be saved.
        /// </summary>
        private bool nssValido = false;
        private bool formaPagoValido = false;
        /// <summary>
        /// Used only when editing. Save writes to sheet row filaActivaPosicion + 1, so a position
        /// of 4 writes to row 5.
        /// </summary>
        private int filaActivaPosicion = 0;

        private System.ComponentModel.IContainer components = null;
        private TabControl tab_NuevoEmpleado;
        private TabPage tabPage_RegistrarNuevo;
        private Button btn_Cancelar;
        private Button btn_GuardarRegistro;
        private TextBox txt_NoCuenta;
        private Label lbl_NoCuenta;
        private TextBox txt_Clabe;
        private Label lbl_Clabe;
        private TextBox txt_SDI;
        private Label lbl_SDI;
        private TextBox txt_SD;
        private Label lbl_SD;
        private ComboBox combo_BancoDePago;
        private Label lbl_BancoDePago;
        private ComboBox combo_Departamento;
        private Label lbl_Departamento;
        private ComboBox combo_Puesto;
        private Label lbl_Puesto;
        private Label lbl_FechaIngreso;
        private TextBox txt_CURP;
        private Label lbl_CURP;
        private TextBox txt_RFC;
        private Label lbl_RFC;
        private TextBox txt_Nombre;
        private Label lbl_Nombre;
        private GroupBox grpBox_CondicionesLaborales;
        private ComboBox combo_RiesgoTrabajo;
        private Label lbl_RiesgoTrabajo;
        private ComboBox combo_Jornada;
        private Label lbl_Jornada;
        private ComboBox combo_TipoContrato;
        private Label lbl_TipoContrato;
        private ComboBox combo_TipoRegimen;
        private Label lbl_TipoRegimen;
        private ComboBox combo_Periodicidad;
        private Label lbl_PeriodicidadDePago;
        private TextBox txt_NSS;
        private Label lbl_NSS;
        private TextBox txt_NoEmpleado;
        private Label lbl_NoEmpleado;
        private DateTimePicker date_FechaIngreso;
        private Label lbl_RFCValido;
        private Label lbl_CURPValido;
        private Label lbl_NSSValido;
        private Label lbl_NoEmpleadoValido;
        private Label lbl_CamposObligatorios;
        private Label lbl_NombreValido;
        private GroupBox groupBox1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label lbl_TipoRegimenValido;
        private Label lbl_PeriodicidadPagoValido;
        private Label label1;
        private Label label7;
        private Label label8;
        private TextBox txtLocalidad;
        private TextBox txtReferencia;
        private TextBox txtCP;
        private TextBox txtNoInterior;
        private TextBox txtNoExterior;
        private TextBox txtCalle;
        private TextBox txtColonia;
        private TextBox txtMunicipio;
        private TextBox txtEstado;
        private TextBox txtPais;
        private Label label9;
        private Label label10;
        private Label label11;
        private ToolTip toolTip_AyudasControles;
        private ComboBox comboCondicionPago;
        private Label label13;
        private ComboBox comboRegistroPatronal;
        private Label label12;
        private Label lbl_CondicionPagoRequerido;
        private CheckBox checkBoxFechaIngresoVisible;
        private ComboBox comboFormaPago;
        private Label label14;
        private Label lbl_FormaPagoValido;

        /// <summary>
        /// New-record constructor. LlenarCombos must follow InitializeComponent because the combo
        /// fields have no initializers and are null until the controls are built.
        /// </summary>
        public NuevoEmpleado(DataGridView dgv)
        {
            esValidoRFC = false;
            esValidoCURP = false;
            gridEmpleados = dgv;
            InitializeComponent();
            LlenarCombos();
            esNuevo = true;
        }
        /// <summary>
        /// Edit constructor. Catalog combos are filled before the loop because every combo branch
        /// below searches the Items lists. The employee number is disabled because save uses it as
        /// the row's key and writes back to the same row. The warning labels are hidden so that
        /// values that come in already valid do not show as errors at the start.
        /// </summary>
        public NuevoEmpleado(List<EmpleadoKeyValue> listaValores, int posicionFilaActiva, DataGridView grid)
        {
            esValidoRFC = false;
            esValidoCURP = false;
            gridEmpleados = grid;
            InitializeComponent();
            LlenarCombos();
            esNuevo = false;
            filaActivaPosicion = posicionFilaActiva;
            txt_NoEmpleado.Enabled = false;
            lbl_CURPValido.Visible = false;
            lbl_NombreValido.Visible = false;
            lbl_RFCValido.Visible = false;
            lbl_TipoRegimenValido.Visible = false;
            lbl_PeriodicidadPagoValido.Visible = false;
            lbl_NSSValido.Visible = false;
            lbl_NoEmpleadoValido.Visible = false;
            // Each pair goes to the first branch whose test on the upper-cased Clave matches, so
            // branch order matters for the Contains tests. A key "Nss" becomes "NSS" and fills
            // txt_NSS. A key that merely contains "CLAVE" is caught by the first branch.
            // Exact-equality branches need the exact text, so "RFC " with a trailing space matches
            // nothing and is ignored.
            foreach(EmpleadoKeyValue emVal in listaValores)
            {
                if (emVal.Clave.ToString().ToUpper().Contains("CLAVE"))
                {
                    txt_NoEmpleado.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper().Contains("NSS"))
                {
                    txt_NSS.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper().Contains("NOMBRE"))
                {
                    txt_Nombre.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper() == "RFC")
                {
                    txt_RFC.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper() == "CURP")
                {
                    txt_CURP.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper().Contains("FECHA_INGRESO"))
                {
                    if(emVal.Descripcion != "")
                    {
                        date_FechaIngreso.Value = Convert.ToDateTime(emVal.Descripcion);
                    }
                    else
                    {
                        date_FechaIngreso.Value = DateTime.Today;
                        date_FechaIngreso.Visible = false;
                        lbl_FechaIngreso.Visible = false;
                        checkBoxFechaIngresoVisible.Checked = false;
                    }                  
                }
                else if (emVal.Clave.ToString().ToUpper() == "PUESTO")
                {
                    // i counts every item, so it stays aligned with SelectedIndex. The match
                    // ignores case by upper-casing both sides. If several items match, the last
                    // one stays selected because the loop never stops early.
                    int i = 0;
                    foreach (var item in combo_Puesto.Items)
                    {
                        EmpleadoKeyValue opcion = (EmpleadoKeyValue)item;
                        if (opcion.Descripcion.ToUpper() == emVal.Descripcion.ToUpper())
                        {
                            combo_Puesto.ValueMember = "Desripcion";
                            combo_Puesto.SelectedIndex = i;
                        }
                        i++;
                    }
                }
                else if (emVal.Clave.ToString().ToUpper() == "DEPARTAMENTO")
                {
                    // Same case-insensitive match by Descripcion as the job-title loop, selecting
                    // by index.
                    int i = 0;
                    foreach (var item in combo_Departamento.Items)
                    {
                        EmpleadoKeyValue opcion = (EmpleadoKeyValue)item;
                        if (opcion.Descripcion.ToUpper() == emVal.Descripcion.ToUpper())
                        {
                            combo_Departamento.ValueMember = "Descripcion";
                            combo_Departamento.SelectedIndex = i;
                        }
                        i++;
                    }
                }
                else if (emVal.Clave.ToString().ToUpper() == "SD")
                {
                    txt_SD.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper() == "SDI")
                {
                    txt_SDI.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper() == "BANCO")
                {
                    // Selects by item instead of by index, so the counter does not affect the
                    // result.
                    int i = 0;
                    foreach (var item in combo_BancoDePago.Items)
                    {
                        if (item != "")
                        {
                            EmpleadoKeyValue opcion = (EmpleadoKeyValue)item;
                            if (opcion.Descripcion.ToUpper() == emVal.Descripcion.ToUpper())
                            {
                                combo_BancoDePago.ValueMember = "Descripcion";
                                combo_BancoDePago.SelectedItem = item;
                            }
                            i++;
                        }

                    }
                }
                else if (emVal.Clave.ToString().ToUpper().Contains("CLABE"))
                {
                    txt_Clabe.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper() == "CUENTA")
                {
                    txt_NoCuenta.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper() == "PERIODICIDAD PAGO")
                {
                    // Periodicity is matched on Descripcion, the same text save writes to column L
                    // through combo_Periodicidad.Text.
                    int i = 0;
                    foreach (var item in combo_Periodicidad.Items)
                    {
                        if (item != "")
                        {
                            EmpleadoKeyValue opcion = (EmpleadoKeyValue)item;
                            if (opcion.Descripcion.ToUpper() == emVal.Descripcion.ToUpper())
                            {
                                combo_Periodicidad.ValueMember = "Descripcion";
                                combo_Periodicidad.SelectedItem = item;
                            }
                        }
                        i++;
                    }
                }
                else if (emVal.Clave.ToString().ToUpper() == "REGIMEN")
                {
                    // Regime is matched on Descripcion because column F holds the description as
                    // its value and keeps the key only as a cell comment.
                    int i = 0;
                    foreach (var item in combo_TipoRegimen.Items)
                    {
                        if (item != "")
                        {
                            EmpleadoKeyValue opcion = (EmpleadoKeyValue)item;
                            if (opcion.Descripcion.ToUpper() == emVal.Descripcion.ToUpper())
                            {
                                combo_TipoRegimen.ValueMember = "Descripcion";
                                combo_TipoRegimen.SelectedItem = item;
                            }
                        }
                        i++;
                    }
                }
                else if (emVal.Clave.ToString().ToUpper() == "TIPO CONTRATO")
                {
                    int i = 0;
                    foreach (var item in combo_TipoContrato.Items)
                    {
                        if (item != "")
                        {
                            EmpleadoKeyValue opcion = (EmpleadoKeyValue)item;
                            if (opcion.Descripcion.ToUpper() == emVal.Descripcion.ToUpper())
                            {
                                combo_TipoContrato.ValueMember = "Descripcion";
                                combo_TipoContrato.SelectedItem = item;
                            }
                        }
                        i++;
                    }
                }
                else if (emVal.Clave.ToString().ToUpper() == "TIPO JORNADA")
                {
                    int i = 0;
                    foreach (var item in combo_Jornada.Items)
                    {
                        if (item != "")
                        {
                            EmpleadoKeyValue opcion = (EmpleadoKeyValue)item;
                            if (opcion.Descripcion.ToUpper() == emVal.Descripcion.ToUpper())
                            {
                                combo_Jornada.ValueMember = "Descripcion";
                                combo_Jornada.SelectedItem = item;
                            }
                        }
                        i++;
                    }
                }
                else if (emVal.Clave.ToString().ToUpper().Contains("RIESGO PUESTO"))
                {
                    // A key containing "RIESGO PUESTO" restores the job-risk combo, whose
                    // description is what column O holds.
                    int i = 0;
                    foreach (var item in combo_RiesgoTrabajo.Items)
                    {
                        if (item != "")
                        {
                            EmpleadoKeyValue opcion = (EmpleadoKeyValue)item;
                            if (opcion.Descripcion.ToUpper() == emVal.Descripcion.ToUpper())
                            {
                                combo_RiesgoTrabajo.ValueMember = "Descripcion";
                                combo_RiesgoTrabajo.SelectedItem = item;
                            }
                        }
                        i++;
                    }
                }
                else if (emVal.Clave.ToString().ToUpper() == "PAIS")
                {
                    txtPais.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper() == "ESTADO")
                {
                    txtEstado.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper().Contains("MUNICIPIO"))
                {
                    txtMunicipio.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper() == "COLONIA")
                {
                    txtColonia.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper() == "CALLE")
                {
                    txtCalle.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper().Contains("NO. EXTERIOR"))
                {
                    txtNoExterior.Text = emVal.Descripcion.ToString();
                }
                else if(emVal.Clave.ToString().ToUpper().Contains("NO. INTERIOR"))
                {
                    txtNoInterior.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper() == "CP")
                {
                    txtCP.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper() == "REFERENCIA")
                {
                    txtReferencia.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper() == "LOCALIDAD")
                {
                    txtLocalidad.Text = emVal.Descripcion.ToString();
                }
                else if (emVal.Clave.ToString().ToUpper() == "REGISTRO PATRONAL")
                {
                    // Unlike most combos, this one is matched on Clave, because save writes the
                    // registro patronal's Clave to column AG, not its text.
                    int i = 0;
                    foreach (var item in comboRegistroPatronal.Items)
                    {
                        // Items whose ToString is empty are passed over before the cast. The
                        // counter still advances, so i keeps matching the item's index.
                        if(item.ToString() != "")
                        {
                            EmpleadoKeyValue opcion = (EmpleadoKeyValue)item;
                            if (opcion.Clave.ToUpper() == emVal.Descripcion.ToUpper())
                            {
                                comboRegistroPatronal.ValueMember = "Descripcion";
                                comboRegistroPatronal.SelectedIndex = i;
                            }
                        }                        
                        i++;
                    }
                }
                else if (emVal.Clave.ToString().ToUpper() == "CONDICION DE PAGO")
                {
                    // Condición de pago is matched on Descripcion and selected by index, with
                    // every item cast without a blank check.
                    int i = 0;
                    foreach (var item in comboCondicionPago.Items)
                    {
                        EmpleadoKeyValue opcion = (EmpleadoKeyValue)item;
                        if (opcion.Descripcion.ToUpper() == emVal.Descripcion.ToUpper())
                        {
                            comboCondicionPago.ValueMember = "Descripcion";
                            comboCondicionPago.SelectedIndex = i;
                        }
                        i++;
                    }
                }
                else if (emVal.Clave.ToString().ToUpper() == "FORMA DE PAGO")
                {
                    // Matched on Clave because column AI holds the payment form's clave, copied
                    // from CATALOGOS column AW.
                    int i = 0;
                    foreach (var item in comboFormaPago.Items)
                    {
                        if (item.ToString() != "")
                        {
                            EmpleadoKeyValue opcion = (EmpleadoKeyValue)item;
                            if (opcion.Clave.ToUpper() == emVal.Descripcion.ToUpper())
                            {
                                comboFormaPago.ValueMember = "Descripcion";
                                comboFormaPago.SelectedIndex = i;
                            }
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Each combo lists the EmpleadoKeyValue items of its CATALOGOS block and shows their
        /// Descripcion. Periodicity uses the same block as ConfiguracionNomina, so the text stored
        /// here is the one the payroll capture filters by.
        /// </summary>
        private void LlenarCombos()
        {
            // The edit constructor's prefill can select only values present in these lists. A
            // stored value missing from its catalog leaves that combo unselected, and for required
            // combos that blocks saving until the user picks one.
            combo_Departamento.Items.AddRange(Utils.Helper.GetCombo("A", "B", 3, false).ToArray());
            combo_Puesto.Items.AddRange(Utils.Helper.GetCombo("F", "G", 3, false).ToArray());
            combo_Periodicidad.Items.AddRange(Utils.Helper.GetCombo("K", "J", 2, false).ToArray());
            combo_BancoDePago.Items.AddRange(Utils.Helper.GetCombo("L", "M", 3, true).ToArray());
            combo_TipoRegimen.Items.AddRange(Utils.Helper.GetCombo("N", "O", 3, false).ToArray());
            combo_RiesgoTrabajo.Items.AddRange(Utils.Helper.GetCombo("P", "Q", 3, false).ToArray());
            combo_TipoContrato.Items.AddRange(Utils.Helper.GetCombo("R", "S", 3, false).ToArray());
            combo_Jornada.Items.AddRange(Utils.Helper.GetCombo("T", "U", 3, false).ToArray());
            comboCondicionPago.Items.AddRange(Utils.Helper.GetCombo("V", "W", 3, false).ToArray());
            comboRegistroPatronal.Items.AddRange(Utils.Helper.GetCombo("AM", "AN", 3, false).ToArray());
            // The payment form's Clave is its "forma de pago" (AW), which is what column AI keeps,
            // and its alias (AV) is shown.
            comboFormaPago.Items.AddRange(Utils.Helper.GetCombo("AW", "AV", 3, false).ToArray());
        }

        /// <summary>
        /// Runs on every change to the text, so the flag always reflects the current contents. The
        /// pattern is case-sensitive and anchored: "ABCD800101AB1" passes, while the same text in
        /// lower case or with a trailing space fails.
        /// </summary>
        private void txt_RFC_TextChanged(object sender, EventArgs e)
        {
            // Four letters, the birth date as YYMMDD and a three-character homoclave.
            esValidoRFC = Regex.IsMatch(txt_RFC.Text, "^[A-ZÑ&]{4}[0-9]{6}[A-Z0-9]{3}$");
            // The warning label stays visible for as long as the text does not match.
            lbl_RFCValido.Visible = !esValidoRFC;
        }

        /// <summary>
        /// Must match the whole text: 4 + 6 + 1 + 5 + 1 + 1 = 18 characters. Any other length, or
        /// lower case, fails.
        /// </summary>
        private void txt_CURP_TextChanged(object sender, EventArgs e)
        {
            // Eighteen characters: four letters, YYMMDD, sex H or M, five letters and two check
            // characters.
            esValidoCURP = Regex.IsMatch(txt_CURP.Text, "^[A-Z]{4}[0-9]{6}[HM][A-Z]{5}[A-Z0-9][0-9]$");
            lbl_CURPValido.Visible = !esValidoCURP;
        }

        /// <summary>
        /// Exactly eleven digits. Ten digits, spaces or dashes all clear the flag.
        /// </summary>
        private void txt_NSS_TextChanged(object sender, EventArgs e)
        {
            nssValido = Regex.IsMatch(txt_NSS.Text, "^[0-9]{11}$");
            lbl_NSSValido.Visible = !nssValido;
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, so any selected entry makes the flag true.
        /// </summary>
        private void comboFormaPago_SelectedIndexChanged(object sender, EventArgs e)
        {
            formaPagoValido = comboFormaPago.SelectedIndex >= 0;
            lbl_FormaPagoValido.Visible = !formaPagoValido;
        }

        private void checkBoxFechaIngresoVisible_CheckedChanged(object sender, EventArgs e)
        {
            date_FechaIngreso.Visible = checkBoxFechaIngresoVisible.Checked;
            lbl_FechaIngreso.Visible = checkBoxFechaIngresoVisible.Checked;
        }

        /// <summary>
        /// Nothing is written unless every condition holds. Employee number and name only have to
        /// be non-empty. Department, job title, bank, salaries and address are optional and are
        /// written as they are, even when blank.
        /// </summary>
        private void btn_GuardarRegistro_Click(object sender, EventArgs e)
        {
            if (esValidoRFC && esValidoCURP && nssValido && formaPagoValido && txt_NoEmpleado.Text != "" && txt_Nombre.Text != ""
                && combo_TipoRegimen.SelectedItem != null && combo_Periodicidad.SelectedItem != null && comboCondicionPago.SelectedItem != null)
            {
                // A new employee takes the first row with an empty CLAVE. An edited one goes back
                // to its own row, filaActivaPosicion + 1, since row 1 holds the headers.
                int fila = filaActivaPosicion + 1;
                // For a new record, the scan starts below the header and stops at the first empty
                // column A cell. If rows 2 to 6 are filled, the new employee goes to row 7. An
                // empty cell between filled rows is reused before the end of the list.
                if (esNuevo)
                {
                    fila = 2;
                    while (empleadosHoja.Range["A" + fila].Value2 != null) fila++;
                }

                // The sheet is unprotected only for the writes. If any write throws, Protect and
                // Save are not reached.
                empleadosHoja.Unprotect();
                empleadosHoja.Range["A" + fila].Value2 = txt_NoEmpleado.Text;
                empleadosHoja.Range["B" + fila].Value2 = txt_Nombre.Text;
                // A leading apostrophe keeps digits as text, so leading zeros and long numbers stay
                // as typed and GetEmpleado reads them as strings.
                empleadosHoja.Range["C" + fila].Value2 = "'" + txt_NSS.Text;
                empleadosHoja.Range["D" + fila].Value2 = txt_RFC.Text;
                empleadosHoja.Range["E" + fila].Value2 = txt_CURP.Text;
                // Regime, job risk and bank keep their clave as a cell comment beside the visible
                // description.
                EscribirConClave("F" + fila, combo_TipoRegimen);
                // Free text is taken from .Text, so an empty department or job title clears the
                // cell.
                empleadosHoja.Range["G" + fila].Value2 = combo_Departamento.Text;
                empleadosHoja.Range["H" + fila].Value2 = combo_Puesto.Text;
                // Without a hire date the cell is left empty.
                empleadosHoja.Range["I" + fila].Value = checkBoxFechaIngresoVisible.Checked ? (object)date_FechaIngreso.Value.Date : null;
                empleadosHoja.Range["J" + fila].Value2 = txt_SD.Text;
                empleadosHoja.Range["K" + fila].Value2 = txt_SDI.Text;
                // Stores the periodicity description, the text the payroll side filters by.
                empleadosHoja.Range["L" + fila].Value2 = combo_Periodicidad.Text;
                empleadosHoja.Range["M" + fila].Value2 = combo_TipoContrato.Text;
                empleadosHoja.Range["N" + fila].Value2 = combo_Jornada.Text;
                EscribirConClave("O" + fila, combo_RiesgoTrabajo);
                // Columns P and AD to AF are not written here, so an edited row keeps whatever
                // they already hold.
                EscribirConClave("Q" + fila, combo_BancoDePago);
                // CLABE, account number and postal code get the same text prefix as the NSS, so
                // their leading zeros survive.
                empleadosHoja.Range["R" + fila].Value2 = "'" + txt_Clabe.Text;
                empleadosHoja.Range["S" + fila].Value2 = "'" + txt_NoCuenta.Text;
                empleadosHoja.Range["T" + fila].Value2 = "'" + txtCP.Text;
                empleadosHoja.Range["U" + fila].Value2 = txtPais.Text;
                empleadosHoja.Range["V" + fila].Value2 = txtEstado.Text;
                empleadosHoja.Range["W" + fila].Value2 = txtMunicipio.Text;
                empleadosHoja.Range["X" + fila].Value2 = txtColonia.Text;
                empleadosHoja.Range["Y" + fila].Value2 = txtCalle.Text;
                empleadosHoja.Range["Z" + fila].Value2 = txtNoExterior.Text;
                empleadosHoja.Range["AA" + fila].Value2 = txtNoInterior.Text;
                empleadosHoja.Range["AB" + fila].Value2 = txtReferencia.Text;
                empleadosHoja.Range["AC" + fila].Value2 = txtLocalidad.Text;
                // A missing selection yields null, which empties AG. The edit constructor later
                // matches this value against Clave.
                empleadosHoja.Range["AG" + fila].Value2 = (comboRegistroPatronal.SelectedItem as EmpleadoKeyValue)?.Clave;
                empleadosHoja.Range["AH" + fila].Value2 = comboCondicionPago.Text;
                // AI:AL copy forma de pago, método, cuenta and descripción of the chosen payment
                // form, whose row in AV:AZ follows from its place in the combo, all four as text.
                int filaFormaPago = comboFormaPago.SelectedIndex + 3;
                // An empty catalog cell gives a null Value2, and "'" + null is just "'", so the
                // target cell shows as empty.
                empleadosHoja.Range["AI" + fila].Value2 = "'" + catalogosHoja.Range["AW" + filaFormaPago].Value2;
                empleadosHoja.Range["AJ" + fila].Value2 = "'" + catalogosHoja.Range["AX" + filaFormaPago].Value2;
                empleadosHoja.Range["AK" + fila].Value2 = "'" + catalogosHoja.Range["AY" + filaFormaPago].Value2;
                empleadosHoja.Range["AL" + fila].Value2 = "'" + catalogosHoja.Range["AZ" + filaFormaPago].Value2;
                // Protection is restored before the workbook is saved, so the saved file keeps the
                // sheet locked.
                empleadosHoja.Protect();
                Globals.ThisWorkbook.Save();

                // Reached only after the row is written and saved. The grid from the static field
                // is repopulated, then the form closes.
                new Conf_Empleados().PopulateGrid(gridEmpleados, false);
                Close();
            }
            else
            {
                // On failure nothing is written and the form stays open with its input.
                MessageBox.Show("Llene los campos marcados con *; RFC, CURP y NSS deben ser válidos y debe elegir una forma de pago", "Atención", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Writes the chosen item's Descripcion as the value and its Clave as the cell's comment,
        /// the way GetEmpleado reads regime, job risk and bank.
        /// </summary>
        private void EscribirConClave(string celda, ComboBox combo)
        {
            // Clearing first lets AddComment add a new comment without clashing with an existing
            // one. With no selection the old clave is removed and only the text is written. A bank
            // chosen with Clave "X1" leaves its description in the cell and "X1" as the comment.
            Excel.Range rango = empleadosHoja.Range[celda];
            rango.ClearComments();
            rango.Value2 = combo.Text;
            if (combo.SelectedItem != null) rango.AddComment(((EmpleadoKeyValue)combo.SelectedItem).Clave);
        }

        /// <summary>
        /// Closes without touching either sheet or the grid, so edits made in the form are
        /// discarded.
        /// </summary>
        private void btn_Cancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

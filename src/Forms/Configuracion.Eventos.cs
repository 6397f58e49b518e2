/*
 * Event handlers of the Configuracion settings form, which move data between its controls, the
 * protected CONFIGURACION worksheet and a set of controller classes. General settings go straight
 * into fixed cells of that sheet, which is unprotected and unlocked before the writes and locked
 * and protected again afterwards. The catalog grids (departments, positions, employer
 * registrations, payment methods, perceptions, deductions) are bound to what the controllers
 * return. Adding a row goes through a model object followed by a grid reload, while editing or
 * deleting rebuilds a DataTable from every grid row and hands the whole table back to the
 * controller. The row-delete buttons rely on a CellClick handler having stored the clicked row
 * index first, and they save by triggering the matching update button.
 */
namespace ExcelWorkbook1.Forms {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using Excel = Microsoft.Office.Interop.Excel;
    using ExcelWorkbook1.Controllers;
    using ExcelWorkbook1.Utils;
    using ExcelWorkbook1.Forms;
    using ExcelWorkbook1.Models;
    using ExcelWorkbook1.General.Forms;
    
    
    public partial class Configuracion : System.Windows.Forms.Form {
        
        private void btnCancelar_Click(object sender, System.EventArgs e) {
            this.Close();
        }
        
        /// <summary>
        /// Writes every general setting from the text boxes into fixed cells of the CONFIGURACION
        /// sheet and then saves the workbook. The cell addresses are the only link between this
        /// method and whatever reads the sheet, so moving a cell means changing both sides.
        /// </summary>
        private void SaveData() {
            Excel.Worksheet configSheet = ((Excel.Worksheet)(Globals.ThisWorkbook.Worksheets["CONFIGURACION"]));
    Excel.Range configRange = configSheet.UsedRange;
    // Excel rejects writes to locked cells on a protected sheet, so protection must be lifted
    // before any cell is assigned below.
    configSheet.Unprotect();
    configSheet.UsedRange.Locked = false;
    
    
    /* DATOS FISCALES */
    configRange.Range["B2"].Value = this.tbRFC.Text;
    configRange.Range["B3"].Value = this.tbNombreEmpresa.Text;
    configRange.Range["B4"].Value = this.tbRegimenFiscal.Text;
    configRange.Range["B5"].Value = this.tbLugarExpedicion.Text;
    
    configRange.Range["E15"].Value = this.tbSmgdf.Text;
    configRange.Range["E14"].Value = this.tbSalarioActual.Text;
    
    
    
    
    /* DATOS DE DOMICILIO FISCAL */
    configRange.Range["B8"].Value = "'" + this.tbCP.Text;
    configRange.Range["B9"].Value = this.tbPais.Text;
    configRange.Range["B10"].Value = this.tbEstado.Text;
    configRange.Range["B11"].Value = this.tbMunicipio.Text;
    configRange.Range["B12"].Value = this.tbColonia.Text;
    configRange.Range["B13"].Value = this.tbCalle.Text;
    configRange.Range["B14"].Value = this.tbNoExterior.Text;
    configRange.Range["B15"].Value = this.tbNoInterior.Text;
    
    /*DATOS DE EXPEDICION*/
    configRange.Range["B17"].Value = "'" + this.tbCPExpedicion.Text;
    configRange.Range["B18"].Value = this.tbPaisExpedicion.Text;
    configRange.Range["B19"].Value = this.tbEstadoExpedicion.Text;
    configRange.Range["B20"].Value = this.tbMunicipioExpedicion.Text;
    configRange.Range["B21"].Value = this.tbColoniaExpedicion.Text;
    configRange.Range["B22"].Value = this.tbCalleExpedicion.Text;
    configRange.Range["B23"].Value = this.tbNoExteriorExpedicion.Text;
    configRange.Range["B24"].Value = this.tbNoInteriorExpedicion.Text;
    
    /*CREDENCIALES*/
    configRange.Range["E2"].Value = this.tbUrl.Text;
    configRange.Range["E3"].Value = this.tbUsuario.Text;
    // The password is not written as typed: it is passed through Helper.EncodeTo64 first, so
    // whatever reads E4 has to reverse that encoding.
    configRange.Range["E4"].Value = Helper.EncodeTo64(this.tbPassword.Text);
    
    /* DATOS COMPROBANTE */
    configRange.Range["E17"].Value = this.tbSerie.Text;
    // A starting folio whose value prints as "0" is treated as "not set", and the cell is emptied
    // instead of holding 0. Any other value, for example 25, is written as the string "25".
    configRange.Range["E18"].Value = nudFolioInicio.Value.ToString().Equals("0") ? null : nudFolioInicio.Value.ToString();

    // The folioInicio field is compared with the number now in the control. Only when the starting
    // folio has changed is E20 emptied, so an unchanged start keeps the current folio running.
    if (folioInicio != int.Parse(this.nudFolioInicio.Value.ToString()))
    {
        // Limpiar el folioActual
        configRange.Range["E20"].Value = null;
    }
    
    
    // The workbook is saved while the sheet is still unlocked. Locking and protection are restored
    // only after the save returns, and only if no earlier step threw.
    Globals.ThisWorkbook.Save();
    configSheet.UsedRange.Locked = true;
    configSheet.Protect();
        }
        
        /// <summary>
        /// Saves the settings and reports success. The form closes only when
        /// NominaController.CheckConfiguracionInicial returns true, so while the initial
        /// configuration is still incomplete the user stays on this form. If SaveData throws, the
        /// success message is skipped and the exception text is shown instead.
        /// </summary>
        private void btnGuardar_Click(object sender, System.EventArgs e) {
            try
    {
        SaveData();
        MessageBox.Show("Información actualiza correctamente");
        if(NominaController.CheckConfiguracionInicial())
        {
            this.Close();
        }
    }
    catch (Exception ex)
    {
        MessageBox.Show(ex.Message);
    }
        }
        
        /// <summary>
        /// Rebinds the department grid to a fresh result from the controller. This is called after
        /// every add, so the grid reflects what was stored rather than what was typed.
        /// </summary>
        private void PopulateGridDepartamentos() {
            this.dgvDepartamentos.DataSource = DepartamentoController.GetDepartamentos();
        }
        
        private void PopulateGridPuestos() {
            this.dgvPuestos.DataSource = PuestoController.GetPuestos();
        }
        
        private void PopulateGridPercepciones() {
            // The false argument is passed on to PercepcionController.GetPercepciones, and the
            // grid shows whatever that call returns for it.
            this.dgvPercepciones.DataSource = PercepcionController.GetPercepciones(false);
            
        }

        private void PopulateGridDeducciones()
        {
            this.dgvDeducciones.DataSource = DeduccionController.GetDeducciones();
        }
        private void PopulateGridRegistroPatronal()
        {
            this.dgvRegistroPatronal.DataSource = RegistroPatronalController.GetRegistrosPatronales();
        }

        /// <summary>
        /// Column 4 is set to read-only after binding because the columns only exist once
        /// DataSource is set. In the table that btnGuardarCambiosFormaPago_Click rebuilds, index 4
        /// is the payment description, one of the required fields.
        /// </summary>
        private void PopulateGridFormasPago()
        {
            this.dgvFormasDePago.DataSource = FormaPagoController.GetFormaPago();
            this.dgvFormasDePago.Columns[4].ReadOnly = true;
        }
        
        private void dgvDepartamentos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// RowIndex is -1 for a click on the column header, so only clicks on data rows record a
        /// row for deletion and enable the delete button.
        /// </summary>
        private void dgvDepartamentos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                this.filaDepartamentoActiva = e.RowIndex;
                this.btnBorrarDepartamento.Enabled = true;
            }
        }
        /// <summary>
        /// Adds one department from the two text boxes. The fields are cleared only after
        /// AddDepartamento and the reload succeed, so on an exception the typed values stay for
        /// correction.
        /// </summary>
        private void btnGuardarDptoNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                DepartamentoModel departamentoModel = new DepartamentoModel();
                departamentoModel.Clave = this.tbClaveDepartamentos.Text;
                departamentoModel.Nombre = this.tbNombreDepartamento.Text;
                DepartamentoController.AddDepartamento(departamentoModel);
                PopulateGridDepartamentos();
                this.tbNombreDepartamento.Text = "";
                this.tbClaveDepartamentos.Text = "";
                // Runs after the new department is stored, so the department list filled by this
                // call includes it.
                FillDepartamentosParaDdl();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Employer registrations reuse DepartamentoModel: the registration number goes into Clave
        /// and its alias into Nombre. Failures show the full exception text, including the stack
        /// trace, rather than only the message.
        /// </summary>
        private void btnGuardarRegistroPatronal_Click(object sender, EventArgs e)
        {
            try
            {
                DepartamentoModel registroPatronalModel = new DepartamentoModel();
                registroPatronalModel.Clave = this.txtRegistroPatronal.Text;
                registroPatronalModel.Nombre = this.txtRegistroPatronalAlias.Text;
                RegistroPatronalController.AddRegistroPatronal(registroPatronalModel);
                PopulateGridRegistroPatronal();
                this.txtRegistroPatronal.Text = "";
                this.txtRegistroPatronalAlias.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void btnGuardarPuesto_Click(object sender, EventArgs e)
        {
            try
            {
                // A position must belong to a department. With no selection, the code throws into
                // its own catch, so the user sees "Selecciona un departamento" and nothing is
                // added.
                if (this.cmbDepartamento.SelectedItem!=null) 
                {
                    PuestoModel puestoModel = new PuestoModel();
                    puestoModel.Clave = this.tbClavePuesto.Text;
                    puestoModel.Descripcion = this.tbDescripcionPuesto.Text;
                    // The department is stored as the display text of the selected combo item, not
                    // as an index or key.
                    puestoModel.Departamento = this.cmbDepartamento.SelectedItem.ToString();
                    PuestoController.AddPuesto(puestoModel);
                    PopulateGridPuestos();
                    this.tbClavePuesto.Text = "";
                    this.tbDescripcionPuesto.Text = "";
                    FillDepartamentosParaDdl();
                }
                else
                {
                    throw new Exception("Selecciona un departamento");
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void btnActivarPercepcion_Click(object sender, EventArgs e)
        {
            CatalogoPercepciones catalogo = new CatalogoPercepciones(this.dgvPercepciones);
            catalogo.ShowDialog();
        }
        /// <summary>
        /// Sends the whole department grid back to the controller as a two-column DataTable. Every
        /// row needs a non-empty key and description. For example, with three rows where row 2 has
        /// an empty description, the loop stops at row 2, UpdateDepartamento is never called, and
        /// nothing is saved at all, not even row 1.
        /// </summary>
        private void btnActualizarDpto_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtDepartamentos = new DataTable();
                bool completo = true;
                dtDepartamentos.Columns.Add("CLAVE");
                dtDepartamentos.Columns.Add("DESCRIPCION");
                foreach (DataGridViewRow row in dgvDepartamentos.Rows)
                {
                    if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != "")
                    {
                        if (row.Cells[1].Value != null && row.Cells[1].Value.ToString() != "")
                        {
                            // Cell values are copied as strings into a new table, so the
                            // controller receives a detached snapshot in grid order rather than
                            // the bound rows.
                            dtDepartamentos.Rows.Add(new Object[] { row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString() });
                        }
                        else
                        {
                            completo = false;
                            break;
                        }
                    }
                    else
                    {
                        completo = false;
                        break;
                    }
                }
                if (completo)
                {
                    DepartamentoController.UpdateDepartamento(dtDepartamentos);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("No puede haber campos vacios", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            
        }

        /// <summary>
        /// Same all-or-nothing rebuild as the department update, with a third required column for
        /// the department. Any row with an empty key, description or department cancels the whole
        /// update.
        /// </summary>
        private void btnActualizarPuesto_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtPuestos = new DataTable();
                bool completo = true;
                dtPuestos.Columns.Add("CLAVE");
                dtPuestos.Columns.Add("DESCRIPCION");
                dtPuestos.Columns.Add("DEPARTAMENTO");
                foreach (DataGridViewRow row in dgvPuestos.Rows)
                {
                    if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != "")
                    {
                        if (row.Cells[1].Value != null && row.Cells[1].Value.ToString() != "")
                        {
                            if (row.Cells[2].Value != null && row.Cells[2].Value.ToString() != "")
                            {
                                dtPuestos.Rows.Add(new Object[] { row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString(), row.Cells[2].Value.ToString() });
                            }
                            else
                            {
                                completo = false;
                                break;
                            }
                        }
                        else
                        {
                            completo = false;
                            break;
                        }
                    }
                    else
                    {
                        completo = false;
                        break;
                    }
                }
                if (completo)
                {
                    PuestoController.UpdatePuesto(dtPuestos);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("No puede haber campos vacios", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            
        }

        /// <summary>
        /// Records the clicked data row for btnBorrarPuesto_Click. Header clicks (RowIndex -1) are
        /// ignored.
        /// </summary>
        private void dgvPuestos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                this.filaPuestoActiva = e.RowIndex;
                this.btnBorrarPuesto.Enabled = true;
            }
        }

        /// <summary>
        /// The deduction grid itself is handed to the catalog dialog, which is shown modally, so
        /// this handler waits until that dialog closes.
        /// </summary>
        private void btnActivarDeduccion_Click(object sender, EventArgs e)
        {
            CatalogoDeducciones catalogo = new CatalogoDeducciones(this.dgvDeducciones);
            catalogo.ShowDialog();
        }

        /// <summary>
        /// Opens the Otro dialog on the perceptions grid. The "PERCEPCION" string tells the shared
        /// dialog which kind of item it is adding; the deduction button passes "DEDUCCION".
        /// </summary>
        private void btAgregarOtroPercepcion_Click(object sender, EventArgs e)
        {
            Otro frm = new Otro(dgvPercepciones, "PERCEPCION");
            frm.ShowDialog();
        }

        private void btnAgregarOtroDeduccion_Click(object sender, EventArgs e)
        {
            Otro frm = new Otro(dgvDeducciones, "DEDUCCION");
            frm.ShowDialog();
        }

        /// <summary>
        /// Copies the fiscal address fields into the expedition address fields. This only changes
        /// the form; nothing reaches the sheet until Guardar runs SaveData.
        /// </summary>
        private void btCopiarDatos_Click(object sender, EventArgs e)
        {
            this.tbCPExpedicion.Text = this.tbCP.Text;
            this.tbPaisExpedicion.Text = this.tbPais.Text;
            this.tbEstadoExpedicion.Text = this.tbEstado.Text;
            this.tbMunicipioExpedicion.Text = this.tbMunicipio.Text;
            this.tbColoniaExpedicion.Text = this.tbColonia.Text;
            this.tbCalleExpedicion.Text = this.tbCalle.Text;
            this.tbNoExteriorExpedicion.Text = this.tbNoExterior.Text;
            this.tbNoInteriorExpedicion.Text = this.tbNoInterior.Text;

        }

        /// <summary>
        /// Deactivates the first selected deduction, identified by the string values of its first
        /// two cells, and then reloads the grid. With no selected row, the click does nothing.
        /// </summary>
        private void btnDesactivarDeduccion_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvDeducciones.SelectedRows.Count > 0)
                {
                    DeduccionController.DesactivarDeduccion(this.dgvDeducciones.SelectedRows[0].Cells[0].Value.ToString(), this.dgvDeducciones.SelectedRows[0].Cells[1].Value.ToString());
                    MessageBox.Show("Desactivado correctamente");
                    this.PopulateGridDeducciones();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvDeducciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // The whole row is selected explicitly because SelectedRows only lists fully
                // selected rows. Without this, clicking a single cell could leave SelectedRows
                // empty and the deactivate button would do nothing.
                this.dgvDeducciones.Rows[e.RowIndex].Selected = true;
                this.btnDesactivarDeduccion.Enabled = true;
            }
        }

        private void dgvPercepciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // As with deductions, selecting the full row is what makes SelectedRows non-empty
                // for btDesactivarPercepcion_Click.
                this.dgvPercepciones.Rows[e.RowIndex].Selected = true;
                this.btDesactivarPercepcion.Enabled = true;
            }
        }

        /// <summary>
        /// Deactivates the selected perception by its first two cell values, then reloads the grid
        /// so the change shows.
        /// </summary>
        private void btDesactivarPercepcion_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvPercepciones.SelectedRows.Count > 0)
                {
                    PercepcionController.DesactivarPercepcion(this.dgvPercepciones.SelectedRows[0].Cells[0].Value.ToString(), this.dgvPercepciones.SelectedRows[0].Cells[1].Value.ToString());
                    MessageBox.Show("Desactivado correctamente");
                    this.PopulateGridPercepciones();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        
        private void txtMetodoPago_TextChanged(object sender, EventArgs e)
        {
            
        }
      

        /// <summary>
        /// The URL box is only enabled here, after the warning has been shown. Its value is written
        /// to E2 the next time SaveData runs.
        /// </summary>
        private void btCambiarURL_Click(object sender, EventArgs e)
        {
            MessageBox.Show("La modificación de este campo podría causar error en el funcionamiento del sistema.", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.tbUrl.Enabled = true;
        }

        private void Configuracion_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Lets the user pick a download folder. On OK, the sheet is briefly unprotected to write
        /// E6 and the static WebServiceController.default_rootDirectory is updated, so the new
        /// folder applies immediately without a workbook save. Cancel leaves the sheet and the
        /// setting untouched.
        /// </summary>
        private void btnCambiarDirectorio_Click(object sender, EventArgs e)
        {
            Excel.Worksheet configSheet = ((Excel.Worksheet)(Globals.ThisWorkbook.Worksheets["CONFIGURACION"]));
            Excel.Range celdaDirectorio = configSheet.UsedRange.Range["E6"];
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            DialogResult dr = fbd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                configSheet.Unprotect();
                configSheet.UsedRange.Locked = false;
                this.txtDirectorioDescargas.Text = fbd.SelectedPath;
                // A backslash is appended so callers can concatenate file names directly. For
                // example, picking C:\Nomina stores C:\Nomina\ in E6 and in the controller, while
                // the text box shows the path without it.
                celdaDirectorio.Value = fbd.SelectedPath + @"\";
                WebServiceController.default_rootDirectory = fbd.SelectedPath + @"\";
                configSheet.UsedRange.Locked = true;
                configSheet.Protect();
            }
        }

        /// <summary>
        /// Rebuilds all employer registrations from the grid into a REGISTRO/ALIAS table. Any row
        /// with an empty registration or alias cancels the whole update and shows an error.
        /// </summary>
        private void btnActualizarRegistroPatronal_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                bool completo = true;
                dt.Columns.Add("REGISTRO");
                dt.Columns.Add("ALIAS");
                foreach (DataGridViewRow row in dgvRegistroPatronal.Rows)
                {
                    if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != "")
                    {
                        if (row.Cells[1].Value != null && row.Cells[1].Value.ToString() != "")
                        {
                            dt.Rows.Add(new Object[] { row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString() });
                        }
                        else
                        {
                            completo = false;
                            break;
                        }
                    }
                    else
                    {
                        completo = false;
                        break;
                    }
                }
                if (completo)
                {
                    RegistroPatronalController.UpdateRegistroPatronal(dt);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("No puede haber campos vacios", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The update button becomes usable only once a cell edit has finished. The delete
        /// handler's PerformClick also depends on it, because PerformClick raises Click only on a
        /// button that can be selected, meaning enabled and visible.
        /// </summary>
        private void dgvRegistroPatronal_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.btnActualizarRegistroPatronal.Enabled = true;
        }

        /// <summary>
        /// Stores the clicked data row for btn_BorrarRegistro_Click and enables that button. Header
        /// clicks are ignored.
        /// </summary>
        private void dgvRegistroPatronal_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                this.filaRegistroPatronalActiva = e.RowIndex;
                this.btn_BorrarRegistro.Enabled = true;
            }
        }

        private void btn_BorrarRegistro_Click(object sender, EventArgs e)
        {
            
            // filaRegistroPatronalActiva is set only by a cell click on a data row, and a removal
            // clears it, so it never points past the last row or at a different row.
            if (this.filaRegistroPatronalActiva > -1) 
            {
                // The confirmation names the row by its first cell, the registration number.
                DialogResult dr = MessageBox.Show("Borrar " + this.dgvRegistroPatronal.Rows[filaRegistroPatronalActiva].Cells[0].Value.ToString() + " ?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    ((DataRowView)this.dgvRegistroPatronal.Rows[this.filaRegistroPatronalActiva].DataBoundItem).Delete();
                    this.filaRegistroPatronalActiva = -1;
                    // Deleting marks the bound DataRow as deleted, which removes it from the
                    // grid's view. Triggering the update button then sends the remaining rows to
                    // the controller, which is what persists the removal.
                    this.btnActualizarRegistroPatronal.PerformClick();
                }
            }
            
        }

        /// <summary>
        /// Same confirm, delete and resend pattern as the registration delete, using the department
        /// grid and its update button.
        /// </summary>
        private void btnBorrarDepartamento_Click(object sender, EventArgs e)
        {
            if (this.filaDepartamentoActiva > -1)
            {
                DialogResult dr = MessageBox.Show("Borrar " + this.dgvDepartamentos.Rows[filaDepartamentoActiva].Cells[0].Value.ToString() + " ?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    ((DataRowView)this.dgvDepartamentos.Rows[this.filaDepartamentoActiva].DataBoundItem).Delete();
                    this.filaDepartamentoActiva = -1;
                    this.btnActualizarDptos.PerformClick();
                    // Refreshed after the resend so the department list no longer offers the
                    // removed department.
                    FillDepartamentosParaDdl();
                }
            }
        }

        /// <summary>
        /// Deletes the clicked position, then persists the remaining rows through the position
        /// update button.
        /// </summary>
        private void btnBorrarPuesto_Click(object sender, EventArgs e)
        {
            if (this.filaPuestoActiva > -1)
            {
                DialogResult dr = MessageBox.Show("Borrar " + this.dgvPuestos.Rows[filaPuestoActiva].Cells[0].Value.ToString() + " ?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    ((DataRowView)this.dgvPuestos.Rows[this.filaPuestoActiva].DataBoundItem).Delete();
                    this.filaPuestoActiva = -1;
                    this.btnActualizarPuesto.PerformClick();
                }
            }
        }

        /// <summary>
        /// Adds a payment method from the input fields. The grid is reloaded and the inputs reset
        /// only when AddFormaPago returns true; on false nothing changes, and on an exception the
        /// full exception text is shown.
        /// </summary>
        private void btnGuardarFormaPago_Click(object sender, EventArgs e)
        {
            try
            {
                FormaPagoModel formaPagoModel = new FormaPagoModel();
                formaPagoModel.Alias = this.txtAliasFormaPago.Text;
                formaPagoModel.FormaPago = this.txtFormaPago.Text;
                formaPagoModel.MetodoPago = this.txtMetodoPago.Text;
                formaPagoModel.NoCuentaPago = this.txtNoCuentaPago.Text;
                formaPagoModel.DescripcionPago = this.cmbDescripcionPago.Text;
                if (FormaPagoController.AddFormaPago(formaPagoModel))
                {
                    this.PopulateGridFormasPago();
                    this.txtAliasFormaPago.Text = "";
                    this.txtFormaPago.Text = "";
                    this.txtMetodoPago.Text = "";
                    this.txtNoCuentaPago.Text = "";
                    // Resets the description combo to its first item, not to an empty selection,
                    // so it needs at least one item.
                    this.cmbDescripcionPago.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the payment methods from the grid. Columns 0, 1, 2 and 4 are required. Column 3
        /// (account number) may be empty.
        /// </summary>
        private void btnGuardarCambiosFormaPago_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtFormasDePago = new DataTable();
                bool completo = true;
                dtFormasDePago.Columns.Add("ALIAS");
                dtFormasDePago.Columns.Add("FORMAS DE PAGO");
                dtFormasDePago.Columns.Add("METODO DE PAGO");
                dtFormasDePago.Columns.Add("NO. CUENTA DE PAGO");
                dtFormasDePago.Columns.Add("DESCRIPCION DE PAGO");
                foreach (DataGridViewRow row in dgvFormasDePago.Rows)
                {
                    if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != "")
                    {
                        if (row.Cells[1].Value != null && row.Cells[1].Value.ToString() != "")
                        {
                            if (row.Cells[2].Value != null && row.Cells[2].Value.ToString() != "")
                            {
                                if (row.Cells[4].Value != null && row.Cells[4].Value.ToString() != "")
                                {
                                    // Appending an empty string turns a null account-number cell
                                    // into "", while the other four cells have already been
                                    // checked for null and empty.
                                    dtFormasDePago.Rows.Add(new Object[] { row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString(), row.Cells[2].Value.ToString(), row.Cells[3].Value + "", row.Cells[4].Value.ToString() });
                                }
                                else
                                {
                                    completo = false;
                                    break;
                                }
                            }
                            else
                            {
                                completo = false;
                                break;
                            }
                        }
                        else
                        {
                            completo = false;
                            break;
                        }
                    }
                    else
                    {
                        completo = false;
                        break;
                    }
                }
                if (completo)
                {
                    FormaPagoController.UpdateFormaPago(dtFormasDePago);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Información faltante", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Deletes the clicked payment method and persists the rest through
        /// btnGuardarCambiosFormaPago. Its all-required check still applies, so any other
        /// incomplete row stops the save.
        /// </summary>
        private void btnBorrarFormaPago_Click(object sender, EventArgs e)
        {
            if (this.filaFormaPagoActiva > -1)
            {
                DialogResult dr = MessageBox.Show("Borrar " + this.dgvFormasDePago.Rows[filaFormaPagoActiva].Cells[0].Value.ToString() + " ?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    ((DataRowView)this.dgvFormasDePago.Rows[this.filaFormaPagoActiva].DataBoundItem).Delete();
                    this.filaFormaPagoActiva = -1;
                    this.btnGuardarCambiosFormaPago.PerformClick();
                }
            }
        }

        /// <summary>
        /// Stores the clicked data row for btnBorrarFormaPago_Click and enables that button. Header
        /// clicks are ignored.
        /// </summary>
        private void dgvFormasDePago_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                this.filaFormaPagoActiva = e.RowIndex;
                this.btnBorrarFormaPago.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the form's component container only on an explicit Dispose call, not during
        /// finalization, and then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

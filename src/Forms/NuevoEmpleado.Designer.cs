namespace ExcelWorkbook1.Forms {
    using System.Windows.Forms;
    
    
    public partial class NuevoEmpleado : System.Windows.Forms.Form {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tab_NuevoEmpleado = new System.Windows.Forms.TabControl();
            this.tabPage_RegistrarNuevo = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_NoEmpleado = new System.Windows.Forms.Label();
            this.txt_NoEmpleado = new System.Windows.Forms.TextBox();
            this.lbl_NoEmpleadoValido = new System.Windows.Forms.Label();
            this.lbl_Nombre = new System.Windows.Forms.Label();
            this.txt_Nombre = new System.Windows.Forms.TextBox();
            this.lbl_NombreValido = new System.Windows.Forms.Label();
            this.lbl_RFC = new System.Windows.Forms.Label();
            this.txt_RFC = new System.Windows.Forms.TextBox();
            this.lbl_RFCValido = new System.Windows.Forms.Label();
            this.lbl_CURP = new System.Windows.Forms.Label();
            this.txt_CURP = new System.Windows.Forms.TextBox();
            this.lbl_CURPValido = new System.Windows.Forms.Label();
            this.lbl_NSS = new System.Windows.Forms.Label();
            this.txt_NSS = new System.Windows.Forms.TextBox();
            this.lbl_NSSValido = new System.Windows.Forms.Label();
            this.checkBoxFechaIngresoVisible = new System.Windows.Forms.CheckBox();
            this.lbl_FechaIngreso = new System.Windows.Forms.Label();
            this.date_FechaIngreso = new System.Windows.Forms.DateTimePicker();
            this.lbl_Departamento = new System.Windows.Forms.Label();
            this.combo_Departamento = new System.Windows.Forms.ComboBox();
            this.lbl_Puesto = new System.Windows.Forms.Label();
            this.combo_Puesto = new System.Windows.Forms.ComboBox();
            this.lbl_SD = new System.Windows.Forms.Label();
            this.txt_SD = new System.Windows.Forms.TextBox();
            this.lbl_SDI = new System.Windows.Forms.Label();
            this.txt_SDI = new System.Windows.Forms.TextBox();
            this.lbl_BancoDePago = new System.Windows.Forms.Label();
            this.combo_BancoDePago = new System.Windows.Forms.ComboBox();
            this.lbl_Clabe = new System.Windows.Forms.Label();
            this.txt_Clabe = new System.Windows.Forms.TextBox();
            this.lbl_NoCuenta = new System.Windows.Forms.Label();
            this.txt_NoCuenta = new System.Windows.Forms.TextBox();
            this.lbl_PeriodicidadDePago = new System.Windows.Forms.Label();
            this.combo_Periodicidad = new System.Windows.Forms.ComboBox();
            this.lbl_PeriodicidadPagoValido = new System.Windows.Forms.Label();
            this.lbl_TipoRegimen = new System.Windows.Forms.Label();
            this.combo_TipoRegimen = new System.Windows.Forms.ComboBox();
            this.lbl_TipoRegimenValido = new System.Windows.Forms.Label();
            this.lbl_TipoContrato = new System.Windows.Forms.Label();
            this.combo_TipoContrato = new System.Windows.Forms.ComboBox();
            this.lbl_Jornada = new System.Windows.Forms.Label();
            this.combo_Jornada = new System.Windows.Forms.ComboBox();
            this.lbl_RiesgoTrabajo = new System.Windows.Forms.Label();
            this.combo_RiesgoTrabajo = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboRegistroPatronal = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboCondicionPago = new System.Windows.Forms.ComboBox();
            this.lbl_CondicionPagoRequerido = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comboFormaPago = new System.Windows.Forms.ComboBox();
            this.lbl_FormaPagoValido = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPais = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEstado = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMunicipio = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtColonia = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCalle = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtNoExterior = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtNoInterior = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCP = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtReferencia = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtLocalidad = new System.Windows.Forms.TextBox();
            this.grpBox_CondicionesLaborales = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_CamposObligatorios = new System.Windows.Forms.Label();
            this.btn_GuardarRegistro = new System.Windows.Forms.Button();
            this.btn_Cancelar = new System.Windows.Forms.Button();
            this.toolTip_AyudasControles = new System.Windows.Forms.ToolTip(this.components);
            this.tab_NuevoEmpleado.SuspendLayout();
            this.tabPage_RegistrarNuevo.SuspendLayout();
            this.grpBox_CondicionesLaborales.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_NuevoEmpleado
            // 
            this.tab_NuevoEmpleado.Controls.Add(this.tabPage_RegistrarNuevo);
            this.tab_NuevoEmpleado.Location = new System.Drawing.Point(12, 12);
            this.tab_NuevoEmpleado.Name = "tab_NuevoEmpleado";
            this.tab_NuevoEmpleado.SelectedIndex = 0;
            this.tab_NuevoEmpleado.Size = new System.Drawing.Size(799, 536);
            this.tab_NuevoEmpleado.TabIndex = 0;
            // 
            // tabPage_RegistrarNuevo
            // 
            this.tabPage_RegistrarNuevo.Controls.Add(this.btn_Cancelar);
            this.tabPage_RegistrarNuevo.Controls.Add(this.btn_GuardarRegistro);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_CamposObligatorios);
            this.tabPage_RegistrarNuevo.Controls.Add(this.groupBox1);
            this.tabPage_RegistrarNuevo.Controls.Add(this.grpBox_CondicionesLaborales);
            this.tabPage_RegistrarNuevo.Controls.Add(this.txt_NoCuenta);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_NoCuenta);
            this.tabPage_RegistrarNuevo.Controls.Add(this.txt_Clabe);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_Clabe);
            this.tabPage_RegistrarNuevo.Controls.Add(this.combo_BancoDePago);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_BancoDePago);
            this.tabPage_RegistrarNuevo.Controls.Add(this.txt_SDI);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_SDI);
            this.tabPage_RegistrarNuevo.Controls.Add(this.txt_SD);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_SD);
            this.tabPage_RegistrarNuevo.Controls.Add(this.combo_Puesto);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_Puesto);
            this.tabPage_RegistrarNuevo.Controls.Add(this.combo_Departamento);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_Departamento);
            this.tabPage_RegistrarNuevo.Controls.Add(this.date_FechaIngreso);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_FechaIngreso);
            this.tabPage_RegistrarNuevo.Controls.Add(this.checkBoxFechaIngresoVisible);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_NSSValido);
            this.tabPage_RegistrarNuevo.Controls.Add(this.txt_NSS);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_NSS);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_CURPValido);
            this.tabPage_RegistrarNuevo.Controls.Add(this.txt_CURP);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_CURP);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_RFCValido);
            this.tabPage_RegistrarNuevo.Controls.Add(this.txt_RFC);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_RFC);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_NombreValido);
            this.tabPage_RegistrarNuevo.Controls.Add(this.txt_Nombre);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_Nombre);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_NoEmpleadoValido);
            this.tabPage_RegistrarNuevo.Controls.Add(this.txt_NoEmpleado);
            this.tabPage_RegistrarNuevo.Controls.Add(this.lbl_NoEmpleado);
            this.tabPage_RegistrarNuevo.Controls.Add(this.label11);
            this.tabPage_RegistrarNuevo.Location = new System.Drawing.Point(4, 22);
            this.tabPage_RegistrarNuevo.Name = "tabPage_RegistrarNuevo";
            this.tabPage_RegistrarNuevo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_RegistrarNuevo.Size = new System.Drawing.Size(791, 510);
            this.tabPage_RegistrarNuevo.TabIndex = 0;
            this.tabPage_RegistrarNuevo.Text = "Registro";
            this.tabPage_RegistrarNuevo.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Datos del empleado";
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // lbl_NoEmpleado
            // 
            this.lbl_NoEmpleado.AutoSize = true;
            this.lbl_NoEmpleado.Location = new System.Drawing.Point(15, 38);
            this.lbl_NoEmpleado.Name = "lbl_NoEmpleado";
            this.lbl_NoEmpleado.Size = new System.Drawing.Size(76, 13);
            this.lbl_NoEmpleado.TabIndex = 1;
            this.lbl_NoEmpleado.Text = "No. Empleado";
            // 
            // txt_NoEmpleado
            // 
            this.txt_NoEmpleado.Location = new System.Drawing.Point(150, 35);
            this.txt_NoEmpleado.MaxLength = 10;
            this.txt_NoEmpleado.Name = "txt_NoEmpleado";
            this.txt_NoEmpleado.Size = new System.Drawing.Size(200, 20);
            this.txt_NoEmpleado.TabIndex = 2;
            // 
            // lbl_NoEmpleadoValido
            // 
            this.lbl_NoEmpleadoValido.AutoSize = true;
            this.lbl_NoEmpleadoValido.Location = new System.Drawing.Point(355, 38);
            this.lbl_NoEmpleadoValido.Name = "lbl_NoEmpleadoValido";
            this.lbl_NoEmpleadoValido.Size = new System.Drawing.Size(11, 13);
            this.lbl_NoEmpleadoValido.TabIndex = 3;
            this.lbl_NoEmpleadoValido.Text = "*";
            this.lbl_NoEmpleadoValido.ForeColor = System.Drawing.Color.Red;
            // 
            // lbl_Nombre
            // 
            this.lbl_Nombre.AutoSize = true;
            this.lbl_Nombre.Location = new System.Drawing.Point(15, 67);
            this.lbl_Nombre.Name = "lbl_Nombre";
            this.lbl_Nombre.Size = new System.Drawing.Size(40, 13);
            this.lbl_Nombre.TabIndex = 4;
            this.lbl_Nombre.Text = "Nombre";
            // 
            // txt_Nombre
            // 
            this.txt_Nombre.Location = new System.Drawing.Point(150, 64);
            this.txt_Nombre.Name = "txt_Nombre";
            this.txt_Nombre.Size = new System.Drawing.Size(200, 20);
            this.txt_Nombre.TabIndex = 5;
            // 
            // lbl_NombreValido
            // 
            this.lbl_NombreValido.AutoSize = true;
            this.lbl_NombreValido.Location = new System.Drawing.Point(355, 67);
            this.lbl_NombreValido.Name = "lbl_NombreValido";
            this.lbl_NombreValido.Size = new System.Drawing.Size(11, 13);
            this.lbl_NombreValido.TabIndex = 6;
            this.lbl_NombreValido.Text = "*";
            this.lbl_NombreValido.ForeColor = System.Drawing.Color.Red;
            // 
            // lbl_RFC
            // 
            this.lbl_RFC.AutoSize = true;
            this.lbl_RFC.Location = new System.Drawing.Point(15, 96);
            this.lbl_RFC.Name = "lbl_RFC";
            this.lbl_RFC.Size = new System.Drawing.Size(22, 13);
            this.lbl_RFC.TabIndex = 7;
            this.lbl_RFC.Text = "RFC";
            // 
            // txt_RFC
            // 
            this.txt_RFC.Location = new System.Drawing.Point(150, 93);
            this.txt_RFC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_RFC.MaxLength = 13;
            this.txt_RFC.Name = "txt_RFC";
            this.txt_RFC.Size = new System.Drawing.Size(200, 20);
            this.txt_RFC.TabIndex = 8;
            this.toolTip_AyudasControles.SetToolTip(this.txt_RFC, "RFC de persona física: 4 letras, fecha de nacimiento (AAMMDD) y homoclave");
            this.txt_RFC.TextChanged += new System.EventHandler(this.txt_RFC_TextChanged);
            // 
            // lbl_RFCValido
            // 
            this.lbl_RFCValido.AutoSize = true;
            this.lbl_RFCValido.Location = new System.Drawing.Point(355, 96);
            this.lbl_RFCValido.Name = "lbl_RFCValido";
            this.lbl_RFCValido.Size = new System.Drawing.Size(11, 13);
            this.lbl_RFCValido.TabIndex = 9;
            this.lbl_RFCValido.Text = "*";
            this.lbl_RFCValido.ForeColor = System.Drawing.Color.Red;
            // 
            // lbl_CURP
            // 
            this.lbl_CURP.AutoSize = true;
            this.lbl_CURP.Location = new System.Drawing.Point(15, 125);
            this.lbl_CURP.Name = "lbl_CURP";
            this.lbl_CURP.Size = new System.Drawing.Size(28, 13);
            this.lbl_CURP.TabIndex = 10;
            this.lbl_CURP.Text = "CURP";
            // 
            // txt_CURP
            // 
            this.txt_CURP.Location = new System.Drawing.Point(150, 122);
            this.txt_CURP.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_CURP.MaxLength = 18;
            this.txt_CURP.Name = "txt_CURP";
            this.txt_CURP.Size = new System.Drawing.Size(200, 20);
            this.txt_CURP.TabIndex = 11;
            this.toolTip_AyudasControles.SetToolTip(this.txt_CURP, "CURP de 18 caracteres");
            this.txt_CURP.TextChanged += new System.EventHandler(this.txt_CURP_TextChanged);
            // 
            // lbl_CURPValido
            // 
            this.lbl_CURPValido.AutoSize = true;
            this.lbl_CURPValido.Location = new System.Drawing.Point(355, 125);
            this.lbl_CURPValido.Name = "lbl_CURPValido";
            this.lbl_CURPValido.Size = new System.Drawing.Size(11, 13);
            this.lbl_CURPValido.TabIndex = 12;
            this.lbl_CURPValido.Text = "*";
            this.lbl_CURPValido.ForeColor = System.Drawing.Color.Red;
            // 
            // lbl_NSS
            // 
            this.lbl_NSS.AutoSize = true;
            this.lbl_NSS.Location = new System.Drawing.Point(15, 154);
            this.lbl_NSS.Name = "lbl_NSS";
            this.lbl_NSS.Size = new System.Drawing.Size(22, 13);
            this.lbl_NSS.TabIndex = 13;
            this.lbl_NSS.Text = "NSS";
            // 
            // txt_NSS
            // 
            this.txt_NSS.Location = new System.Drawing.Point(150, 151);
            this.txt_NSS.MaxLength = 11;
            this.txt_NSS.Name = "txt_NSS";
            this.txt_NSS.Size = new System.Drawing.Size(200, 20);
            this.txt_NSS.TabIndex = 14;
            this.toolTip_AyudasControles.SetToolTip(this.txt_NSS, "Número de seguridad social, 11 dígitos");
            this.txt_NSS.TextChanged += new System.EventHandler(this.txt_NSS_TextChanged);
            // 
            // lbl_NSSValido
            // 
            this.lbl_NSSValido.AutoSize = true;
            this.lbl_NSSValido.Location = new System.Drawing.Point(355, 154);
            this.lbl_NSSValido.Name = "lbl_NSSValido";
            this.lbl_NSSValido.Size = new System.Drawing.Size(11, 13);
            this.lbl_NSSValido.TabIndex = 15;
            this.lbl_NSSValido.Text = "*";
            this.lbl_NSSValido.ForeColor = System.Drawing.Color.Red;
            // 
            // checkBoxFechaIngresoVisible
            // 
            this.checkBoxFechaIngresoVisible.AutoSize = true;
            this.checkBoxFechaIngresoVisible.Checked = true;
            this.checkBoxFechaIngresoVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFechaIngresoVisible.Location = new System.Drawing.Point(15, 180);
            this.checkBoxFechaIngresoVisible.Name = "checkBoxFechaIngresoVisible";
            this.checkBoxFechaIngresoVisible.Size = new System.Drawing.Size(153, 17);
            this.checkBoxFechaIngresoVisible.TabIndex = 16;
            this.checkBoxFechaIngresoVisible.Text = "Registrar fecha de ingreso";
            this.checkBoxFechaIngresoVisible.UseVisualStyleBackColor = true;
            this.toolTip_AyudasControles.SetToolTip(this.checkBoxFechaIngresoVisible, "Desmarque si el empleado no tiene fecha de ingreso");
            this.checkBoxFechaIngresoVisible.CheckedChanged += new System.EventHandler(this.checkBoxFechaIngresoVisible_CheckedChanged);
            // 
            // lbl_FechaIngreso
            // 
            this.lbl_FechaIngreso.AutoSize = true;
            this.lbl_FechaIngreso.Location = new System.Drawing.Point(15, 212);
            this.lbl_FechaIngreso.Name = "lbl_FechaIngreso";
            this.lbl_FechaIngreso.Size = new System.Drawing.Size(88, 13);
            this.lbl_FechaIngreso.TabIndex = 17;
            this.lbl_FechaIngreso.Text = "Fecha de ingreso";
            // 
            // date_FechaIngreso
            // 
            this.date_FechaIngreso.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.date_FechaIngreso.Location = new System.Drawing.Point(150, 209);
            this.date_FechaIngreso.Name = "date_FechaIngreso";
            this.date_FechaIngreso.Size = new System.Drawing.Size(100, 20);
            this.date_FechaIngreso.TabIndex = 18;
            // 
            // lbl_Departamento
            // 
            this.lbl_Departamento.AutoSize = true;
            this.lbl_Departamento.Location = new System.Drawing.Point(15, 241);
            this.lbl_Departamento.Name = "lbl_Departamento";
            this.lbl_Departamento.Size = new System.Drawing.Size(76, 13);
            this.lbl_Departamento.TabIndex = 19;
            this.lbl_Departamento.Text = "Departamento";
            // 
            // combo_Departamento
            // 
            this.combo_Departamento.DisplayMember = "Descripcion";
            this.combo_Departamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Departamento.FormattingEnabled = true;
            this.combo_Departamento.Location = new System.Drawing.Point(150, 238);
            this.combo_Departamento.Name = "combo_Departamento";
            this.combo_Departamento.Size = new System.Drawing.Size(200, 21);
            this.combo_Departamento.TabIndex = 20;
            // 
            // lbl_Puesto
            // 
            this.lbl_Puesto.AutoSize = true;
            this.lbl_Puesto.Location = new System.Drawing.Point(15, 270);
            this.lbl_Puesto.Name = "lbl_Puesto";
            this.lbl_Puesto.Size = new System.Drawing.Size(40, 13);
            this.lbl_Puesto.TabIndex = 21;
            this.lbl_Puesto.Text = "Puesto";
            // 
            // combo_Puesto
            // 
            this.combo_Puesto.DisplayMember = "Descripcion";
            this.combo_Puesto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Puesto.FormattingEnabled = true;
            this.combo_Puesto.Location = new System.Drawing.Point(150, 267);
            this.combo_Puesto.Name = "combo_Puesto";
            this.combo_Puesto.Size = new System.Drawing.Size(200, 21);
            this.combo_Puesto.TabIndex = 22;
            // 
            // lbl_SD
            // 
            this.lbl_SD.AutoSize = true;
            this.lbl_SD.Location = new System.Drawing.Point(15, 299);
            this.lbl_SD.Name = "lbl_SD";
            this.lbl_SD.Size = new System.Drawing.Size(88, 13);
            this.lbl_SD.TabIndex = 23;
            this.lbl_SD.Text = "Salario diario";
            // 
            // txt_SD
            // 
            this.txt_SD.Location = new System.Drawing.Point(150, 296);
            this.txt_SD.MaxLength = 10;
            this.txt_SD.Name = "txt_SD";
            this.txt_SD.Size = new System.Drawing.Size(200, 20);
            this.txt_SD.TabIndex = 24;
            // 
            // lbl_SDI
            // 
            this.lbl_SDI.AutoSize = true;
            this.lbl_SDI.Location = new System.Drawing.Point(15, 328);
            this.lbl_SDI.Name = "lbl_SDI";
            this.lbl_SDI.Size = new System.Drawing.Size(148, 13);
            this.lbl_SDI.TabIndex = 25;
            this.lbl_SDI.Text = "Salario diario integrado";
            // 
            // txt_SDI
            // 
            this.txt_SDI.Location = new System.Drawing.Point(150, 325);
            this.txt_SDI.MaxLength = 10;
            this.txt_SDI.Name = "txt_SDI";
            this.txt_SDI.Size = new System.Drawing.Size(200, 20);
            this.txt_SDI.TabIndex = 26;
            // 
            // lbl_BancoDePago
            // 
            this.lbl_BancoDePago.AutoSize = true;
            this.lbl_BancoDePago.Location = new System.Drawing.Point(15, 357);
            this.lbl_BancoDePago.Name = "lbl_BancoDePago";
            this.lbl_BancoDePago.Size = new System.Drawing.Size(34, 13);
            this.lbl_BancoDePago.TabIndex = 27;
            this.lbl_BancoDePago.Text = "Banco";
            // 
            // combo_BancoDePago
            // 
            this.combo_BancoDePago.DisplayMember = "Descripcion";
            this.combo_BancoDePago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_BancoDePago.FormattingEnabled = true;
            this.combo_BancoDePago.Location = new System.Drawing.Point(150, 354);
            this.combo_BancoDePago.Name = "combo_BancoDePago";
            this.combo_BancoDePago.Size = new System.Drawing.Size(200, 21);
            this.combo_BancoDePago.TabIndex = 28;
            // 
            // lbl_Clabe
            // 
            this.lbl_Clabe.AutoSize = true;
            this.lbl_Clabe.Location = new System.Drawing.Point(15, 386);
            this.lbl_Clabe.Name = "lbl_Clabe";
            this.lbl_Clabe.Size = new System.Drawing.Size(34, 13);
            this.lbl_Clabe.TabIndex = 29;
            this.lbl_Clabe.Text = "CLABE";
            // 
            // txt_Clabe
            // 
            this.txt_Clabe.Location = new System.Drawing.Point(150, 383);
            this.txt_Clabe.MaxLength = 18;
            this.txt_Clabe.Name = "txt_Clabe";
            this.txt_Clabe.Size = new System.Drawing.Size(200, 20);
            this.txt_Clabe.TabIndex = 30;
            // 
            // lbl_NoCuenta
            // 
            this.lbl_NoCuenta.AutoSize = true;
            this.lbl_NoCuenta.Location = new System.Drawing.Point(15, 415);
            this.lbl_NoCuenta.Name = "lbl_NoCuenta";
            this.lbl_NoCuenta.Size = new System.Drawing.Size(64, 13);
            this.lbl_NoCuenta.TabIndex = 31;
            this.lbl_NoCuenta.Text = "No. Cuenta";
            // 
            // txt_NoCuenta
            // 
            this.txt_NoCuenta.Location = new System.Drawing.Point(150, 412);
            this.txt_NoCuenta.MaxLength = 20;
            this.txt_NoCuenta.Name = "txt_NoCuenta";
            this.txt_NoCuenta.Size = new System.Drawing.Size(200, 20);
            this.txt_NoCuenta.TabIndex = 32;
            // 
            // lbl_PeriodicidadDePago
            // 
            this.lbl_PeriodicidadDePago.AutoSize = true;
            this.lbl_PeriodicidadDePago.Location = new System.Drawing.Point(10, 25);
            this.lbl_PeriodicidadDePago.Name = "lbl_PeriodicidadDePago";
            this.lbl_PeriodicidadDePago.Size = new System.Drawing.Size(124, 13);
            this.lbl_PeriodicidadDePago.TabIndex = 0;
            this.lbl_PeriodicidadDePago.Text = "Periodicidad de pago";
            // 
            // combo_Periodicidad
            // 
            this.combo_Periodicidad.DisplayMember = "Descripcion";
            this.combo_Periodicidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Periodicidad.FormattingEnabled = true;
            this.combo_Periodicidad.Location = new System.Drawing.Point(140, 22);
            this.combo_Periodicidad.Name = "combo_Periodicidad";
            this.combo_Periodicidad.Size = new System.Drawing.Size(220, 21);
            this.combo_Periodicidad.TabIndex = 1;
            // 
            // lbl_PeriodicidadPagoValido
            // 
            this.lbl_PeriodicidadPagoValido.AutoSize = true;
            this.lbl_PeriodicidadPagoValido.Location = new System.Drawing.Point(365, 25);
            this.lbl_PeriodicidadPagoValido.Name = "lbl_PeriodicidadPagoValido";
            this.lbl_PeriodicidadPagoValido.Size = new System.Drawing.Size(11, 13);
            this.lbl_PeriodicidadPagoValido.TabIndex = 2;
            this.lbl_PeriodicidadPagoValido.Text = "*";
            this.lbl_PeriodicidadPagoValido.ForeColor = System.Drawing.Color.Red;
            // 
            // lbl_TipoRegimen
            // 
            this.lbl_TipoRegimen.AutoSize = true;
            this.lbl_TipoRegimen.Location = new System.Drawing.Point(10, 54);
            this.lbl_TipoRegimen.Name = "lbl_TipoRegimen";
            this.lbl_TipoRegimen.Size = new System.Drawing.Size(94, 13);
            this.lbl_TipoRegimen.TabIndex = 3;
            this.lbl_TipoRegimen.Text = "Tipo de régimen";
            // 
            // combo_TipoRegimen
            // 
            this.combo_TipoRegimen.DisplayMember = "Descripcion";
            this.combo_TipoRegimen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_TipoRegimen.FormattingEnabled = true;
            this.combo_TipoRegimen.Location = new System.Drawing.Point(140, 51);
            this.combo_TipoRegimen.Name = "combo_TipoRegimen";
            this.combo_TipoRegimen.Size = new System.Drawing.Size(220, 21);
            this.combo_TipoRegimen.TabIndex = 4;
            // 
            // lbl_TipoRegimenValido
            // 
            this.lbl_TipoRegimenValido.AutoSize = true;
            this.lbl_TipoRegimenValido.Location = new System.Drawing.Point(365, 54);
            this.lbl_TipoRegimenValido.Name = "lbl_TipoRegimenValido";
            this.lbl_TipoRegimenValido.Size = new System.Drawing.Size(11, 13);
            this.lbl_TipoRegimenValido.TabIndex = 5;
            this.lbl_TipoRegimenValido.Text = "*";
            this.lbl_TipoRegimenValido.ForeColor = System.Drawing.Color.Red;
            // 
            // lbl_TipoContrato
            // 
            this.lbl_TipoContrato.AutoSize = true;
            this.lbl_TipoContrato.Location = new System.Drawing.Point(10, 83);
            this.lbl_TipoContrato.Name = "lbl_TipoContrato";
            this.lbl_TipoContrato.Size = new System.Drawing.Size(100, 13);
            this.lbl_TipoContrato.TabIndex = 6;
            this.lbl_TipoContrato.Text = "Tipo de contrato";
            // 
            // combo_TipoContrato
            // 
            this.combo_TipoContrato.DisplayMember = "Descripcion";
            this.combo_TipoContrato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_TipoContrato.FormattingEnabled = true;
            this.combo_TipoContrato.Location = new System.Drawing.Point(140, 80);
            this.combo_TipoContrato.Name = "combo_TipoContrato";
            this.combo_TipoContrato.Size = new System.Drawing.Size(220, 21);
            this.combo_TipoContrato.TabIndex = 7;
            // 
            // lbl_Jornada
            // 
            this.lbl_Jornada.AutoSize = true;
            this.lbl_Jornada.Location = new System.Drawing.Point(10, 112);
            this.lbl_Jornada.Name = "lbl_Jornada";
            this.lbl_Jornada.Size = new System.Drawing.Size(46, 13);
            this.lbl_Jornada.TabIndex = 8;
            this.lbl_Jornada.Text = "Jornada";
            // 
            // combo_Jornada
            // 
            this.combo_Jornada.DisplayMember = "Descripcion";
            this.combo_Jornada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Jornada.FormattingEnabled = true;
            this.combo_Jornada.Location = new System.Drawing.Point(140, 109);
            this.combo_Jornada.Name = "combo_Jornada";
            this.combo_Jornada.Size = new System.Drawing.Size(220, 21);
            this.combo_Jornada.TabIndex = 9;
            // 
            // lbl_RiesgoTrabajo
            // 
            this.lbl_RiesgoTrabajo.AutoSize = true;
            this.lbl_RiesgoTrabajo.Location = new System.Drawing.Point(10, 141);
            this.lbl_RiesgoTrabajo.Name = "lbl_RiesgoTrabajo";
            this.lbl_RiesgoTrabajo.Size = new System.Drawing.Size(106, 13);
            this.lbl_RiesgoTrabajo.TabIndex = 10;
            this.lbl_RiesgoTrabajo.Text = "Riesgo de trabajo";
            // 
            // combo_RiesgoTrabajo
            // 
            this.combo_RiesgoTrabajo.DisplayMember = "Descripcion";
            this.combo_RiesgoTrabajo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_RiesgoTrabajo.FormattingEnabled = true;
            this.combo_RiesgoTrabajo.Location = new System.Drawing.Point(140, 138);
            this.combo_RiesgoTrabajo.Name = "combo_RiesgoTrabajo";
            this.combo_RiesgoTrabajo.Size = new System.Drawing.Size(220, 21);
            this.combo_RiesgoTrabajo.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 170);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(106, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "Registro patronal";
            // 
            // comboRegistroPatronal
            // 
            this.comboRegistroPatronal.DisplayMember = "Descripcion";
            this.comboRegistroPatronal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRegistroPatronal.FormattingEnabled = true;
            this.comboRegistroPatronal.Location = new System.Drawing.Point(140, 167);
            this.comboRegistroPatronal.Name = "comboRegistroPatronal";
            this.comboRegistroPatronal.Size = new System.Drawing.Size(220, 21);
            this.comboRegistroPatronal.TabIndex = 13;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 199);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(106, 13);
            this.label13.TabIndex = 14;
            this.label13.Text = "Condición de pago";
            // 
            // comboCondicionPago
            // 
            this.comboCondicionPago.DisplayMember = "Descripcion";
            this.comboCondicionPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCondicionPago.FormattingEnabled = true;
            this.comboCondicionPago.Location = new System.Drawing.Point(140, 196);
            this.comboCondicionPago.Name = "comboCondicionPago";
            this.comboCondicionPago.Size = new System.Drawing.Size(220, 21);
            this.comboCondicionPago.TabIndex = 15;
            // 
            // lbl_CondicionPagoRequerido
            // 
            this.lbl_CondicionPagoRequerido.AutoSize = true;
            this.lbl_CondicionPagoRequerido.Location = new System.Drawing.Point(365, 199);
            this.lbl_CondicionPagoRequerido.Name = "lbl_CondicionPagoRequerido";
            this.lbl_CondicionPagoRequerido.Size = new System.Drawing.Size(11, 13);
            this.lbl_CondicionPagoRequerido.TabIndex = 16;
            this.lbl_CondicionPagoRequerido.Text = "*";
            this.lbl_CondicionPagoRequerido.ForeColor = System.Drawing.Color.Red;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 228);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(82, 13);
            this.label14.TabIndex = 17;
            this.label14.Text = "Forma de pago";
            // 
            // comboFormaPago
            // 
            this.comboFormaPago.DisplayMember = "Descripcion";
            this.comboFormaPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFormaPago.FormattingEnabled = true;
            this.comboFormaPago.Location = new System.Drawing.Point(140, 225);
            this.comboFormaPago.Name = "comboFormaPago";
            this.comboFormaPago.Size = new System.Drawing.Size(220, 21);
            this.comboFormaPago.TabIndex = 18;
            this.toolTip_AyudasControles.SetToolTip(this.comboFormaPago, "Formas de pago dadas de alta en Configuración");
            this.comboFormaPago.SelectedIndexChanged += new System.EventHandler(this.comboFormaPago_SelectedIndexChanged);
            // 
            // lbl_FormaPagoValido
            // 
            this.lbl_FormaPagoValido.AutoSize = true;
            this.lbl_FormaPagoValido.Location = new System.Drawing.Point(365, 228);
            this.lbl_FormaPagoValido.Name = "lbl_FormaPagoValido";
            this.lbl_FormaPagoValido.Size = new System.Drawing.Size(11, 13);
            this.lbl_FormaPagoValido.TabIndex = 19;
            this.lbl_FormaPagoValido.Text = "*";
            this.lbl_FormaPagoValido.ForeColor = System.Drawing.Color.Red;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "País";
            // 
            // txtPais
            // 
            this.txtPais.Location = new System.Drawing.Point(85, 22);
            this.txtPais.Name = "txtPais";
            this.txtPais.Size = new System.Drawing.Size(110, 20);
            this.txtPais.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(205, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Estado";
            // 
            // txtEstado
            // 
            this.txtEstado.Location = new System.Drawing.Point(280, 22);
            this.txtEstado.Name = "txtEstado";
            this.txtEstado.Size = new System.Drawing.Size(110, 20);
            this.txtEstado.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Municipio";
            // 
            // txtMunicipio
            // 
            this.txtMunicipio.Location = new System.Drawing.Point(85, 51);
            this.txtMunicipio.Name = "txtMunicipio";
            this.txtMunicipio.Size = new System.Drawing.Size(110, 20);
            this.txtMunicipio.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(205, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Colonia";
            // 
            // txtColonia
            // 
            this.txtColonia.Location = new System.Drawing.Point(280, 51);
            this.txtColonia.Name = "txtColonia";
            this.txtColonia.Size = new System.Drawing.Size(110, 20);
            this.txtColonia.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Calle";
            // 
            // txtCalle
            // 
            this.txtCalle.Location = new System.Drawing.Point(85, 80);
            this.txtCalle.Name = "txtCalle";
            this.txtCalle.Size = new System.Drawing.Size(110, 20);
            this.txtCalle.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(205, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "No. Exterior";
            // 
            // txtNoExterior
            // 
            this.txtNoExterior.Location = new System.Drawing.Point(280, 80);
            this.txtNoExterior.Name = "txtNoExterior";
            this.txtNoExterior.Size = new System.Drawing.Size(110, 20);
            this.txtNoExterior.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "No. Interior";
            // 
            // txtNoInterior
            // 
            this.txtNoInterior.Location = new System.Drawing.Point(85, 109);
            this.txtNoInterior.Name = "txtNoInterior";
            this.txtNoInterior.Size = new System.Drawing.Size(110, 20);
            this.txtNoInterior.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(205, 112);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "C.P.";
            // 
            // txtCP
            // 
            this.txtCP.Location = new System.Drawing.Point(280, 109);
            this.txtCP.Name = "txtCP";
            this.txtCP.Size = new System.Drawing.Size(110, 20);
            this.txtCP.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 141);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Referencia";
            // 
            // txtReferencia
            // 
            this.txtReferencia.Location = new System.Drawing.Point(85, 138);
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.Size = new System.Drawing.Size(110, 20);
            this.txtReferencia.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(205, 141);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Localidad";
            // 
            // txtLocalidad
            // 
            this.txtLocalidad.Location = new System.Drawing.Point(280, 138);
            this.txtLocalidad.Name = "txtLocalidad";
            this.txtLocalidad.Size = new System.Drawing.Size(110, 20);
            this.txtLocalidad.TabIndex = 19;
            // 
            // grpBox_CondicionesLaborales
            // 
            this.grpBox_CondicionesLaborales.Controls.Add(this.lbl_FormaPagoValido);
            this.grpBox_CondicionesLaborales.Controls.Add(this.comboFormaPago);
            this.grpBox_CondicionesLaborales.Controls.Add(this.label14);
            this.grpBox_CondicionesLaborales.Controls.Add(this.lbl_CondicionPagoRequerido);
            this.grpBox_CondicionesLaborales.Controls.Add(this.comboCondicionPago);
            this.grpBox_CondicionesLaborales.Controls.Add(this.label13);
            this.grpBox_CondicionesLaborales.Controls.Add(this.comboRegistroPatronal);
            this.grpBox_CondicionesLaborales.Controls.Add(this.label12);
            this.grpBox_CondicionesLaborales.Controls.Add(this.combo_RiesgoTrabajo);
            this.grpBox_CondicionesLaborales.Controls.Add(this.lbl_RiesgoTrabajo);
            this.grpBox_CondicionesLaborales.Controls.Add(this.combo_Jornada);
            this.grpBox_CondicionesLaborales.Controls.Add(this.lbl_Jornada);
            this.grpBox_CondicionesLaborales.Controls.Add(this.combo_TipoContrato);
            this.grpBox_CondicionesLaborales.Controls.Add(this.lbl_TipoContrato);
            this.grpBox_CondicionesLaborales.Controls.Add(this.lbl_TipoRegimenValido);
            this.grpBox_CondicionesLaborales.Controls.Add(this.combo_TipoRegimen);
            this.grpBox_CondicionesLaborales.Controls.Add(this.lbl_TipoRegimen);
            this.grpBox_CondicionesLaborales.Controls.Add(this.lbl_PeriodicidadPagoValido);
            this.grpBox_CondicionesLaborales.Controls.Add(this.combo_Periodicidad);
            this.grpBox_CondicionesLaborales.Controls.Add(this.lbl_PeriodicidadDePago);
            this.grpBox_CondicionesLaborales.Location = new System.Drawing.Point(385, 10);
            this.grpBox_CondicionesLaborales.Name = "grpBox_CondicionesLaborales";
            this.grpBox_CondicionesLaborales.Size = new System.Drawing.Size(395, 262);
            this.grpBox_CondicionesLaborales.TabIndex = 33;
            this.grpBox_CondicionesLaborales.TabStop = false;
            this.grpBox_CondicionesLaborales.Text = "Condiciones laborales";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtLocalidad);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtReferencia);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtCP);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtNoInterior);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtNoExterior);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtCalle);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtColonia);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtMunicipio);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtEstado);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtPais);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(385, 280);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(395, 172);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Domicilio";
            // 
            // lbl_CamposObligatorios
            // 
            this.lbl_CamposObligatorios.AutoSize = true;
            this.lbl_CamposObligatorios.ForeColor = System.Drawing.Color.Red;
            this.lbl_CamposObligatorios.Location = new System.Drawing.Point(15, 470);
            this.lbl_CamposObligatorios.Name = "lbl_CamposObligatorios";
            this.lbl_CamposObligatorios.Size = new System.Drawing.Size(209, 13);
            this.lbl_CamposObligatorios.TabIndex = 35;
            this.lbl_CamposObligatorios.Text = "* Campos obligatorios (RFC, CURP y NSS válidos)";
            // 
            // btn_GuardarRegistro
            // 
            this.btn_GuardarRegistro.Image = global::ExcelWorkbook1.Properties.Resources.floppy;
            this.btn_GuardarRegistro.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_GuardarRegistro.Location = new System.Drawing.Point(585, 460);
            this.btn_GuardarRegistro.Name = "btn_GuardarRegistro";
            this.btn_GuardarRegistro.Size = new System.Drawing.Size(95, 34);
            this.btn_GuardarRegistro.TabIndex = 36;
            this.btn_GuardarRegistro.Text = "   Guardar";
            this.btn_GuardarRegistro.UseVisualStyleBackColor = true;
            this.btn_GuardarRegistro.Click += new System.EventHandler(this.btn_GuardarRegistro_Click);
            // 
            // btn_Cancelar
            // 
            this.btn_Cancelar.Location = new System.Drawing.Point(686, 460);
            this.btn_Cancelar.Name = "btn_Cancelar";
            this.btn_Cancelar.Size = new System.Drawing.Size(95, 34);
            this.btn_Cancelar.TabIndex = 37;
            this.btn_Cancelar.Text = "Cancelar";
            this.btn_Cancelar.UseVisualStyleBackColor = true;
            this.btn_Cancelar.Click += new System.EventHandler(this.btn_Cancelar_Click);
            // 
            // NuevoEmpleado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 560);
            this.Controls.Add(this.tab_NuevoEmpleado);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "NuevoEmpleado";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Empleado";
            this.tab_NuevoEmpleado.ResumeLayout(false);
            this.tabPage_RegistrarNuevo.ResumeLayout(false);
            this.tabPage_RegistrarNuevo.PerformLayout();
            this.grpBox_CondicionesLaborales.ResumeLayout(false);
            this.grpBox_CondicionesLaborales.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

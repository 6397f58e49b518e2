using System;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ExcelWorkbook1.Forms;
using ExcelWorkbook1.Controllers;

namespace ExcelWorkbook1.Forms
{
    public partial class Configuracion : System.Windows.Forms.Form
    {
        public static Worksheet catalogos;
        private int filaRegistroPatronalActiva = -1;
        private int filaFormaPagoActiva = -1;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView dgvDepartamentos;
        private System.Windows.Forms.Button btnActualizarDptos;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DataGridView dgvPuestos;
        private System.Windows.Forms.Button btnActualizarPuesto;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.DataGridView dgvPercepciones;
        private System.Windows.Forms.Button btnActivarPercepcion;
        private System.Windows.Forms.DataGridView dgvDeducciones;
        private System.Windows.Forms.TextBox tbCalle;
        private System.Windows.Forms.TextBox tbColonia;
        private System.Windows.Forms.TextBox tbMunicipio;
        private System.Windows.Forms.TextBox tbEstado;
        private System.Windows.Forms.TextBox tbPais;
        private System.Windows.Forms.TextBox tbCP;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblCalle;
        private System.Windows.Forms.Button btDesactivarPercepcion;
        private System.Windows.Forms.Button btnDesactivarDeduccion;
        private System.Windows.Forms.Button btnActivarDeduccion;
        private System.Windows.Forms.Button btAgregarOtroPercepcion;
        private System.Windows.Forms.Button btnAgregarOtroDeduccion;
        private System.Windows.Forms.ToolTip toolTipAyuda;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbNoExteriorExpedicion;
        private System.Windows.Forms.TextBox tbCPExpedicion;
        private System.Windows.Forms.TextBox tbCalleExpedicion;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbColoniaExpedicion;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox tbPaisExpedicion;
        private System.Windows.Forms.TextBox tbMunicipioExpedicion;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox tbEstadoExpedicion;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbNoExterior;
        private System.Windows.Forms.TextBox tbNoInterior;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox tbNoInteriorExpedicion;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button btCopiarDatos;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.TextBox tbUsuario;
        private System.Windows.Forms.TextBox tbUrl;
        private System.Windows.Forms.Button btCambiarURL;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox tbSerie;
        private System.Windows.Forms.NumericUpDown nudFolioInicio;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnCambiarDirectorio;
        private System.Windows.Forms.TextBox txtDirectorioDescargas;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbRFC;
        private System.Windows.Forms.TextBox tbNombreEmpresa;
        private System.Windows.Forms.TextBox tbRegimenFiscal;
        private System.Windows.Forms.TextBox tbLugarExpedicion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSmgdf;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbSalarioActual;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView dgvRegistroPatronal;
        private System.Windows.Forms.Button btnActualizarRegistroPatronal;
        private System.Windows.Forms.Button btn_BorrarRegistro;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button btnGuardarRegistroPatronal;
        private System.Windows.Forms.TextBox txtRegistroPatronalAlias;
        private System.Windows.Forms.TextBox txtRegistroPatronal;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Button btnBorrarDepartamento;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Button btnGuardarDptoNuevo;
        private System.Windows.Forms.TextBox tbNombreDepartamento;
        private System.Windows.Forms.TextBox tbClaveDepartamentos;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Button btnGuardarPuesto;
        private System.Windows.Forms.ComboBox cmbDepartamento;
        private System.Windows.Forms.TextBox tbDescripcionPuesto;
        private System.Windows.Forms.TextBox tbClavePuesto;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnBorrarPuesto;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.GroupBox grpBoxFormaPago;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox txtNoCuentaPago;
        private System.Windows.Forms.TextBox txtMetodoPago;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Button btnGuardarFormaPago;
        private System.Windows.Forms.TextBox txtFormaPago;
        private System.Windows.Forms.TextBox txtAliasFormaPago;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.DataGridView dgvFormasDePago;
        private System.Windows.Forms.Button btnBorrarFormaPago;
        private System.Windows.Forms.Button btnGuardarCambiosFormaPago;
        private System.Windows.Forms.ComboBox cmbDescripcionPago;
        public static int folioInicio;
        private int filaDepartamentoActiva = -1;
        private int filaPuestoActiva = -1;
        private System.ComponentModel.IContainer components = null;

        public Configuracion()
        {
            InitializeComponent();
        }

        private void Configuracion_Load(object sender, EventArgs e)
        {
            FillData();
            PopulateGridDepartamentos();
            PopulateGridPuestos();
            PopulateGridPercepciones();
            PopulateGridDeducciones();
            FillDepartamentosParaDdl();
            PopulateGridRegistroPatronal();
            PopulateGridFormasPago();
        }

        private void FillDepartamentosParaDdl()
        {
            cmbDepartamento.Items.Clear();
            foreach (DataRow r in DepartamentoController.GetDepartamentos().Rows)
            {
                this.cmbDepartamento.Items.Add(r[1].ToString());
            }
        }

        private void FillRegistrosPatronales()
        {

        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbRFC = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tbNombreEmpresa = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.tbRegimenFiscal = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tbLugarExpedicion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSmgdf = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSalarioActual = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbCP = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbPais = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbEstado = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tbMunicipio = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tbColonia = new System.Windows.Forms.TextBox();
            this.lblCalle = new System.Windows.Forms.Label();
            this.tbCalle = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNoExterior = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.tbNoInterior = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbCPExpedicion = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbPaisExpedicion = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tbEstadoExpedicion = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tbMunicipioExpedicion = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tbColoniaExpedicion = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tbCalleExpedicion = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tbNoExteriorExpedicion = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tbNoInteriorExpedicion = new System.Windows.Forms.TextBox();
            this.btCopiarDatos = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbUrl = new System.Windows.Forms.TextBox();
            this.btCambiarURL = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.tbUsuario = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label69 = new System.Windows.Forms.Label();
            this.tbSerie = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.nudFolioInicio = new System.Windows.Forms.NumericUpDown();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label70 = new System.Windows.Forms.Label();
            this.txtDirectorioDescargas = new System.Windows.Forms.TextBox();
            this.btnCambiarDirectorio = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbClaveDepartamentos = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbNombreDepartamento = new System.Windows.Forms.TextBox();
            this.btnGuardarDptoNuevo = new System.Windows.Forms.Button();
            this.dgvDepartamentos = new System.Windows.Forms.DataGridView();
            this.btnBorrarDepartamento = new System.Windows.Forms.Button();
            this.btnActualizarDptos = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbClavePuesto = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbDescripcionPuesto = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbDepartamento = new System.Windows.Forms.ComboBox();
            this.btnGuardarPuesto = new System.Windows.Forms.Button();
            this.dgvPuestos = new System.Windows.Forms.DataGridView();
            this.btnBorrarPuesto = new System.Windows.Forms.Button();
            this.btnActualizarPuesto = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.dgvPercepciones = new System.Windows.Forms.DataGridView();
            this.btnActivarPercepcion = new System.Windows.Forms.Button();
            this.btDesactivarPercepcion = new System.Windows.Forms.Button();
            this.btAgregarOtroPercepcion = new System.Windows.Forms.Button();
            this.label77 = new System.Windows.Forms.Label();
            this.dgvDeducciones = new System.Windows.Forms.DataGridView();
            this.btnActivarDeduccion = new System.Windows.Forms.Button();
            this.btnDesactivarDeduccion = new System.Windows.Forms.Button();
            this.btnAgregarOtroDeduccion = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtRegistroPatronal = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtRegistroPatronalAlias = new System.Windows.Forms.TextBox();
            this.btnGuardarRegistroPatronal = new System.Windows.Forms.Button();
            this.dgvRegistroPatronal = new System.Windows.Forms.DataGridView();
            this.btn_BorrarRegistro = new System.Windows.Forms.Button();
            this.btnActualizarRegistroPatronal = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.grpBoxFormaPago = new System.Windows.Forms.GroupBox();
            this.label75 = new System.Windows.Forms.Label();
            this.txtAliasFormaPago = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.txtFormaPago = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.txtMetodoPago = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.txtNoCuentaPago = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.cmbDescripcionPago = new System.Windows.Forms.ComboBox();
            this.btnGuardarFormaPago = new System.Windows.Forms.Button();
            this.dgvFormasDePago = new System.Windows.Forms.DataGridView();
            this.btnBorrarFormaPago = new System.Windows.Forms.Button();
            this.btnGuardarCambiosFormaPago = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.grpBoxFormaPago.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFolioInicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDepartamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPuestos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPercepciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeducciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistroPatronal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormasDePago)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(760, 470);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(752, 444);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Datos del Empleador";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.tbRFC);
            this.groupBox3.Controls.Add(this.label33);
            this.groupBox3.Controls.Add(this.tbNombreEmpresa);
            this.groupBox3.Controls.Add(this.label34);
            this.groupBox3.Controls.Add(this.tbRegimenFiscal);
            this.groupBox3.Controls.Add(this.label35);
            this.groupBox3.Controls.Add(this.tbLugarExpedicion);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.tbSmgdf);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.tbSalarioActual);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(740, 105);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Datos fiscales";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 25);
            this.label18.Name = "label18";
            this.label18.TabIndex = 0;
            this.label18.Text = "RFC";
            // 
            // tbRFC
            // 
            this.tbRFC.Location = new System.Drawing.Point(140, 22);
            this.tbRFC.Name = "tbRFC";
            this.tbRFC.Size = new System.Drawing.Size(220, 20);
            this.tbRFC.TabIndex = 1;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(380, 25);
            this.label33.Name = "label33";
            this.label33.TabIndex = 2;
            this.label33.Text = "Nombre de la empresa";
            // 
            // tbNombreEmpresa
            // 
            this.tbNombreEmpresa.Location = new System.Drawing.Point(508, 22);
            this.tbNombreEmpresa.Name = "tbNombreEmpresa";
            this.tbNombreEmpresa.Size = new System.Drawing.Size(220, 20);
            this.tbNombreEmpresa.TabIndex = 3;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(12, 51);
            this.label34.Name = "label34";
            this.label34.TabIndex = 4;
            this.label34.Text = "Régimen fiscal";
            // 
            // tbRegimenFiscal
            // 
            this.tbRegimenFiscal.Location = new System.Drawing.Point(140, 48);
            this.tbRegimenFiscal.Name = "tbRegimenFiscal";
            this.tbRegimenFiscal.Size = new System.Drawing.Size(220, 20);
            this.tbRegimenFiscal.TabIndex = 5;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(380, 51);
            this.label35.Name = "label35";
            this.label35.TabIndex = 6;
            this.label35.Text = "Lugar de expedición";
            // 
            // tbLugarExpedicion
            // 
            this.tbLugarExpedicion.Location = new System.Drawing.Point(508, 48);
            this.tbLugarExpedicion.Name = "tbLugarExpedicion";
            this.tbLugarExpedicion.Size = new System.Drawing.Size(220, 20);
            this.tbLugarExpedicion.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 77);
            this.label1.Name = "label1";
            this.label1.TabIndex = 8;
            this.label1.Text = "Salario mínimo (SMGDF)";
            // 
            // tbSmgdf
            // 
            this.tbSmgdf.Location = new System.Drawing.Point(140, 74);
            this.tbSmgdf.Name = "tbSmgdf";
            this.tbSmgdf.Size = new System.Drawing.Size(220, 20);
            this.tbSmgdf.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(380, 77);
            this.label2.Name = "label2";
            this.label2.TabIndex = 10;
            this.label2.Text = "Salario actual";
            // 
            // tbSalarioActual
            // 
            this.tbSalarioActual.Location = new System.Drawing.Point(508, 74);
            this.tbSalarioActual.Name = "tbSalarioActual";
            this.tbSalarioActual.Size = new System.Drawing.Size(220, 20);
            this.tbSalarioActual.TabIndex = 11;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.tbCP);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.tbPais);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.tbEstado);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.tbMunicipio);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.tbColonia);
            this.groupBox1.Controls.Add(this.lblCalle);
            this.groupBox1.Controls.Add(this.tbCalle);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tbNoExterior);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.tbNoInterior);
            this.groupBox1.Location = new System.Drawing.Point(6, 117);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(365, 270);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Domicilio fiscal";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 25);
            this.label21.Name = "label21";
            this.label21.TabIndex = 0;
            this.label21.Text = "Código postal";
            // 
            // tbCP
            // 
            this.tbCP.Location = new System.Drawing.Point(110, 22);
            this.tbCP.Name = "tbCP";
            this.tbCP.Size = new System.Drawing.Size(240, 20);
            this.tbCP.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(12, 51);
            this.label22.Name = "label22";
            this.label22.TabIndex = 2;
            this.label22.Text = "País";
            // 
            // tbPais
            // 
            this.tbPais.Location = new System.Drawing.Point(110, 48);
            this.tbPais.Name = "tbPais";
            this.tbPais.Size = new System.Drawing.Size(240, 20);
            this.tbPais.TabIndex = 3;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(12, 77);
            this.label23.Name = "label23";
            this.label23.TabIndex = 4;
            this.label23.Text = "Estado";
            // 
            // tbEstado
            // 
            this.tbEstado.Location = new System.Drawing.Point(110, 74);
            this.tbEstado.Name = "tbEstado";
            this.tbEstado.Size = new System.Drawing.Size(240, 20);
            this.tbEstado.TabIndex = 5;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(12, 103);
            this.label24.Name = "label24";
            this.label24.TabIndex = 6;
            this.label24.Text = "Municipio";
            // 
            // tbMunicipio
            // 
            this.tbMunicipio.Location = new System.Drawing.Point(110, 100);
            this.tbMunicipio.Name = "tbMunicipio";
            this.tbMunicipio.Size = new System.Drawing.Size(240, 20);
            this.tbMunicipio.TabIndex = 7;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 129);
            this.label25.Name = "label25";
            this.label25.TabIndex = 8;
            this.label25.Text = "Colonia";
            // 
            // tbColonia
            // 
            this.tbColonia.Location = new System.Drawing.Point(110, 126);
            this.tbColonia.Name = "tbColonia";
            this.tbColonia.Size = new System.Drawing.Size(240, 20);
            this.tbColonia.TabIndex = 9;
            // 
            // lblCalle
            // 
            this.lblCalle.AutoSize = true;
            this.lblCalle.Location = new System.Drawing.Point(12, 155);
            this.lblCalle.Name = "lblCalle";
            this.lblCalle.TabIndex = 10;
            this.lblCalle.Text = "Calle";
            // 
            // tbCalle
            // 
            this.tbCalle.Location = new System.Drawing.Point(110, 152);
            this.tbCalle.Name = "tbCalle";
            this.tbCalle.Size = new System.Drawing.Size(240, 20);
            this.tbCalle.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 181);
            this.label3.Name = "label3";
            this.label3.TabIndex = 12;
            this.label3.Text = "No. exterior";
            // 
            // tbNoExterior
            // 
            this.tbNoExterior.Location = new System.Drawing.Point(110, 178);
            this.tbNoExterior.Name = "tbNoExterior";
            this.tbNoExterior.Size = new System.Drawing.Size(240, 20);
            this.tbNoExterior.TabIndex = 13;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(12, 207);
            this.label31.Name = "label31";
            this.label31.TabIndex = 14;
            this.label31.Text = "No. interior";
            // 
            // tbNoInterior
            // 
            this.tbNoInterior.Location = new System.Drawing.Point(110, 204);
            this.tbNoInterior.Name = "tbNoInterior";
            this.tbNoInterior.Size = new System.Drawing.Size(240, 20);
            this.tbNoInterior.TabIndex = 15;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.tbCPExpedicion);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.tbPaisExpedicion);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.tbEstadoExpedicion);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.tbMunicipioExpedicion);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.tbColoniaExpedicion);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.tbCalleExpedicion);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.tbNoExteriorExpedicion);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.tbNoInteriorExpedicion);
            this.groupBox2.Controls.Add(this.btCopiarDatos);
            this.groupBox2.Location = new System.Drawing.Point(381, 117);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(365, 270);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Domicilio de expedición";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 25);
            this.label19.Name = "label19";
            this.label19.TabIndex = 0;
            this.label19.Text = "Código postal";
            // 
            // tbCPExpedicion
            // 
            this.tbCPExpedicion.Location = new System.Drawing.Point(110, 22);
            this.tbCPExpedicion.Name = "tbCPExpedicion";
            this.tbCPExpedicion.Size = new System.Drawing.Size(240, 20);
            this.tbCPExpedicion.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 51);
            this.label20.Name = "label20";
            this.label20.TabIndex = 2;
            this.label20.Text = "País";
            // 
            // tbPaisExpedicion
            // 
            this.tbPaisExpedicion.Location = new System.Drawing.Point(110, 48);
            this.tbPaisExpedicion.Name = "tbPaisExpedicion";
            this.tbPaisExpedicion.Size = new System.Drawing.Size(240, 20);
            this.tbPaisExpedicion.TabIndex = 3;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(12, 77);
            this.label26.Name = "label26";
            this.label26.TabIndex = 4;
            this.label26.Text = "Estado";
            // 
            // tbEstadoExpedicion
            // 
            this.tbEstadoExpedicion.Location = new System.Drawing.Point(110, 74);
            this.tbEstadoExpedicion.Name = "tbEstadoExpedicion";
            this.tbEstadoExpedicion.Size = new System.Drawing.Size(240, 20);
            this.tbEstadoExpedicion.TabIndex = 5;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(12, 103);
            this.label27.Name = "label27";
            this.label27.TabIndex = 6;
            this.label27.Text = "Municipio";
            // 
            // tbMunicipioExpedicion
            // 
            this.tbMunicipioExpedicion.Location = new System.Drawing.Point(110, 100);
            this.tbMunicipioExpedicion.Name = "tbMunicipioExpedicion";
            this.tbMunicipioExpedicion.Size = new System.Drawing.Size(240, 20);
            this.tbMunicipioExpedicion.TabIndex = 7;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(12, 129);
            this.label28.Name = "label28";
            this.label28.TabIndex = 8;
            this.label28.Text = "Colonia";
            // 
            // tbColoniaExpedicion
            // 
            this.tbColoniaExpedicion.Location = new System.Drawing.Point(110, 126);
            this.tbColoniaExpedicion.Name = "tbColoniaExpedicion";
            this.tbColoniaExpedicion.Size = new System.Drawing.Size(240, 20);
            this.tbColoniaExpedicion.TabIndex = 9;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(12, 155);
            this.label29.Name = "label29";
            this.label29.TabIndex = 10;
            this.label29.Text = "Calle";
            // 
            // tbCalleExpedicion
            // 
            this.tbCalleExpedicion.Location = new System.Drawing.Point(110, 152);
            this.tbCalleExpedicion.Name = "tbCalleExpedicion";
            this.tbCalleExpedicion.Size = new System.Drawing.Size(240, 20);
            this.tbCalleExpedicion.TabIndex = 11;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(12, 181);
            this.label30.Name = "label30";
            this.label30.TabIndex = 12;
            this.label30.Text = "No. exterior";
            // 
            // tbNoExteriorExpedicion
            // 
            this.tbNoExteriorExpedicion.Location = new System.Drawing.Point(110, 178);
            this.tbNoExteriorExpedicion.Name = "tbNoExteriorExpedicion";
            this.tbNoExteriorExpedicion.Size = new System.Drawing.Size(240, 20);
            this.tbNoExteriorExpedicion.TabIndex = 13;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(12, 207);
            this.label32.Name = "label32";
            this.label32.TabIndex = 14;
            this.label32.Text = "No. interior";
            // 
            // tbNoInteriorExpedicion
            // 
            this.tbNoInteriorExpedicion.Location = new System.Drawing.Point(110, 204);
            this.tbNoInteriorExpedicion.Name = "tbNoInteriorExpedicion";
            this.tbNoInteriorExpedicion.Size = new System.Drawing.Size(240, 20);
            this.tbNoInteriorExpedicion.TabIndex = 15;
            // 
            // btCopiarDatos
            // 
            this.btCopiarDatos.Location = new System.Drawing.Point(170, 230);
            this.btCopiarDatos.Name = "btCopiarDatos";
            this.btCopiarDatos.Size = new System.Drawing.Size(180, 30);
            this.btCopiarDatos.TabIndex = 16;
            this.btCopiarDatos.Text = "Copiar domicilio fiscal";
            this.btCopiarDatos.UseVisualStyleBackColor = true;
            this.btCopiarDatos.Click += new System.EventHandler(this.btCopiarDatos_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(752, 444);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Timbrado y Folios";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.tbUrl);
            this.groupBox4.Controls.Add(this.btCambiarURL);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.tbUsuario);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.tbPassword);
            this.groupBox4.Location = new System.Drawing.Point(6, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(740, 105);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Datos de timbrado";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 25);
            this.label9.Name = "label9";
            this.label9.TabIndex = 0;
            this.label9.Text = "URL";
            // 
            // tbUrl
            // 
            this.tbUrl.Enabled = false;
            this.tbUrl.Location = new System.Drawing.Point(110, 22);
            this.tbUrl.Name = "tbUrl";
            this.tbUrl.Size = new System.Drawing.Size(480, 20);
            this.tbUrl.TabIndex = 1;
            // 
            // btCambiarURL
            // 
            this.btCambiarURL.Location = new System.Drawing.Point(600, 20);
            this.btCambiarURL.Name = "btCambiarURL";
            this.btCambiarURL.Size = new System.Drawing.Size(128, 24);
            this.btCambiarURL.TabIndex = 2;
            this.btCambiarURL.Text = "Cambiar URL";
            this.btCambiarURL.UseVisualStyleBackColor = true;
            this.btCambiarURL.Click += new System.EventHandler(this.btCambiarURL_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 51);
            this.label17.Name = "label17";
            this.label17.TabIndex = 3;
            this.label17.Text = "Usuario";
            // 
            // tbUsuario
            // 
            this.tbUsuario.Location = new System.Drawing.Point(110, 48);
            this.tbUsuario.Name = "tbUsuario";
            this.tbUsuario.Size = new System.Drawing.Size(250, 20);
            this.tbUsuario.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 77);
            this.label10.Name = "label10";
            this.label10.TabIndex = 5;
            this.label10.Text = "Contraseña";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(110, 74);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(250, 20);
            this.tbPassword.TabIndex = 6;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label69);
            this.groupBox5.Controls.Add(this.tbSerie);
            this.groupBox5.Controls.Add(this.label67);
            this.groupBox5.Controls.Add(this.nudFolioInicio);
            this.groupBox5.Location = new System.Drawing.Point(6, 117);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(740, 80);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Folios";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(12, 25);
            this.label69.Name = "label69";
            this.label69.TabIndex = 0;
            this.label69.Text = "Serie";
            // 
            // tbSerie
            // 
            this.tbSerie.Location = new System.Drawing.Point(110, 22);
            this.tbSerie.Name = "tbSerie";
            this.tbSerie.Size = new System.Drawing.Size(100, 20);
            this.tbSerie.TabIndex = 1;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(12, 51);
            this.label67.Name = "label67";
            this.label67.TabIndex = 2;
            this.label67.Text = "Folio inicial";
            // 
            // nudFolioInicio
            // 
            this.nudFolioInicio.Location = new System.Drawing.Point(110, 48);
            this.nudFolioInicio.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nudFolioInicio.Name = "nudFolioInicio";
            this.nudFolioInicio.Size = new System.Drawing.Size(100, 20);
            this.nudFolioInicio.TabIndex = 3;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label70);
            this.groupBox6.Controls.Add(this.txtDirectorioDescargas);
            this.groupBox6.Controls.Add(this.btnCambiarDirectorio);
            this.groupBox6.Location = new System.Drawing.Point(6, 203);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(740, 55);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Directorio de descargas";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(12, 25);
            this.label70.Name = "label70";
            this.label70.TabIndex = 0;
            this.label70.Text = "Carpeta";
            // 
            // txtDirectorioDescargas
            // 
            this.txtDirectorioDescargas.Location = new System.Drawing.Point(110, 22);
            this.txtDirectorioDescargas.Name = "txtDirectorioDescargas";
            this.txtDirectorioDescargas.ReadOnly = true;
            this.txtDirectorioDescargas.Size = new System.Drawing.Size(480, 20);
            this.txtDirectorioDescargas.TabIndex = 1;
            // 
            // btnCambiarDirectorio
            // 
            this.btnCambiarDirectorio.Location = new System.Drawing.Point(600, 20);
            this.btnCambiarDirectorio.Name = "btnCambiarDirectorio";
            this.btnCambiarDirectorio.Size = new System.Drawing.Size(128, 24);
            this.btnCambiarDirectorio.TabIndex = 2;
            this.btnCambiarDirectorio.Text = "Cambiar carpeta";
            this.btnCambiarDirectorio.UseVisualStyleBackColor = true;
            this.btnCambiarDirectorio.Click += new System.EventHandler(this.btnCambiarDirectorio_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox8);
            this.tabPage3.Controls.Add(this.dgvDepartamentos);
            this.tabPage3.Controls.Add(this.btnBorrarDepartamento);
            this.tabPage3.Controls.Add(this.btnActualizarDptos);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(752, 444);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Departamentos";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label11);
            this.groupBox8.Controls.Add(this.tbClaveDepartamentos);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Controls.Add(this.tbNombreDepartamento);
            this.groupBox8.Controls.Add(this.btnGuardarDptoNuevo);
            this.groupBox8.Location = new System.Drawing.Point(6, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(740, 60);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Nuevo departamento";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 25);
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            this.label11.Text = "Clave";
            // 
            // tbClaveDepartamentos
            // 
            this.tbClaveDepartamentos.Location = new System.Drawing.Point(55, 22);
            this.tbClaveDepartamentos.Name = "tbClaveDepartamentos";
            this.tbClaveDepartamentos.Size = new System.Drawing.Size(100, 20);
            this.tbClaveDepartamentos.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(175, 25);
            this.label12.Name = "label12";
            this.label12.TabIndex = 2;
            this.label12.Text = "Nombre";
            // 
            // tbNombreDepartamento
            // 
            this.tbNombreDepartamento.Location = new System.Drawing.Point(230, 22);
            this.tbNombreDepartamento.Name = "tbNombreDepartamento";
            this.tbNombreDepartamento.Size = new System.Drawing.Size(300, 20);
            this.tbNombreDepartamento.TabIndex = 3;
            // 
            // btnGuardarDptoNuevo
            // 
            this.btnGuardarDptoNuevo.Image = global::ExcelWorkbook1.Properties.Resources.nuevo_documento;
            this.btnGuardarDptoNuevo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardarDptoNuevo.Location = new System.Drawing.Point(610, 17);
            this.btnGuardarDptoNuevo.Name = "btnGuardarDptoNuevo";
            this.btnGuardarDptoNuevo.Size = new System.Drawing.Size(120, 30);
            this.btnGuardarDptoNuevo.TabIndex = 4;
            this.btnGuardarDptoNuevo.Text = "Agregar";
            this.btnGuardarDptoNuevo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardarDptoNuevo.UseVisualStyleBackColor = true;
            this.btnGuardarDptoNuevo.Click += new System.EventHandler(this.btnGuardarDptoNuevo_Click);
            // 
            // dgvDepartamentos
            // 
            this.dgvDepartamentos.AllowUserToAddRows = false;
            this.dgvDepartamentos.AllowUserToDeleteRows = false;
            this.dgvDepartamentos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDepartamentos.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvDepartamentos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDepartamentos.Location = new System.Drawing.Point(6, 72);
            this.dgvDepartamentos.Name = "dgvDepartamentos";
            this.dgvDepartamentos.RowHeadersVisible = false;
            this.dgvDepartamentos.Size = new System.Drawing.Size(740, 322);
            this.dgvDepartamentos.TabIndex = 1;
            this.dgvDepartamentos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDepartamentos_CellClick);
            this.dgvDepartamentos.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDepartamentos_CellContentClick);
            // 
            // btnBorrarDepartamento
            // 
            this.btnBorrarDepartamento.Enabled = false;
            this.btnBorrarDepartamento.Image = global::ExcelWorkbook1.Properties.Resources.document_delete;
            this.btnBorrarDepartamento.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBorrarDepartamento.Location = new System.Drawing.Point(6, 402);
            this.btnBorrarDepartamento.Name = "btnBorrarDepartamento";
            this.btnBorrarDepartamento.Size = new System.Drawing.Size(110, 34);
            this.btnBorrarDepartamento.TabIndex = 2;
            this.btnBorrarDepartamento.Text = "Borrar";
            this.btnBorrarDepartamento.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBorrarDepartamento.UseVisualStyleBackColor = true;
            this.btnBorrarDepartamento.Click += new System.EventHandler(this.btnBorrarDepartamento_Click);
            // 
            // btnActualizarDptos
            // 
            this.btnActualizarDptos.Image = global::ExcelWorkbook1.Properties.Resources.editar;
            this.btnActualizarDptos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActualizarDptos.Location = new System.Drawing.Point(626, 402);
            this.btnActualizarDptos.Name = "btnActualizarDptos";
            this.btnActualizarDptos.Size = new System.Drawing.Size(120, 34);
            this.btnActualizarDptos.TabIndex = 3;
            this.btnActualizarDptos.Text = "Actualizar";
            this.btnActualizarDptos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnActualizarDptos.UseVisualStyleBackColor = true;
            this.btnActualizarDptos.Click += new System.EventHandler(this.btnActualizarDpto_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox9);
            this.tabPage4.Controls.Add(this.dgvPuestos);
            this.tabPage4.Controls.Add(this.btnBorrarPuesto);
            this.tabPage4.Controls.Add(this.btnActualizarPuesto);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(752, 444);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Puestos";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label13);
            this.groupBox9.Controls.Add(this.tbClavePuesto);
            this.groupBox9.Controls.Add(this.label14);
            this.groupBox9.Controls.Add(this.tbDescripcionPuesto);
            this.groupBox9.Controls.Add(this.label16);
            this.groupBox9.Controls.Add(this.cmbDepartamento);
            this.groupBox9.Controls.Add(this.btnGuardarPuesto);
            this.groupBox9.Location = new System.Drawing.Point(6, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(740, 60);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Nuevo puesto";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 25);
            this.label13.Name = "label13";
            this.label13.TabIndex = 0;
            this.label13.Text = "Clave";
            // 
            // tbClavePuesto
            // 
            this.tbClavePuesto.Location = new System.Drawing.Point(55, 22);
            this.tbClavePuesto.Name = "tbClavePuesto";
            this.tbClavePuesto.Size = new System.Drawing.Size(80, 20);
            this.tbClavePuesto.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(150, 25);
            this.label14.Name = "label14";
            this.label14.TabIndex = 2;
            this.label14.Text = "Descripción";
            // 
            // tbDescripcionPuesto
            // 
            this.tbDescripcionPuesto.Location = new System.Drawing.Point(225, 22);
            this.tbDescripcionPuesto.Name = "tbDescripcionPuesto";
            this.tbDescripcionPuesto.Size = new System.Drawing.Size(150, 20);
            this.tbDescripcionPuesto.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(390, 25);
            this.label16.Name = "label16";
            this.label16.TabIndex = 4;
            this.label16.Text = "Departamento";
            // 
            // cmbDepartamento
            // 
            this.cmbDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDepartamento.FormattingEnabled = true;
            this.cmbDepartamento.Location = new System.Drawing.Point(478, 21);
            this.cmbDepartamento.Name = "cmbDepartamento";
            this.cmbDepartamento.Size = new System.Drawing.Size(120, 21);
            this.cmbDepartamento.TabIndex = 5;
            // 
            // btnGuardarPuesto
            // 
            this.btnGuardarPuesto.Image = global::ExcelWorkbook1.Properties.Resources.nuevo_documento;
            this.btnGuardarPuesto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardarPuesto.Location = new System.Drawing.Point(610, 17);
            this.btnGuardarPuesto.Name = "btnGuardarPuesto";
            this.btnGuardarPuesto.Size = new System.Drawing.Size(120, 30);
            this.btnGuardarPuesto.TabIndex = 6;
            this.btnGuardarPuesto.Text = "Agregar";
            this.btnGuardarPuesto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardarPuesto.UseVisualStyleBackColor = true;
            this.btnGuardarPuesto.Click += new System.EventHandler(this.btnGuardarPuesto_Click);
            // 
            // dgvPuestos
            // 
            this.dgvPuestos.AllowUserToAddRows = false;
            this.dgvPuestos.AllowUserToDeleteRows = false;
            this.dgvPuestos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPuestos.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvPuestos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPuestos.Location = new System.Drawing.Point(6, 72);
            this.dgvPuestos.Name = "dgvPuestos";
            this.dgvPuestos.RowHeadersVisible = false;
            this.dgvPuestos.Size = new System.Drawing.Size(740, 322);
            this.dgvPuestos.TabIndex = 1;
            this.dgvPuestos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPuestos_CellClick);
            // 
            // btnBorrarPuesto
            // 
            this.btnBorrarPuesto.Enabled = false;
            this.btnBorrarPuesto.Image = global::ExcelWorkbook1.Properties.Resources.document_delete;
            this.btnBorrarPuesto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBorrarPuesto.Location = new System.Drawing.Point(6, 402);
            this.btnBorrarPuesto.Name = "btnBorrarPuesto";
            this.btnBorrarPuesto.Size = new System.Drawing.Size(110, 34);
            this.btnBorrarPuesto.TabIndex = 2;
            this.btnBorrarPuesto.Text = "Borrar";
            this.btnBorrarPuesto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBorrarPuesto.UseVisualStyleBackColor = true;
            this.btnBorrarPuesto.Click += new System.EventHandler(this.btnBorrarPuesto_Click);
            // 
            // btnActualizarPuesto
            // 
            this.btnActualizarPuesto.Image = global::ExcelWorkbook1.Properties.Resources.editar;
            this.btnActualizarPuesto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActualizarPuesto.Location = new System.Drawing.Point(626, 402);
            this.btnActualizarPuesto.Name = "btnActualizarPuesto";
            this.btnActualizarPuesto.Size = new System.Drawing.Size(120, 34);
            this.btnActualizarPuesto.TabIndex = 3;
            this.btnActualizarPuesto.Text = "Actualizar";
            this.btnActualizarPuesto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnActualizarPuesto.UseVisualStyleBackColor = true;
            this.btnActualizarPuesto.Click += new System.EventHandler(this.btnActualizarPuesto_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label15);
            this.tabPage5.Controls.Add(this.dgvPercepciones);
            this.tabPage5.Controls.Add(this.btnActivarPercepcion);
            this.tabPage5.Controls.Add(this.btDesactivarPercepcion);
            this.tabPage5.Controls.Add(this.btAgregarOtroPercepcion);
            this.tabPage5.Controls.Add(this.label77);
            this.tabPage5.Controls.Add(this.dgvDeducciones);
            this.tabPage5.Controls.Add(this.btnActivarDeduccion);
            this.tabPage5.Controls.Add(this.btnDesactivarDeduccion);
            this.tabPage5.Controls.Add(this.btnAgregarOtroDeduccion);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(752, 444);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Percepciones y Deducciones";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 8);
            this.label15.Name = "label15";
            this.label15.TabIndex = 0;
            this.label15.Text = "Percepciones activas";
            // 
            // dgvPercepciones
            // 
            this.dgvPercepciones.AllowUserToAddRows = false;
            this.dgvPercepciones.AllowUserToDeleteRows = false;
            this.dgvPercepciones.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPercepciones.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvPercepciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPercepciones.Location = new System.Drawing.Point(6, 26);
            this.dgvPercepciones.MultiSelect = false;
            this.dgvPercepciones.Name = "dgvPercepciones";
            this.dgvPercepciones.ReadOnly = true;
            this.dgvPercepciones.RowHeadersVisible = false;
            this.dgvPercepciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPercepciones.Size = new System.Drawing.Size(365, 368);
            this.dgvPercepciones.TabIndex = 1;
            this.dgvPercepciones.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPercepciones_CellClick);
            // 
            // btnActivarPercepcion
            // 
            this.btnActivarPercepcion.Image = global::ExcelWorkbook1.Properties.Resources.activar_icon;
            this.btnActivarPercepcion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActivarPercepcion.Location = new System.Drawing.Point(6, 402);
            this.btnActivarPercepcion.Name = "btnActivarPercepcion";
            this.btnActivarPercepcion.Size = new System.Drawing.Size(115, 34);
            this.btnActivarPercepcion.TabIndex = 2;
            this.btnActivarPercepcion.Text = "Activar";
            this.btnActivarPercepcion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnActivarPercepcion.UseVisualStyleBackColor = true;
            this.btnActivarPercepcion.Click += new System.EventHandler(this.btnActivarPercepcion_Click);
            // 
            // btDesactivarPercepcion
            // 
            this.btDesactivarPercepcion.Enabled = false;
            this.btDesactivarPercepcion.Image = global::ExcelWorkbook1.Properties.Resources.document_delete;
            this.btDesactivarPercepcion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDesactivarPercepcion.Location = new System.Drawing.Point(131, 402);
            this.btDesactivarPercepcion.Name = "btDesactivarPercepcion";
            this.btDesactivarPercepcion.Size = new System.Drawing.Size(115, 34);
            this.btDesactivarPercepcion.TabIndex = 3;
            this.btDesactivarPercepcion.Text = "Desactivar";
            this.btDesactivarPercepcion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btDesactivarPercepcion.UseVisualStyleBackColor = true;
            this.btDesactivarPercepcion.Click += new System.EventHandler(this.btDesactivarPercepcion_Click);
            // 
            // btAgregarOtroPercepcion
            // 
            this.btAgregarOtroPercepcion.Image = global::ExcelWorkbook1.Properties.Resources.nuevo_documento;
            this.btAgregarOtroPercepcion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAgregarOtroPercepcion.Location = new System.Drawing.Point(256, 402);
            this.btAgregarOtroPercepcion.Name = "btAgregarOtroPercepcion";
            this.btAgregarOtroPercepcion.Size = new System.Drawing.Size(115, 34);
            this.btAgregarOtroPercepcion.TabIndex = 4;
            this.btAgregarOtroPercepcion.Text = "Agregar otra";
            this.btAgregarOtroPercepcion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAgregarOtroPercepcion.UseVisualStyleBackColor = true;
            this.btAgregarOtroPercepcion.Click += new System.EventHandler(this.btAgregarOtroPercepcion_Click);
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(381, 8);
            this.label77.Name = "label77";
            this.label77.TabIndex = 5;
            this.label77.Text = "Deducciones activas";
            // 
            // dgvDeducciones
            // 
            this.dgvDeducciones.AllowUserToAddRows = false;
            this.dgvDeducciones.AllowUserToDeleteRows = false;
            this.dgvDeducciones.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDeducciones.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvDeducciones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeducciones.Location = new System.Drawing.Point(381, 26);
            this.dgvDeducciones.MultiSelect = false;
            this.dgvDeducciones.Name = "dgvDeducciones";
            this.dgvDeducciones.ReadOnly = true;
            this.dgvDeducciones.RowHeadersVisible = false;
            this.dgvDeducciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDeducciones.Size = new System.Drawing.Size(365, 368);
            this.dgvDeducciones.TabIndex = 6;
            this.dgvDeducciones.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeducciones_CellClick);
            // 
            // btnActivarDeduccion
            // 
            this.btnActivarDeduccion.Image = global::ExcelWorkbook1.Properties.Resources.activar_icon;
            this.btnActivarDeduccion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActivarDeduccion.Location = new System.Drawing.Point(381, 402);
            this.btnActivarDeduccion.Name = "btnActivarDeduccion";
            this.btnActivarDeduccion.Size = new System.Drawing.Size(115, 34);
            this.btnActivarDeduccion.TabIndex = 7;
            this.btnActivarDeduccion.Text = "Activar";
            this.btnActivarDeduccion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnActivarDeduccion.UseVisualStyleBackColor = true;
            this.btnActivarDeduccion.Click += new System.EventHandler(this.btnActivarDeduccion_Click);
            // 
            // btnDesactivarDeduccion
            // 
            this.btnDesactivarDeduccion.Enabled = false;
            this.btnDesactivarDeduccion.Image = global::ExcelWorkbook1.Properties.Resources.document_delete;
            this.btnDesactivarDeduccion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDesactivarDeduccion.Location = new System.Drawing.Point(506, 402);
            this.btnDesactivarDeduccion.Name = "btnDesactivarDeduccion";
            this.btnDesactivarDeduccion.Size = new System.Drawing.Size(115, 34);
            this.btnDesactivarDeduccion.TabIndex = 8;
            this.btnDesactivarDeduccion.Text = "Desactivar";
            this.btnDesactivarDeduccion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDesactivarDeduccion.UseVisualStyleBackColor = true;
            this.btnDesactivarDeduccion.Click += new System.EventHandler(this.btnDesactivarDeduccion_Click);
            // 
            // btnAgregarOtroDeduccion
            // 
            this.btnAgregarOtroDeduccion.Image = global::ExcelWorkbook1.Properties.Resources.nuevo_documento;
            this.btnAgregarOtroDeduccion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAgregarOtroDeduccion.Location = new System.Drawing.Point(631, 402);
            this.btnAgregarOtroDeduccion.Name = "btnAgregarOtroDeduccion";
            this.btnAgregarOtroDeduccion.Size = new System.Drawing.Size(115, 34);
            this.btnAgregarOtroDeduccion.TabIndex = 9;
            this.btnAgregarOtroDeduccion.Text = "Agregar otra";
            this.btnAgregarOtroDeduccion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAgregarOtroDeduccion.UseVisualStyleBackColor = true;
            this.btnAgregarOtroDeduccion.Click += new System.EventHandler(this.btnAgregarOtroDeduccion_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox7);
            this.tabPage6.Controls.Add(this.dgvRegistroPatronal);
            this.tabPage6.Controls.Add(this.btn_BorrarRegistro);
            this.tabPage6.Controls.Add(this.btnActualizarRegistroPatronal);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(752, 444);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Registros Patronales";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label36);
            this.groupBox7.Controls.Add(this.txtRegistroPatronal);
            this.groupBox7.Controls.Add(this.label41);
            this.groupBox7.Controls.Add(this.txtRegistroPatronalAlias);
            this.groupBox7.Controls.Add(this.btnGuardarRegistroPatronal);
            this.groupBox7.Location = new System.Drawing.Point(6, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(740, 60);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Nuevo registro patronal";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(12, 25);
            this.label36.Name = "label36";
            this.label36.TabIndex = 0;
            this.label36.Text = "Registro patronal";
            // 
            // txtRegistroPatronal
            // 
            this.txtRegistroPatronal.Location = new System.Drawing.Point(125, 22);
            this.txtRegistroPatronal.Name = "txtRegistroPatronal";
            this.txtRegistroPatronal.Size = new System.Drawing.Size(150, 20);
            this.txtRegistroPatronal.TabIndex = 1;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(295, 25);
            this.label41.Name = "label41";
            this.label41.TabIndex = 2;
            this.label41.Text = "Alias";
            // 
            // txtRegistroPatronalAlias
            // 
            this.txtRegistroPatronalAlias.Location = new System.Drawing.Point(335, 22);
            this.txtRegistroPatronalAlias.Name = "txtRegistroPatronalAlias";
            this.txtRegistroPatronalAlias.Size = new System.Drawing.Size(200, 20);
            this.txtRegistroPatronalAlias.TabIndex = 3;
            // 
            // btnGuardarRegistroPatronal
            // 
            this.btnGuardarRegistroPatronal.Image = global::ExcelWorkbook1.Properties.Resources.nuevo_documento;
            this.btnGuardarRegistroPatronal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardarRegistroPatronal.Location = new System.Drawing.Point(610, 17);
            this.btnGuardarRegistroPatronal.Name = "btnGuardarRegistroPatronal";
            this.btnGuardarRegistroPatronal.Size = new System.Drawing.Size(120, 30);
            this.btnGuardarRegistroPatronal.TabIndex = 4;
            this.btnGuardarRegistroPatronal.Text = "Agregar";
            this.btnGuardarRegistroPatronal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardarRegistroPatronal.UseVisualStyleBackColor = true;
            this.btnGuardarRegistroPatronal.Click += new System.EventHandler(this.btnGuardarRegistroPatronal_Click);
            // 
            // dgvRegistroPatronal
            // 
            this.dgvRegistroPatronal.AllowUserToAddRows = false;
            this.dgvRegistroPatronal.AllowUserToDeleteRows = false;
            this.dgvRegistroPatronal.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRegistroPatronal.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvRegistroPatronal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRegistroPatronal.Location = new System.Drawing.Point(6, 72);
            this.dgvRegistroPatronal.Name = "dgvRegistroPatronal";
            this.dgvRegistroPatronal.RowHeadersVisible = false;
            this.dgvRegistroPatronal.Size = new System.Drawing.Size(740, 322);
            this.dgvRegistroPatronal.TabIndex = 1;
            this.dgvRegistroPatronal.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRegistroPatronal_CellClick);
            this.dgvRegistroPatronal.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRegistroPatronal_CellEndEdit);
            // 
            // btn_BorrarRegistro
            // 
            this.btn_BorrarRegistro.Enabled = false;
            this.btn_BorrarRegistro.Image = global::ExcelWorkbook1.Properties.Resources.document_delete;
            this.btn_BorrarRegistro.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_BorrarRegistro.Location = new System.Drawing.Point(6, 402);
            this.btn_BorrarRegistro.Name = "btn_BorrarRegistro";
            this.btn_BorrarRegistro.Size = new System.Drawing.Size(110, 34);
            this.btn_BorrarRegistro.TabIndex = 2;
            this.btn_BorrarRegistro.Text = "Borrar";
            this.btn_BorrarRegistro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_BorrarRegistro.UseVisualStyleBackColor = true;
            this.btn_BorrarRegistro.Click += new System.EventHandler(this.btn_BorrarRegistro_Click);
            // 
            // btnActualizarRegistroPatronal
            // 
            this.btnActualizarRegistroPatronal.Image = global::ExcelWorkbook1.Properties.Resources.editar;
            this.btnActualizarRegistroPatronal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActualizarRegistroPatronal.Location = new System.Drawing.Point(626, 402);
            this.btnActualizarRegistroPatronal.Name = "btnActualizarRegistroPatronal";
            this.btnActualizarRegistroPatronal.Size = new System.Drawing.Size(120, 34);
            this.btnActualizarRegistroPatronal.TabIndex = 3;
            this.btnActualizarRegistroPatronal.Text = "Actualizar";
            this.btnActualizarRegistroPatronal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnActualizarRegistroPatronal.UseVisualStyleBackColor = true;
            this.btnActualizarRegistroPatronal.Click += new System.EventHandler(this.btnActualizarRegistroPatronal_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.grpBoxFormaPago);
            this.tabPage7.Controls.Add(this.dgvFormasDePago);
            this.tabPage7.Controls.Add(this.btnBorrarFormaPago);
            this.tabPage7.Controls.Add(this.btnGuardarCambiosFormaPago);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(752, 444);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Formas de Pago";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // grpBoxFormaPago
            // 
            this.grpBoxFormaPago.Controls.Add(this.label75);
            this.grpBoxFormaPago.Controls.Add(this.txtAliasFormaPago);
            this.grpBoxFormaPago.Controls.Add(this.label76);
            this.grpBoxFormaPago.Controls.Add(this.txtFormaPago);
            this.grpBoxFormaPago.Controls.Add(this.label79);
            this.grpBoxFormaPago.Controls.Add(this.txtMetodoPago);
            this.grpBoxFormaPago.Controls.Add(this.label80);
            this.grpBoxFormaPago.Controls.Add(this.txtNoCuentaPago);
            this.grpBoxFormaPago.Controls.Add(this.label81);
            this.grpBoxFormaPago.Controls.Add(this.cmbDescripcionPago);
            this.grpBoxFormaPago.Controls.Add(this.btnGuardarFormaPago);
            this.grpBoxFormaPago.Location = new System.Drawing.Point(6, 6);
            this.grpBoxFormaPago.Name = "grpBoxFormaPago";
            this.grpBoxFormaPago.Size = new System.Drawing.Size(740, 106);
            this.grpBoxFormaPago.TabIndex = 0;
            this.grpBoxFormaPago.TabStop = false;
            this.grpBoxFormaPago.Text = "Nueva forma de pago";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(12, 25);
            this.label75.Name = "label75";
            this.label75.TabIndex = 0;
            this.label75.Text = "Alias";
            // 
            // txtAliasFormaPago
            // 
            this.txtAliasFormaPago.Location = new System.Drawing.Point(107, 22);
            this.txtAliasFormaPago.Name = "txtAliasFormaPago";
            this.txtAliasFormaPago.Size = new System.Drawing.Size(140, 20);
            this.txtAliasFormaPago.TabIndex = 1;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(260, 25);
            this.label76.Name = "label76";
            this.label76.TabIndex = 2;
            this.label76.Text = "Forma de pago";
            // 
            // txtFormaPago
            // 
            this.txtFormaPago.Location = new System.Drawing.Point(355, 22);
            this.txtFormaPago.Name = "txtFormaPago";
            this.txtFormaPago.Size = new System.Drawing.Size(200, 20);
            this.txtFormaPago.TabIndex = 3;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(12, 51);
            this.label79.Name = "label79";
            this.label79.TabIndex = 4;
            this.label79.Text = "Método de pago";
            // 
            // txtMetodoPago
            // 
            this.txtMetodoPago.Location = new System.Drawing.Point(107, 48);
            this.txtMetodoPago.Name = "txtMetodoPago";
            this.txtMetodoPago.Size = new System.Drawing.Size(140, 20);
            this.txtMetodoPago.TabIndex = 5;
            this.txtMetodoPago.TextChanged += new System.EventHandler(this.txtMetodoPago_TextChanged);
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(260, 51);
            this.label80.Name = "label80";
            this.label80.TabIndex = 6;
            this.label80.Text = "No. cuenta";
            // 
            // txtNoCuentaPago
            // 
            this.txtNoCuentaPago.Location = new System.Drawing.Point(355, 48);
            this.txtNoCuentaPago.Name = "txtNoCuentaPago";
            this.txtNoCuentaPago.Size = new System.Drawing.Size(200, 20);
            this.txtNoCuentaPago.TabIndex = 7;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(12, 77);
            this.label81.Name = "label81";
            this.label81.TabIndex = 8;
            this.label81.Text = "Descripción";
            // 
            // cmbDescripcionPago
            // 
            this.cmbDescripcionPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDescripcionPago.FormattingEnabled = true;
            this.cmbDescripcionPago.Items.AddRange(new object[] {
            "Pago de nómina",
            "Aguinaldo",
            "Prima vacacional",
            "Fondo de ahorro",
            "Finiquito",
            "Liquidación"});
            this.cmbDescripcionPago.Location = new System.Drawing.Point(107, 73);
            this.cmbDescripcionPago.Name = "cmbDescripcionPago";
            this.cmbDescripcionPago.Size = new System.Drawing.Size(245, 21);
            this.cmbDescripcionPago.TabIndex = 9;
            // 
            // btnGuardarFormaPago
            // 
            this.btnGuardarFormaPago.Image = global::ExcelWorkbook1.Properties.Resources.nuevo_documento;
            this.btnGuardarFormaPago.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardarFormaPago.Location = new System.Drawing.Point(610, 66);
            this.btnGuardarFormaPago.Name = "btnGuardarFormaPago";
            this.btnGuardarFormaPago.Size = new System.Drawing.Size(120, 30);
            this.btnGuardarFormaPago.TabIndex = 10;
            this.btnGuardarFormaPago.Text = "Agregar";
            this.btnGuardarFormaPago.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardarFormaPago.UseVisualStyleBackColor = true;
            this.btnGuardarFormaPago.Click += new System.EventHandler(this.btnGuardarFormaPago_Click);
            // 
            // dgvFormasDePago
            // 
            this.dgvFormasDePago.AllowUserToAddRows = false;
            this.dgvFormasDePago.AllowUserToDeleteRows = false;
            this.dgvFormasDePago.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFormasDePago.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvFormasDePago.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFormasDePago.Location = new System.Drawing.Point(6, 118);
            this.dgvFormasDePago.Name = "dgvFormasDePago";
            this.dgvFormasDePago.RowHeadersVisible = false;
            this.dgvFormasDePago.Size = new System.Drawing.Size(740, 276);
            this.dgvFormasDePago.TabIndex = 1;
            this.dgvFormasDePago.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFormasDePago_CellClick);
            // 
            // btnBorrarFormaPago
            // 
            this.btnBorrarFormaPago.Enabled = false;
            this.btnBorrarFormaPago.Image = global::ExcelWorkbook1.Properties.Resources.document_delete;
            this.btnBorrarFormaPago.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBorrarFormaPago.Location = new System.Drawing.Point(6, 402);
            this.btnBorrarFormaPago.Name = "btnBorrarFormaPago";
            this.btnBorrarFormaPago.Size = new System.Drawing.Size(110, 34);
            this.btnBorrarFormaPago.TabIndex = 2;
            this.btnBorrarFormaPago.Text = "Borrar";
            this.btnBorrarFormaPago.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBorrarFormaPago.UseVisualStyleBackColor = true;
            this.btnBorrarFormaPago.Click += new System.EventHandler(this.btnBorrarFormaPago_Click);
            // 
            // btnGuardarCambiosFormaPago
            // 
            this.btnGuardarCambiosFormaPago.Image = global::ExcelWorkbook1.Properties.Resources.editar;
            this.btnGuardarCambiosFormaPago.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardarCambiosFormaPago.Location = new System.Drawing.Point(626, 402);
            this.btnGuardarCambiosFormaPago.Name = "btnGuardarCambiosFormaPago";
            this.btnGuardarCambiosFormaPago.Size = new System.Drawing.Size(120, 34);
            this.btnGuardarCambiosFormaPago.TabIndex = 3;
            this.btnGuardarCambiosFormaPago.Text = "Actualizar";
            this.btnGuardarCambiosFormaPago.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardarCambiosFormaPago.UseVisualStyleBackColor = true;
            this.btnGuardarCambiosFormaPago.Click += new System.EventHandler(this.btnGuardarCambiosFormaPago_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Image = global::ExcelWorkbook1.Properties.Resources.floppy;
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(562, 490);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(100, 34);
            this.btnGuardar.TabIndex = 0;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(672, 490);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(100, 34);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // Configuracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 536);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Configuracion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Configuracion_FormClosing);
            this.Load += new System.EventHandler(this.Configuracion_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.grpBoxFormaPago.ResumeLayout(false);
            this.grpBoxFormaPago.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFolioInicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDepartamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPuestos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPercepciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeducciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistroPatronal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFormasDePago)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

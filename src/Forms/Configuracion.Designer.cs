using System;
using Microsoft.Office.Tools.Ribbon;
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
        private System.Windows.Forms.Button btnGuardarPercepcion;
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
        private System.Windows.Forms.Label label2345;
        private System.Windows.Forms.Button btDesactivarPercepcion;
        private System.Windows.Forms.Button btnDesactivarDeduccion;
        private System.Windows.Forms.Button button2;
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
            DataTable dt=DepartamentoController.GetDepartamentos();
            foreach (DataRow r in dt.Rows)
            {
                this.cmbDepartamento.Items.Add(r[1].ToString());
            }
        }

        private void FillRegistrosPatronales()
        {

        }
    }
}

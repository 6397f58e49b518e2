/*
 * Windows Forms dialog that shows one employee's number, name and CURP, along with grids for
 * overtime hours and disability entries. It is filled either from an EmpleadoNominaModel, which is
 * also stored in the static empleadoGlobal, or from a list of key/value pairs whose Clave entries
 * are matched by uppercase substring to pick the text for each field. The list constructors also
 * record the selected row, set the static desdeNomina flag and build the column headers of both
 * grids through fillHorasIncapacidades. Because empleadoGlobal and desdeNomina are static, every
 * instance shares them, and the last constructor to assign them decides their value.
 */
using ExcelWorkbook1.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ExcelWorkbook1.General.Forms
{
    public partial class DetalleNomina : Form
    {
        /// <summary>
        /// Holds the row index passed by either list constructor; the parameterless and model
        /// constructors leave it at 0.
        /// </summary>
        private int filaActual = 0;
        /// <summary>
        /// Static, so all instances share it: only the model constructor assigns it, and opening
        /// the form through any other constructor keeps the employee stored last, or null if none
        /// has been stored yet.
        /// </summary>
        public static EmpleadoNominaModel empleadoGlobal;
        /// <summary>
        /// True while the form was opened from the payroll capture; concepts activated then are
        /// listed as temporary in CATALOGOS AS/AT.
        /// </summary>
        public static bool desdeNomina;

        private IContainer components = null;

        /// <summary>
        /// Of these controls, the constructors write only to the three identity text boxes and add
        /// columns only to dgvHorasExtra and dgvIncapacidades.
        /// </summary>
        private Label lbl_NoEmpleado;
        private TextBox txt_NoEmpleado;
        private TextBox txt_NombreEmpleado;
        private Label lbl_NombreEmpleado;
        private TextBox txt_CURP;
        private Label lbl_CURP;
        private GroupBox grpBox_Percepciones;
        private Button btn_Guardar;
        private Button btn_Cancelar;
        private Panel panel_Percepciones;
        private TextBox txt_JubilacionesPensionesHaberesRetiro;
        private Label label33;
        private TextBox txt_OtrosIngresosPorSalarios;
        private Label label34;
        private TextBox txt_AyudaParaGastosFuneral;
        private Label label35;
        private TextBox txt_AyudaTransporte;
        private Label label36;
        private TextBox txt_AyudaAnteojos;
        private Label label37;
        private TextBox txt_AyudaArticulosEscolares;
        private Label label28;
        private TextBox txt_AyudaParaRenta;
        private Label label29;
        private TextBox txt_ValesRopa;
        private Label label30;
        private TextBox txt_ValesGasolina;
        private Label label31;
        private TextBox txt_ValesRestaurante;
        private Label label32;
        private TextBox txt_ValesDespensa;
        private Label label23;
        private TextBox txt_Comisiones;
        private Label label24;
        private TextBox txt_CuotasDeSeguridadSocialPagadasPorPatron;
        private Label label25;
        private TextBox txt_ReembolsoPorFuneral;
        private Label label26;
        private TextBox txt_Indemnizaciones;
        private Label label27;
        private TextBox txt_SegurosDeRetiro;
        private Label label18;
        private TextBox txt_PagosPorSeparacion;
        private Label label19;
        private TextBox txt_PrimaPorAntiguedad;
        private Label label20;
        private TextBox txt_PrimaVacacional;
        private Label label21;
        private TextBox txt_PrimaDominical;
        private Label label22;
        private TextBox txt_HorasExtras;
        private Label label12;
        private TextBox txt_SubsidioParaElEmpleo;
        private Label label13;
        private TextBox txt_OtrosPercepciones;
        private Label label14;
        private TextBox txt_BecasParaTrabajadoresOHijos;
        private Label label15;
        private TextBox txt_SubsidiosPorIncapacidad;
        private Label label16;
        private TextBox txt_CuotasSindicalesPagasasPorPatron;
        private Label label17;
        private TextBox txt_PrimaSeguroVida;
        private Label label9;
        private TextBox txt_PremiosPorPuntualidad;
        private Label label10;
        private TextBox txt_ContribucionesACargoDelTrabajadorPagadasPorPatron;
        private Label label11;
        private TextBox txt_CajaDeAhorro;
        private Label label8;
        private TextBox txt_FondoDeAhorro;
        private Label label7;
        private TextBox txt_ReembolsoDeGastosMedicosDentalesYHospitalarios;
        private Label label1;
        private TextBox txt_ParticipacionDeLosTrabajadoresEnUtilidadesPTU;
        private Label label4;
        private TextBox txt_GratificacionAnualAguinaldo;
        private Label label3;
        private TextBox txt_SueldosSalariosRayasYJornales;
        private Label label2;
        private GroupBox grpBox_Deducciones;
        private Panel panel_Deducciones;
        private TextBox textBox13;
        private Label txtCuotasParaConstitucionYFomentoDeSociedadesCooperativas;
        private TextBox txtAdquisicionDeArticulosProducidosPorLaEmpresa;
        private Label label51;
        private TextBox txtAverias;
        private Label label52;
        private TextBox txtPerdidas;
        private Label label53;
        private TextBox txtErrores;
        private Label label44;
        private TextBox txtPagosHechosConExcesoAlTrabajador;
        private Label label45;
        private TextBox txtAnticipoDeSalarios;
        private Label label46;
        private TextBox txtPagoAbonosINFONACOT;
        private Label label47;
        private TextBox txtPagoPorCreditoVivienda;
        private Label label48;
        private TextBox txtPrestamosProvenientesDelFondoNacionalDeVivienda;
        private Label label41;
        private TextBox txtRenta;
        private Label label42;
        private TextBox txtPensionAlimentacion;
        private Label label43;
        private TextBox txtDescuentoIncapacidad;
        private Label label38;
        private TextBox txtAportacionesAFondoDeVivienda;
        private Label label39;
        private TextBox txtOtrosDeducciones;
        private Label label40;
        private TextBox txtAportacionesARetiroCasantiaEnEdadAvanzaYVejez;
        private Label label5;
        private TextBox txtISR;
        private Label label6;
        private TextBox txtSeguridadSocial;
        private Label lbl_SeguridadSocial;
        private TextBox textBox12;
        private Label txtCuotasObreroPatronales;
        private TextBox txtAusenciaAusentismo;
        private Label label54;
        private TextBox txtCuotasSindicales;
        private Label label55;
        private GroupBox grpPercepciones;
        private DataGridView gridPercepciones;
        private GroupBox grpDeducciones;
        private DataGridView gridDeducciones;
        private Button btn_AgregarPercepcion;
        private Button btn_AgregarDeduccion;
        private BackgroundWorker backgroundWorker1;
        private GroupBox grpBoxHorasExtra;
        private DataGridView dgvHorasExtra;
        private GroupBox grpBoxIncapacidades;
        private DataGridView dgvIncapacidades;
        private Button btnAgregarHorasExtra;
        private Button btnAgregarIncapacidad;
        private Label lbl_DetalleHorasExtrasIncapacidades;

        public DetalleNomina()
        {
            // Leaves filaActual at 0 and does not touch empleadoGlobal or desdeNomina, so both
            // keep the values left by any earlier instance.
            InitializeComponent();
        }

        public DetalleNomina(EmpleadoNominaModel empleado)
        {
            // InitializeComponent has to run first because it creates the text boxes that the
            // following lines write to.
            InitializeComponent();
            empleadoGlobal = empleado;
            txt_NoEmpleado.Text = empleado.Clave;
            txt_NombreEmpleado.Text = empleado.Nombre;
            txt_CURP.Text = empleado.Curp;
        }

        public DetalleNomina(List<EmpleadoKeyValue> listaValoresEmpleado, int filaSeleccionada)
        {
            InitializeComponent();
            filaActual = filaSeleccionada;
            // Each lookup uppercases Clave and tests for a substring, so a key such as "clave_emp"
            // matches "CLAVE". SingleOrDefault throws InvalidOperationException when two entries
            // match. When none matches it returns null, and reading Descripcion then throws
            // NullReferenceException. Each searched key must therefore appear in exactly one
            // entry.
            txt_NoEmpleado.Text = listaValoresEmpleado.SingleOrDefault(c => c.Clave.ToUpper().Contains("CLAVE")).Descripcion;
            txt_NombreEmpleado.Text = listaValoresEmpleado.SingleOrDefault(c => c.Clave.ToUpper().Contains("NOMBRE")).Descripcion;
            txt_CURP.Text = listaValoresEmpleado.SingleOrDefault(c => c.Clave.ToUpper().Contains("CURP")).Descripcion;
            // The HORASEXTRA entry is searched twice, once for Descripcion and once for Extra.
            // Both searches use the same predicate and so return the same entry.
            var horasExtra = listaValoresEmpleado.SingleOrDefault(c => c.Clave.ToUpper().Contains("HORASEXTRA")).Descripcion;
            var rowExtras = listaValoresEmpleado.SingleOrDefault(c => c.Clave.ToUpper().Contains("HORASEXTRA")).Extra;
            var incapacidades = listaValoresEmpleado.SingleOrDefault(c => c.Clave.ToUpper().Contains("INCAPACIDADES2")).Descripcion;
            var rowInca = listaValoresEmpleado.SingleOrDefault(c => c.Clave.ToUpper().Contains("INCAPACIDADES2")).Extra;
            // Called once per constructor. A second call on the same form would add a second set
            // of identically named columns to both grids.
            fillHorasIncapacidades(horasExtra, incapacidades, rowExtras, rowInca);
            // This constructor always records false. Only the overload that takes desdeNomina lets
            // the caller choose the value.
            desdeNomina = false;
        }

        /// <summary>
        /// This matches the two-argument overload except that the caller supplies the value stored
        /// in desdeNomina.
        /// </summary>
        public DetalleNomina(List<EmpleadoKeyValue> listaValoresEmpleado, int filaSeleccionada, bool desdeNomina)
        {
            InitializeComponent();
            filaActual = filaSeleccionada;
            // The lookups follow the same rules as the two-argument overload, so each searched key
            // must match exactly one entry of the list.
            txt_NoEmpleado.Text = listaValoresEmpleado.SingleOrDefault(c => c.Clave.ToUpper().Contains("CLAVE")).Descripcion;
            txt_NombreEmpleado.Text = listaValoresEmpleado.SingleOrDefault(c => c.Clave.ToUpper().Contains("NOMBRE")).Descripcion;
            txt_CURP.Text = listaValoresEmpleado.SingleOrDefault(c => c.Clave.ToUpper().Contains("CURP")).Descripcion;
            var horasExtra = listaValoresEmpleado.SingleOrDefault(c => c.Clave.ToUpper().Contains("HORASEXTRA")).Descripcion;
            var rowExtras = listaValoresEmpleado.SingleOrDefault(c => c.Clave.ToUpper().Contains("HORASEXTRA")).Extra;
            var incapacidades = listaValoresEmpleado.SingleOrDefault(c => c.Clave.ToUpper().Contains("INCAPACIDADES2")).Descripcion;
            var rowInca = listaValoresEmpleado.SingleOrDefault(c => c.Clave.ToUpper().Contains("INCAPACIDADES2")).Extra;
            fillHorasIncapacidades(horasExtra, incapacidades, rowExtras, rowInca);
            // The class-name qualifier is required because the parameter hides the static field. A
            // bare desdeNomina = desdeNomina would assign the parameter to itself and leave the
            // shared flag unchanged.
            DetalleNomina.desdeNomina = desdeNomina;
        }

        /// <summary>
        /// Both grids receive their columns every time this runs, even when horasExtra and
        /// incapacidades are null or empty. The form therefore always shows the headers.
        /// </summary>
        private void fillHorasIncapacidades(string horasExtra, string incapacidades, string rowExtras, string rowInca)
        {
            // Columns.Add takes the column name first and the header text second. The name, such
            // as Dias, identifies the column in code, and the header is the text the user sees.
            dgvHorasExtra.Columns.Add("Dias", "Dias");
            dgvHorasExtra.Columns.Add("Tipo", "Tipo de Horas");
            dgvHorasExtra.Columns.Add("Horas", "Número de horas");
            dgvHorasExtra.Columns.Add("Importe", "Importe");

            // The disability grid reuses the names Dias and Tipo. Column names only need to be
            // unique within one grid, so they do not clash with the columns of dgvHorasExtra.
            dgvIncapacidades.Columns.Add("Dias", "Dias");
            dgvIncapacidades.Columns.Add("Tipo", "Tipo");
            dgvIncapacidades.Columns.Add("Descuento", "Descuento");

            if (!string.IsNullOrEmpty(horasExtra))
            {
            }

            if (!string.IsNullOrEmpty(incapacidades))
            {
            }
        }
    }
}

using System;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelWorkbook1
{
    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(2)]
    [global::System.Security.Permissions.PermissionSetAttribute(global::System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class Hoja1 : Microsoft.Office.Tools.Excel.WorksheetBase
    {
        private void Hoja1_Startup(object sender, System.EventArgs e)
        {
            botonTimbrar = btn_Timbrar;
        }

        private void Hoja1_Shutdown(object sender, System.EventArgs e)
        {
        }

        #region Código generado por el Diseñador de VSTO

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InternalStartup()
        {
            this.btn_Timbrar.Click += new System.EventHandler(this.btnTimbrar_Click);
            this.btn_CatalogoEmpleados.Click += new System.EventHandler(this.btn_CatalogoEmpleados_Click);
            this.btn_CarpetaArchivos.Click += new System.EventHandler(this.btn_CarpetaArchivos_Click);
            this.btRegenerarNomina.Click += new System.EventHandler(this.btRegenerarNomina_Click);
            this.Startup += new System.EventHandler(this.Hoja1_Startup);
            this.Shutdown += new System.EventHandler(this.Hoja1_Shutdown);

        }

        #endregion Código generado por el Diseñador de VSTO

        private void btnTimbrar_Click(object sender, EventArgs e)
        {
            if (Controllers.NominaController.CheckConfiguracionInicial())
            {
                Excel.Worksheet NOMINA = Globals.ThisWorkbook.Worksheets["NOMINA"];
                var rangoUsado = NOMINA.UsedRange;
                NOMINA.Unprotect(Type.Missing);
                rangoUsado.Locked = false;
                if (!btn_Timbrar.Text.Equals("Timbrar erroneos"))
                { 
                    var lista = Controllers.NominaController.GetListaNomina();
                    if (lista.Count == 0){
                        System.Windows.Forms.MessageBox.Show("No se ha generado la nómina...");
                    }
                    else
                    {
                        btn_Timbrar.Enabled = false;
                        System.Windows.Forms.DialogResult resultTimbrado = System.Windows.Forms.MessageBox.Show("El timbrado comenzará, puede durar unos segundos... Desea continuar?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        if (resultTimbrado != System.Windows.Forms.DialogResult.Cancel && resultTimbrado != System.Windows.Forms.DialogResult.No)
                        {
                            if (!Controllers.WebServiceController.BuildComprobantes(false))
                            {
                                btn_Timbrar.Enabled = true;
                                btn_Timbrar.Text = "Timbrar erroneos";
                            }
                        }
                        else
                        {
                            btn_Timbrar.Enabled = true;
                        }
                    }
                }

                else
                {
                    var lista = Controllers.NominaController.GetListaNomina();
                    if (lista.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("No se ha generado la nómina...");
                    }
                    else
                    {
                        btn_Timbrar.Enabled = false;
                        System.Windows.Forms.DialogResult resultTimbrado = System.Windows.Forms.MessageBox.Show("El timbrado comenzará, puede durar unos segundos... Desea continuar?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        if (resultTimbrado != System.Windows.Forms.DialogResult.Cancel && resultTimbrado != System.Windows.Forms.DialogResult.No)
                        {
                            if (!Controllers.WebServiceController.BuildComprobantes(true))
                            {
                                btn_Timbrar.Enabled = true;
                                btn_Timbrar.Text = "Timbrar erroneos";
                            }
                        }
                        else
                        {
                            btn_Timbrar.Enabled = true;
                        }
                       
                    }
                }
                rangoUsado.Locked = true;
                NOMINA.Protect(Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                   Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                  Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                 Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            }
            else
            {
                Forms.Configuracion configuracion = new Forms.Configuracion();
                configuracion.ShowDialog();
            }
        }

        private void btn_CarpetaArchivos_Click(object sender, EventArgs e)
        {
            Excel.Worksheet CONFIGURACION = Globals.ThisWorkbook.Worksheets["CONFIGURACION"];
            var RangeCarpetaArchivos =  CONFIGURACION.Range["E6"];

            if (RangeCarpetaArchivos.Value2 == null)
                System.Windows.Forms.MessageBox.Show("No se ha configurado la carpeta de archivos.");
            else
                System.Diagnostics.Process.Start(RangeCarpetaArchivos.Value2.ToString());
        }

        private void btn_CatalogoEmpleados_Click(object sender, EventArgs e)
        {
            Excel.Worksheet EMPLEADOS = Globals.ThisWorkbook.Worksheets["EMPLEADOS"];
            EMPLEADOS.Activate();
        }

        private void btRegenerarNomina_Click(object sender, EventArgs e)
        {
            Forms.ConfiguracionNomina configNomina = new Forms.ConfiguracionNomina();
            configNomina.ShowDialog();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        protected override void Initialize()
        {
            base.Initialize();
            Globals.Hoja1 = this;
            System.Windows.Forms.Application.EnableVisualStyles();
            this.InitializeCachedData();
            this.InitializeControls();
            this.InitializeComponents();
            this.InitializeData();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        protected override void FinishInitialization()
        {
            this.InternalStartup();
            this.OnStartup();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        protected override void InitializeDataBindings()
        {
            this.BeginInitialization();
            this.BindToData();
            this.EndInitialization();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        private void InitializeCachedData()
        {
            if (this.DataHost == null)
            {
                return;
            }
            if (((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).IsCacheInitialized)
            {
                ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).FillCachedData(this);
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        private void InitializeData()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        private void BindToData()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCode]
        private void StartCaching(string MemberName)
        {
            ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).StartCaching(this, MemberName);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCode]
        private void StopCaching(string MemberName)
        {
            ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).StopCaching(this, MemberName);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCode]
        private bool IsCached(string MemberName)
        {
            return ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).IsCached(this, MemberName);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        private void BeginInitialization()
        {
            this.BeginInit();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        private void EndInitialization()
        {
            this.EndInit();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        private void InitializeControls()
        {
            this.btn_Timbrar = new Microsoft.Office.Tools.Excel.Controls.Button(Globals.Factory, this.ItemProvider, this.HostContext, "1DE06089610904145141B3AD147016D9A6A411", "1DE06089610904145141B3AD147016D9A6A411", this, "btn_Timbrar");
            this.btn_CatalogoEmpleados = new Microsoft.Office.Tools.Excel.Controls.Button(Globals.Factory, this.ItemProvider, this.HostContext, "292A42C732E27124736293AB245E06472F44F2", "292A42C732E27124736293AB245E06472F44F2", this, "btn_CatalogoEmpleados");
            this.btn_CarpetaArchivos = new Microsoft.Office.Tools.Excel.Controls.Button(Globals.Factory, this.ItemProvider, this.HostContext, "372C608B83EF09340D338AA03A4FBF892B15A3", "372C608B83EF09340D338AA03A4FBF892B15A3", this, "btn_CarpetaArchivos");
            this.btRegenerarNomina = new Microsoft.Office.Tools.Excel.Controls.Button(Globals.Factory, this.ItemProvider, this.HostContext, "4BA4B96904973F44694481864663982ED8BAC4", "4BA4B96904973F44694481864663982ED8BAC4", this, "btRegenerarNomina");
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        private void InitializeComponents()
        {
            this.btn_Timbrar.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Timbrar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Timbrar.Name = "btn_Timbrar";
            this.btn_Timbrar.Text = "Finalizar Nómina y Timbrar";
            this.btn_Timbrar.UseVisualStyleBackColor = false;
            this.btn_CatalogoEmpleados.BackColor = System.Drawing.SystemColors.Control;
            this.btn_CatalogoEmpleados.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_CatalogoEmpleados.Name = "btn_CatalogoEmpleados";
            this.btn_CatalogoEmpleados.Text = "Catálogo de Empleados";
            this.btn_CatalogoEmpleados.UseVisualStyleBackColor = false;
            this.btn_CarpetaArchivos.BackColor = System.Drawing.SystemColors.Control;
            this.btn_CarpetaArchivos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_CarpetaArchivos.Name = "btn_CarpetaArchivos";
            this.btn_CarpetaArchivos.Text = "Ver Carpeta de Archivos";
            this.btn_CarpetaArchivos.UseVisualStyleBackColor = false;
            this.btRegenerarNomina.BackColor = System.Drawing.SystemColors.Control;
            this.btRegenerarNomina.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btRegenerarNomina.Name = "btRegenerarNomina";
            this.btRegenerarNomina.Text = "Regenerar Nómina";
            this.btRegenerarNomina.UseVisualStyleBackColor = false;
            this.btn_Timbrar.BindingContext = this.BindingContext;
            this.btn_CatalogoEmpleados.BindingContext = this.BindingContext;
            this.btn_CarpetaArchivos.BindingContext = this.BindingContext;
            this.btRegenerarNomina.BindingContext = this.BindingContext;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCode]
        private bool NeedsFill(string MemberName)
        {
            return ((Microsoft.Office.Tools.ICachedDataProvider)this.DataHost).NeedsFill(this, MemberName);
        }
    }
}

namespace ExcelWorkbook1
{
    public sealed partial class Hoja6
    {
        internal Microsoft.Office.Tools.Excel.Controls.Button btn_Edicion;
        internal Microsoft.Office.Tools.Excel.Controls.Button btnDesbloquearEmpleados;
        internal Microsoft.Office.Tools.Excel.Controls.Button btnDesbloquearCatalogos;
        internal Microsoft.Office.Tools.Excel.Controls.Button btnConfiguracion;
        internal Microsoft.Office.Tools.Excel.Controls.Button btnEmpleados;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        protected override void Initialize()
        {
            base.Initialize();
            Globals.Hoja6 = this;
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
            if (this.DataHost.IsCacheInitialized)
            {
                this.DataHost.FillCachedData(this);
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
            this.DataHost.StartCaching(this, MemberName);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCode]
        private void StopCaching(string MemberName)
        {
            this.DataHost.StopCaching(this, MemberName);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCode]
        private bool IsCached(string MemberName)
        {
            return this.DataHost.IsCached(this, MemberName);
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
            this.btn_Edicion = new Microsoft.Office.Tools.Excel.Controls.Button(Globals.Factory, this.ItemProvider, this.HostContext, "18578EB2A192D6149561BCAE1DC8854B744951", "18578EB2A192D6149561BCAE1DC8854B744951", this, "btn_Edicion");
            this.btnDesbloquearEmpleados = new Microsoft.Office.Tools.Excel.Controls.Button(Globals.Factory, this.ItemProvider, this.HostContext, "2D292F83E210CC24F5D28DAC297F62A620FA52", "2D292F83E210CC24F5D28DAC297F62A620FA52", this, "btnDesbloquearEmpleados");
            this.btnDesbloquearCatalogos = new Microsoft.Office.Tools.Excel.Controls.Button(Globals.Factory, this.ItemProvider, this.HostContext, "35856A65A30DB3346593ABFE3AF2686EFF8E13", "35856A65A30DB3346593ABFE3AF2686EFF8E13", this, "btnDesbloquearCatalogos");
            this.btnConfiguracion = new Microsoft.Office.Tools.Excel.Controls.Button(Globals.Factory, this.ItemProvider, this.HostContext, "4C0F6E2B9A7D31524E8B6A0D57C2F3918E6D24", "4C0F6E2B9A7D31524E8B6A0D57C2F3918E6D24", this, "btnConfiguracion");
            this.btnEmpleados = new Microsoft.Office.Tools.Excel.Controls.Button(Globals.Factory, this.ItemProvider, this.HostContext, "5E7A13D08C4B92F63A1E5D7B04F8C26A9D3B71", "5E7A13D08C4B92F63A1E5D7B04F8C26A9D3B71", this, "btnEmpleados");
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
        private void InitializeComponents()
        {
            //
            // btn_Edicion
            //
            this.btn_Edicion.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Edicion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Edicion.Name = "btn_Edicion";
            this.btn_Edicion.Text = "Edición";
            this.btn_Edicion.UseVisualStyleBackColor = false;
            //
            // btnDesbloquearEmpleados
            //
            this.btnDesbloquearEmpleados.BackColor = System.Drawing.SystemColors.Control;
            this.btnDesbloquearEmpleados.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDesbloquearEmpleados.Name = "btnDesbloquearEmpleados";
            this.btnDesbloquearEmpleados.Text = "Desbloquear Empleados";
            this.btnDesbloquearEmpleados.UseVisualStyleBackColor = false;
            //
            // btnDesbloquearCatalogos
            //
            this.btnDesbloquearCatalogos.BackColor = System.Drawing.SystemColors.Control;
            this.btnDesbloquearCatalogos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDesbloquearCatalogos.Name = "btnDesbloquearCatalogos";
            this.btnDesbloquearCatalogos.Text = "Desbloquear Catálogos";
            this.btnDesbloquearCatalogos.UseVisualStyleBackColor = false;
            //
            // btnConfiguracion
            //
            this.btnConfiguracion.BackColor = System.Drawing.SystemColors.Control;
            this.btnConfiguracion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnConfiguracion.Name = "btnConfiguracion";
            this.btnConfiguracion.Text = "Configuración";
            this.btnConfiguracion.UseVisualStyleBackColor = false;
            //
            // btnEmpleados
            //
            this.btnEmpleados.BackColor = System.Drawing.SystemColors.Control;
            this.btnEmpleados.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEmpleados.Name = "btnEmpleados";
            this.btnEmpleados.Text = "Empleados";
            this.btnEmpleados.UseVisualStyleBackColor = false;
            //
            // Hoja6
            //
            this.btn_Edicion.BindingContext = this.BindingContext;
            this.btnDesbloquearEmpleados.BindingContext = this.BindingContext;
            this.btnDesbloquearCatalogos.BindingContext = this.BindingContext;
            this.btnConfiguracion.BindingContext = this.BindingContext;
            this.btnEmpleados.BindingContext = this.BindingContext;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Diagnostics.DebuggerNonUserCode]
        private bool NeedsFill(string MemberName)
        {
            return this.DataHost.NeedsFill(this, MemberName);
        }
    }
}

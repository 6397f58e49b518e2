// Stand-in for the VSTO runtime (Microsoft.Office.Tools, Microsoft.Office.Tools.Excel,
// Microsoft.VisualStudio.Tools.Applications.Runtime), for this project: the base classes of the
// workbook and sheet classes, the sheet button, and the start order attribute. The host program
// (stubs/ExcelHost) creates and starts them as VSTO does.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index)
        {
            Index = index;
        }

        public int Index { get; }
    }
}

namespace Microsoft.Office.Tools
{
    public interface ICachedDataProvider
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }

    /// <summary>What the workbook and its sheets share: VSTO's start sequence and the Startup/Shutdown events.</summary>
    public abstract class HostItemBase
    {
        protected HostItemBase(IServiceProvider hostContext = null)
        {
            HostContext = hostContext;
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        /// <summary>No data is cached in the document here, so there is no data host.</summary>
        protected ICachedDataProvider DataHost => null;

        protected object ItemProvider => null;

        protected IServiceProvider HostContext { get; }

        protected BindingContext BindingContext { get; } = new BindingContext();

        protected virtual void Initialize()
        {
        }

        protected virtual void InitializeDataBindings()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);

        protected void BeginInit()
        {
        }

        protected void EndInit()
        {
        }

        /// <summary>The host runs step 0, 1 and 2 over every startup object in turn, as VSTO does.</summary>
        internal void Start(int step)
        {
            if (step == 0) Initialize();
            else if (step == 1) InitializeDataBindings();
            else FinishInitialization();
        }

        internal void Close() => Shutdown?.Invoke(this, EventArgs.Empty);
    }
}

namespace Microsoft.Office.Tools.Excel
{
    public sealed class Factory
    {
        internal Factory()
        {
        }
    }

    public abstract class WorkbookBase : Microsoft.Office.Tools.HostItemBase
    {
        internal Microsoft.Office.Interop.Excel.Workbook workbook;

        protected WorkbookBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier) : base(serviceProvider)
        {
        }

        public Microsoft.Office.Interop.Excel.Sheets Worksheets => workbook.Worksheets;

        public Microsoft.Office.Interop.Excel.Sheets Sheets => workbook.Worksheets;

        /// <summary>Writes the workbook back to its file.</summary>
        public void Save() => workbook.Save();
    }

    /// <summary>A sheet class; the host binds it to the worksheet whose code name is the class name.</summary>
    public abstract class WorksheetBase : Microsoft.Office.Tools.HostItemBase
    {
        internal Microsoft.Office.Interop.Excel.Worksheet worksheet;
        internal readonly List<Control> controls = new List<Control>();

        protected WorksheetBase()
        {
        }
    }
}

namespace Microsoft.Office.Tools.Excel.Controls
{
    /// <summary>A WinForms button that the host shows on its sheet.</summary>
    public class Button : System.Windows.Forms.Button
    {
        public Button(Factory factory, object itemProvider, IServiceProvider hostContext, string primaryCookie, string identifier, WorksheetBase container, string name)
        {
            Name = name;
            container.controls.Add(this);
        }
    }
}

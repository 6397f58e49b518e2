namespace ExcelWorkbook1
{
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        private static ThisWorkbook _ThisWorkbook;

        private static Hoja1 _Hoja1;

        private static Hoja2 _Hoja2;

        private static Hoja6 _Hoja6;

        private static Hoja7 _Hoja7;

        private static global::Microsoft.Office.Tools.Excel.Factory _factory;

        internal static ThisWorkbook ThisWorkbook
        {
            get
            {
                return _ThisWorkbook;
            }
            set
            {
                _ThisWorkbook = value;
            }
        }

        internal static Hoja1 Hoja1
        {
            get
            {
                return _Hoja1;
            }
            set
            {
                _Hoja1 = value;
            }
        }

        internal static Hoja2 Hoja2
        {
            get
            {
                return _Hoja2;
            }
            set
            {
                _Hoja2 = value;
            }
        }

        internal static Hoja6 Hoja6
        {
            get
            {
                return _Hoja6;
            }
            set
            {
                _Hoja6 = value;
            }
        }

        internal static Hoja7 Hoja7
        {
            get
            {
                return _Hoja7;
            }
            set
            {
                _Hoja7 = value;
            }
        }

        internal static global::Microsoft.Office.Tools.Excel.Factory Factory
        {
            get
            {
                return _factory;
            }
            set
            {
                _factory = value;
            }
        }
    }
}

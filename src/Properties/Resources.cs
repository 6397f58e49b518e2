/*
 * Serves each named button image through its own static property, all of which call one private
 * factory, so callers get identical blank images whatever name they ask for.
 */
namespace ExcelWorkbook1.Properties {
    
    
    /// <summary>
    /// Imágenes de los botones de las formas. Las imágenes originales no vienen con el proyecto:
    /// cada una es un marcador en blanco de 16x16.
    /// </summary>
    internal class Resources {
        
        /// <summary>
        /// Has no instance members to use; everything is reached statically.
        /// </summary>
        internal Resources() {
        }
        
        /// <summary>
        /// Makes a new Bitmap on every call, so each property read allocates a separate GDI+ image
        /// that the caller owns and must dispose; two reads of one property never return the same
        /// object.
        /// </summary>
        private static System.Drawing.Bitmap Imagen() {
            return new System.Drawing.Bitmap(16, 16);
        }
        
        internal static System.Drawing.Bitmap activar_icon {
            get {
                return Imagen();
            }
        }
        
        internal static System.Drawing.Bitmap add_person {
            get {
                return Imagen();
            }
        }
        
        internal static System.Drawing.Bitmap document_delete {
            get {
                return Imagen();
            }
        }
        
        internal static System.Drawing.Bitmap editar {
            get {
                return Imagen();
            }
        }
        
        internal static System.Drawing.Bitmap editar1 {
            get {
                return Imagen();
            }
        }
        
        internal static System.Drawing.Bitmap floppy {
            get {
                return Imagen();
            }
        }
        
        internal static System.Drawing.Bitmap info {
            get {
                return Imagen();
            }
        }
        
        internal static System.Drawing.Bitmap nuevo_documento {
            get {
                return Imagen();
            }
        }
        
        internal static System.Drawing.Bitmap ver {
            get {
                return Imagen();
            }
        }
    }
}

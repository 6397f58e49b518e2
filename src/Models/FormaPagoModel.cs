/*
 * Groups one payment option: an alias plus the payment form, method, account number and
 * description, all held as unvalidated strings with plain getters and setters.
 */
namespace ExcelWorkbook1.Models {
    /// <summary>
    /// Modelo de formas de pago
    /// </summary>
    public class FormaPagoModel {
        
        /// <summary>
        /// Alias is just another string; nothing here makes it unique, so two instances may share
        /// one.
        /// </summary>
        private string alias;
        
        private string formaPago;
        
        private string metodoPago;
        
        /// <summary>
        /// NoCuentaPago is a string, so leading zeros in an account number are kept as entered.
        /// </summary>
        private string noCuentaPago;
        
        private string descripcionPago;
        
        public string Alias {
            get {
                return this.alias;
            }
            set {
                this.alias = value;
            }
        }
        
        public string FormaPago {
            get {
                return this.formaPago;
            }
            set {
                this.formaPago = value;
            }
        }
        
        public string MetodoPago {
            get {
                return this.metodoPago;
            }
            set {
                this.metodoPago = value;
            }
        }
        
        public string NoCuentaPago {
            get {
                return this.noCuentaPago;
            }
            set {
                this.noCuentaPago = value;
            }
        }
        
        public string DescripcionPago {
            get {
                return this.descripcionPago;
            }
            set {
                this.descripcionPago = value;
            }
        }
    }
}

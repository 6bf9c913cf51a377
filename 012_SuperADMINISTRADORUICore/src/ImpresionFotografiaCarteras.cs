/*
 * Defines the row shape used by the account-style lists of ImpresionFotografia, with six stored
 * fields: company key and name, currency key, account number and name, and amount. Each property
 * simply reads or writes its field, with no notification.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ImpresionFotografiaCarteras
    {
        private int _claveEmpresa;
        private string _nombreEmpresa;
        /// <summary>
        /// The currency is held as a key only, and no exchange rate is stored with the row.
        /// </summary>
        private int _claveMoneda;
        /// <summary>
        /// Held as an int, so an account code with leading zeros loses them and one with letters
        /// cannot be stored.
        /// </summary>
        private int _numeroCuenta;
        private string _nombreCuenta; 
        /// <summary>
        /// Defaults to 0; negative amounts are accepted as set.
        /// </summary>
        private decimal _importe;
        
        public ImpresionFotografiaCarteras() { }
        public int ClaveEmpresa
        {
            get
            {
                return _claveEmpresa;
            }

            set
            {
                _claveEmpresa = value;
            }
        }

        public string NombreEmpresa
        {
            get
            {
                return _nombreEmpresa;
            }

            set
            {
                _nombreEmpresa = value;
            }
        }

        public int ClaveMoneda
        {
            get
            {
                return _claveMoneda;
            }

            set
            {
                _claveMoneda = value;
            }
        }

        public int NumeroCuenta
        {
            get
            {
                return _numeroCuenta;
            }

            set
            {
                _numeroCuenta = value;
            }
        }

        public string NombreCuenta
        {
            get
            {
                return _nombreCuenta;
            }

            set
            {
                _nombreCuenta = value;
            }
        }

        public decimal Importe
        {
            get
            {
                return _importe;
            }

            set
            {
                _importe = value;
            }
        }
    }
} 

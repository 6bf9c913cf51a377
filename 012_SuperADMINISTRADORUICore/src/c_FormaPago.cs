/*
 * Represents one c_FormaPago catalog entry. It holds a text Clave and Nombre, int settings such as
 * Bancarizado and NumeroOperacion, and text patterns for the ordering and beneficiary accounts. It
 * also holds TipoCadenaPago and a foreign-bank name. Each setter stores its value and then raises
 * a change notification under the property's own name. Listac_FormaPago collects entries in an
 * ObservableCollection.
 */
using System.ServiceModel;
using System.Collections.ObjectModel;
using VelleLio.ComponentModel;
namespace SuperADMINISTRADOR.UI.Core
{
    public class c_FormaPago: PropertyChange
    {
        private int _id;
        /// <summary>
        /// Clave is a string here, not an int as in several other classes, so keys such as "01"
        /// keep their leading zero.
        /// </summary>
        private string _clave;
        private string _nombre;
        /// <summary>
        /// These int members hold numeric codes whose meaning this class does not define. Nothing
        /// restricts them to 0 or 1.
        /// </summary>
        private int _bancarizado;
        private int _numeroOperacion;
        private int _rFCEmisorCuentaOrdenante;
        private int _cuentaOrdenante;
        /// <summary>
        /// The Patron fields are plain text. This class neither compiles nor applies them as
        /// patterns.
        /// </summary>
        private string _patronCuentaOrdenante;
        private int _rFCEmisorCuentaBeneficiario;
        private int _cuentaBenenficiario;
        private string _patronCuentaBeneficiaria;
        private int _tipoCadenaPago;
        private string _nombreBancoEmisorCuentaOrdenanteCasoExtranjero;
        
        /// <summary>
        /// Leaves the ints at 0 and the strings null.
        /// </summary>
        public c_FormaPago()
        {
        }

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public string Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public int Bancarizado
        {
            get { return _bancarizado; }
            set
            {
                _bancarizado = value;
                RaisePropertyChange("Bancarizado");
            }
        }

        public int NumeroOperacion
        {
            get { return _numeroOperacion; }
            set
            {
                _numeroOperacion = value;
                RaisePropertyChange("NumeroOperacion");
            }
        }

        public int RFCEmisorCuentaOrdenante
        {
            get { return _rFCEmisorCuentaOrdenante; }
            set
            {
                _rFCEmisorCuentaOrdenante = value;
                RaisePropertyChange("RFCEmisorCuentaOrdenante");
            }
        }

        public int CuentaOrdenante
        {
            get { return _cuentaOrdenante; }
            set
            {
                _cuentaOrdenante = value;
                RaisePropertyChange("CuentaOrdenante");
            }
        }

        public string PatronCuentaOrdenante
        {
            get { return _patronCuentaOrdenante; }
            set
            {
                _patronCuentaOrdenante = value;
                RaisePropertyChange("PatronCuentaOrdenante");
            }
        }

        public int RFCEmisorCuentaBeneficiario
        {
            get { return _rFCEmisorCuentaBeneficiario; }
            set
            {
                _rFCEmisorCuentaBeneficiario = value;
                RaisePropertyChange("RFCEmisorCuentaBeneficiario");
            }
        }

        public int CuentaBenenficiario
        {
            get { return _cuentaBenenficiario; }
            set
            {
                _cuentaBenenficiario = value;
                RaisePropertyChange("CuentaBenenficiario");
            }
        }

        public string PatronCuentaBeneficiaria
        {
            get { return _patronCuentaBeneficiaria; }
            set
            {
                _patronCuentaBeneficiaria = value;
                RaisePropertyChange("PatronCuentaBeneficiaria");
            }
        }

        public int TipoCadenaPago
        {
            get { return _tipoCadenaPago; }
            set
            {
                _tipoCadenaPago = value;
                RaisePropertyChange("TipoCadenaPago");
            }
        }

        public string NombreBancoEmisorCuentaOrdenanteCasoExtranjero
        {
            get { return _nombreBancoEmisorCuentaOrdenanteCasoExtranjero; }
            set
            {
                _nombreBancoEmisorCuentaOrdenanteCasoExtranjero = value;
                RaisePropertyChange("NombreBancoEmisorCuentaOrdenanteCasoExtranjero");
            }
        }
    }

    public class Listac_FormaPago : ObservableCollection<c_FormaPago> { }
}

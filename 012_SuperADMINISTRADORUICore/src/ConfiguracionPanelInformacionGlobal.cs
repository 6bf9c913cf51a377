/*
 * Keeps one set of global panel options as bindable properties: account and concept lists held as
 * strings, an overdue threshold in days and amount, mail server settings and a sales receipt type.
 * The class derives from PropertyChange, and every setter stores its value and then calls
 * RaisePropertyChange with the property's own name as a literal. A renamed property therefore
 * needs its literal renamed too. Setters make that call on every assignment, even when the value
 * does not change. No property depends on another, so they may be set in any order.
 */
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionPanelInformacionGlobal : PropertyChange
    {
        #region PROPIEDADES

        /// <summary>
        /// Until set, the fields carry the language defaults: 0 for the ints, 0m for
        /// ImporteVencido, false for _utilizaSSL and null for every string.
        /// </summary>
        int _id;
        /// <summary>
        /// CuentasCXC, ConceptosCXC, CuentasCXP and the comprobante fields are each one string.
        /// This class neither splits nor validates them, so any separator format is left to the
        /// code that writes and reads them.
        /// </summary>
        string _cuentasCXC;
        string _conceptosCXC;
        /// <summary>
        /// DiasVencidos and ImporteVencido are independent numbers. Nothing here requires them to
        /// be positive or relates one to the other.
        /// </summary>
        int _diasVencidos;
        decimal _importeVencido;
        string _cuentasCXP;
        string _comprobantesCompra;
        string _comprobantesCombustible;
        string _vendedoresExcluir;
        string _servidor;
        /// <summary>
        /// Puerto is kept as text rather than a number, so an empty or non-numeric entry passes
        /// through unchanged. Any conversion happens outside this class.
        /// </summary>
        string _puerto;
        /// <summary>
        /// UtilizaSSL is a separate flag, and changing it does not alter Puerto or any other
        /// property.
        /// </summary>
        bool _utilizaSSL;
        string _usuario;
        /// <summary>
        /// Contrasena is stored and returned exactly as assigned, with no transformation in this
        /// class.
        /// </summary>
        string _contrasena;
        string _correo;
        /// <summary>
        /// CorreosPredefinidos is independent of Correo, and setting one never changes the other.
        /// </summary>
        string _correosPredefinidos;
        string _tipoComprobanteVenta;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public string CuentasCXC
        {
            get
            {
                return _cuentasCXC;
            }
            set
            {
                _cuentasCXC = value;
                RaisePropertyChange("CuentasCXC");
            }
        }

        public string ConceptosCXC
        {
            get
            {
                return _conceptosCXC;
            }
            set
            {
                _conceptosCXC = value;
                RaisePropertyChange("ConceptosCXC");
            }
        }

        public int DiasVencidos
        {
            get
            {
                return _diasVencidos;
            }
            set
            {
                _diasVencidos = value;
                RaisePropertyChange("DiasVencidos");
            }
        }

        public decimal ImporteVencido
        {
            get
            {
                return _importeVencido;
            }
            set
            {
                _importeVencido = value;
                RaisePropertyChange("ImporteVencido");
            }
        }

        public string CuentasCXP
        {
            get
            {
                return _cuentasCXP;
            }
            set
            {
                _cuentasCXP = value;
                RaisePropertyChange("CuentasCXP");
            }
        }
        public string ComprobantesCompra
        {
            get
            {
                return _comprobantesCompra;
            }
            set
            {
                _comprobantesCompra = value;
                RaisePropertyChange("ComprobantesCompra");
            }
        }

        public string ComprobantesCombustible
        {
            get
            {
                return _comprobantesCombustible;
            }
            set
            {
                _comprobantesCombustible = value;
                RaisePropertyChange("ComprobantesCombustible");
            }
        }
        
        public string VendedoresExcluir
        {
            get
            {
                return _vendedoresExcluir;
            }
            set
            {
                _vendedoresExcluir = value;
                RaisePropertyChange("VendedoresExcluir");
            }
        }

        public string Servidor
        {
            get
            {
                return _servidor;
            }
            set
            {
                _servidor=value;
                RaisePropertyChange("Servidor");
            }
        }

        public string Puerto
        {
            get
            {
                return _puerto;
            }
            set
            {
                _puerto=value;
                RaisePropertyChange("Puerto");
            }
        }

        public bool UtilizaSSL
        {
            get
            {
                return _utilizaSSL;
            }
            set
            {
                _utilizaSSL=value;
                RaisePropertyChange("UtilizaSSL");
            }
        }

        public string Usuario
        {
            get
            {
                return _usuario;
            }
            set
            {
                _usuario = value;
                RaisePropertyChange("Usuario");
            }
        }

        public string Contrasena
        {
            get
            {
                return _contrasena;
            }
            set
            {
                _contrasena = value;
                RaisePropertyChange("Contrasena");
            }
        }

        public string Correo
        {
            get
            {
                return _correo;
            }
            set
            {
                _correo = value;
                RaisePropertyChange("Correo");
            }
        }

        public string CorreosPredefinidos
        {
            get
            {
                return _correosPredefinidos;
            }
            set
            {
                _correosPredefinidos=value;
                RaisePropertyChange("CorreosPredefinidos");
            }
        }

        public string TipoComprobanteVenta
        {
            get
            {
                return _tipoComprobanteVenta;
            }
            set
            {
                _tipoComprobanteVenta = value;
                RaisePropertyChange("TipoComprobanteVenta");
            }
        }
        #endregion 
  }
}

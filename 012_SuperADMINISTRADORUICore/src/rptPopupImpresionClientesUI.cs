/*
 * Holds the options for printing a customer report from a popup. These are a report name, integer
 * content and sort choices, and text filters for company, branch, customer, name, class, group,
 * type and two sellers. It also carries an integer payment-condition type, a suspended-credit
 * flag, three optional date ranges for registration, change and removal, and the user. Each setter
 * stores the value and passes its property name to RaisePropertyChange; the class does no
 * validation and derives no value from another.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptPopupImpresionClientesUI : PropertyChange
    {
        #region Campos

        private string _nombreReporte;
        private int _contenido;
        /// <summary>
        /// A single integer sort choice, 0 until set; the class has no second sort field.
        /// </summary>
        private int _ordenado1;
        /// <summary>
        /// The filters are kept as text and are null until set.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _cliente;
        private string _nombre;
        private string _claseCliente;
        private string _grupo;
        private string _tipo;
        private string _vendedor;
        /// <summary>
        /// A second, independent seller filter; setting Vendedor does not touch it.
        /// </summary>
        private string _vendedor2;
        /// <summary>
        /// It is 0 until set, and any integer is accepted.
        /// </summary>
        private int _tipoCondicionPago;
        /// <summary>
        /// Defaults to false, which cannot be told apart from an explicit false.
        /// </summary>
        private bool _creditoSuspendido;
        /// <summary>
        /// Each date range is a pair of nullable bounds, so either end can stay null. Nothing
        /// checks that a start is on or before its end.
        /// </summary>
        private DateTime? _fechaAltaInicio;
        private DateTime? _fechaAltaFin;
        private DateTime? _fechaCambioInicio;
        private DateTime? _fechaCambioFin;
        private DateTime? _fechaBajaInicio;
        private DateTime? _fechaBajaFin;
        private string _usuario;

        #endregion Fin de Campos

        #region Constructor

        /// <summary>
        /// The constructor sets nothing, so strings and dates start null, integers at 0 and the
        /// flag false.
        /// </summary>
        public rptPopupImpresionClientesUI()
        { 
        }

        #endregion Fin de Constructor

        #region Propiedades

        /// <summary>
        /// As with every setter here, RaisePropertyChange is called even when the new value equals
        /// the old one.
        /// </summary>
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }
        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }
        public int Ordenado1
        {
            get { return _ordenado1; }
            set
            {
                _ordenado1 = value;
                RaisePropertyChange("Ordenado1");
            }
        }
        public string Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }
        public string Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        public string Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }
        /// <summary>
        /// Nombre is a filter separate from Cliente; both can be set at once.
        /// </summary>
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        public string ClaseCliente
        {
            get { return _claseCliente; }
            set
            {
                _claseCliente = value;
                RaisePropertyChange("ClaseCliente");
            }
        }
        public string Grupo
        {
            get { return _grupo; }
            set
            {
                _grupo = value;
                RaisePropertyChange("Grupo");
            }
        }
        /// <summary>
        /// Tipo here is a text filter, separate from the integer TipoCondicionPago.
        /// </summary>
        public string Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }
        public string Vendedor
        {
            get { return _vendedor; }
            set
            {
                _vendedor = value;
                RaisePropertyChange("Vendedor");
            }
        }
        public string Vendedor2
        {
            get { return _vendedor2; }
            set
            {
                _vendedor2 = value;
                RaisePropertyChange("Vendedor2");
            }
        }
        public int TipoCondicionPago
        {
            get { return _tipoCondicionPago; }
            set
            {
                _tipoCondicionPago = value;
                RaisePropertyChange("TipoCondicionPago");
            }
        }
        public bool CreditoSuspendido
        {
            get { return _creditoSuspendido; }
            set
            {
                _creditoSuspendido = value;
                RaisePropertyChange("CreditoSuspendido");
            }
        }
        /// <summary>
        /// Setting one bound of a range notifies only that bound's name; the pair is never updated
        /// together.
        /// </summary>
        public DateTime? FechaAltaInicio
        {
            get { return _fechaAltaInicio; }
            set
            {
                _fechaAltaInicio = value;
                RaisePropertyChange("FechaAltaInicio");
            }
        }
        public DateTime? FechaAltaFin
        {
            get { return _fechaAltaFin; }
            set
            {
                _fechaAltaFin = value;
                RaisePropertyChange("FechaAltaFin");
            }
        }
        public DateTime? FechaCambioInicio
        {
            get { return _fechaCambioInicio; }
            set
            {
                _fechaCambioInicio = value;
                RaisePropertyChange("FechaCambioInicio");
            }
        }
        public DateTime? FechaCambioFin
        {
            get { return _fechaCambioFin; }
            set
            {
                _fechaCambioFin = value;
                RaisePropertyChange("FechaCambioFin");
            }
        }
        public DateTime? FechaBajaInicio
        {
            get { return _fechaBajaInicio; }
            set
            {
                _fechaBajaInicio = value;
                RaisePropertyChange("FechaBajaInicio");
            }
        }
        /// <summary>
        /// FechaBajaFin closes the third range; like the others it may remain null while
        /// FechaBajaInicio is set.
        /// </summary>
        public DateTime? FechaBajaFin
        {
            get { return _fechaBajaFin; }
            set
            {
                _fechaBajaFin = value;
                RaisePropertyChange("FechaBajaFin");
            }
        }
        /// <summary>
        /// Usuario is a plain string; no link to any user object is kept.
        /// </summary>
        public string Usuario
        {
            get { return _usuario; }
            set
            {
                _usuario = value;
                RaisePropertyChange("Usuario");
            }
        }

        #endregion Fin de Propiedades
    }

    /// <summary>
    /// ListarptPopupImpresionClientesUI adds nothing to ObservableCollection beyond fixing the
    /// element type.
    /// </summary>
    public class ListarptPopupImpresionClientesUI : System.Collections.ObjectModel.ObservableCollection<rptPopupImpresionClientesUI>
    { 
    }
}

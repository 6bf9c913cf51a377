/*
 * A partial Silverlight page class that holds state shared across the main screen: connection
 * data, the selected database, user permissions, combo lists for companies, branches, accounting
 * accounts and policy types, and flags for open tools. Most members are properties that read and
 * write a backing field directly, with no checks. Both constructors reset the same flags and
 * create empty combo collections before calling AddHandlers. Only the second constructor stores
 * the database, connection data, key-validity flag and load id passed in.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Browser;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Automation;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Utilerias;

using System.Windows.Controls.Primitives;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Resources;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal : Page
    {
        /// <summary>
        /// Set to false by both constructors, so the company and branch combos always start as not
        /// loaded.
        /// </summary>
        public bool EmpresasSucursalesComboCargadas { get; set; }
		
		//Cambiaron cuentas contables
		public bool CambiaronCuentasContables 
		{
			get
			{
				return _cambiaronCuentasContables;
			}
			set
			{
				_cambiaronCuentasContables = value;
			}
		}

        /// <summary>
        /// Starts empty for every new page instance.
        /// </summary>
        private IList<string> _frases = new List<string>();
        /// <summary>
        /// Created once when the page is built and exposed read-only through ObtenerPantallas, so
        /// callers cannot replace it.
        /// </summary>
        private ListaConsultaGenericaBasica pantallas = new ListaConsultaGenericaBasica();

        public ListaConsultaGenericaBasica ObtenerPantallas { get { return pantallas; } }

        /// <summary>
        /// Fecha en que inician las operaciones del sistema
        /// </summary>
        private DateTime _fechaInicioOperaciones = DateTime.Now;
        /// <summary>
        /// Mensaje de la fecha minima para la contabilidad
        /// </summary>
        public String MensajeFechaMinimaContabilidad { get; set; }
        /// <summary>
        /// Mensaje de la fecha minima para la empresa
        /// </summary>
        public String MensajeFechaMinimaProceso { get; set; }

        /// <summary>
        /// Both lists start empty and are never replaced in the code shown.
        /// </summary>
        private IList<String> _pantallasAbiertas = new List<String>();
        private IList<PopupMensajeInstantaneo> _conversaciones = new List<PopupMensajeInstantaneo>();

        private String _appComputerID = "";
        /// <summary>
        /// Kept as the string "0" unless the second constructor receives a different idCargar,
        /// whose default is also "0".
        /// </summary>
        private String _idCargar = "0";

        private bool _mostrarMarco = true;

        private bool _esPrimeraVez = true;

        //Nombre de la oportunidad del Ciclo de Ventas
        private String _nombreOportunidadCicloVenta = "";

        /// <summary>
        /// Read-only here. Only the second constructor assigns the connection data, so it stays
        /// unset when the parameterless constructor is used.
        /// </summary>
        public DatosConexion DatosConexion { get { return _datosConexion; } }

        public PermisosUsuario PermisosUsuario { get { return _permisosUsuario; } set { _permisosUsuario = value; } }

        public BaseDatos BdSeleccionada { get { return _bdSeleccionada; } set { _bdSeleccionada = value; } }

        public ListaConsultaGenerica ListaEmpresasCombo { get { return _listaEmpresasCombo; } set { _listaEmpresasCombo = value; } }
        public ListaConsultaGenerica ListaSucursalesCombo { get { return _listaSucursalesCombo; } set { _listaSucursalesCombo = value; } }
        public ListaCuentaContableCombo ListaCuentasContableCombo { get { return _listaCuentasContableCombo; } set { _listaCuentasContableCombo = value; } }
        public ListaConsultaGenerica ListaTiposPolizaCombo { get { return _listaTiposPolizaCombo; } set { _listaTiposPolizaCombo = value; } }
        public bool UsarComaParaSepararArticulosenReportes { get { return _usarComaParaSepararArticulosenReportes; } set { _usarComaParaSepararArticulosenReportes = value; } }
        /// <summary>
        /// The setter swaps the whole dictionary. Both constructors start it empty, keyed by int,
        /// with one account list per key.
        /// </summary>
        public Dictionary<int, ListaCuentaContableCombo> CuentasEmpresas { get { return _cuentasEmpresas; } set { _cuentasEmpresas = value; } }

        public CombosCheques CombosCheques { get { return _combosCheques; } set { _combosCheques = value; } }

        public int PeticionesCombo { get { return _peticionesCombo; } set { _peticionesCombo = value; } }


        /// <summary>
        /// Leaves the database and connection data unassigned. It is meant for callers that set
        /// BdSeleccionada or other state afterwards.
        /// </summary>
        public Principal()
        {
            InitializeComponent();
            _calculadoraAbierta = false;
            _ConfigurarMonitorVentasAbierto = false;
            _intentosVerificar = 0;
            this.EmpresasSucursalesComboCargadas = false;
            _listaCuentasContableCombo = new ListaCuentaContableCombo();
            _listaTiposPolizaCombo = new ListaConsultaGenerica();
            _cuentasEmpresas = new Dictionary<int, ListaCuentaContableCombo>();
            // Runs last, after the combo lists and dictionary have been created.
            this.AddHandlers();
        }

        /// <summary>
        /// Trace: new Principal(bd, dc) keeps esClaveValida true and idCargar "0". Passing idCargar
        /// "5" stores "5" in _idCargar. The flags and collections are reset exactly as in the
        /// parameterless constructor.
        /// </summary>
        public Principal(BaseDatos bd, DatosConexion dc, bool esClaveValida = true, String idCargar = "0") 
        {
            InitializeComponent();
            _bdSeleccionada = bd;
            _datosConexion = dc;
            _esClaveValida = esClaveValida;
            _idCargar = idCargar;
            _calculadoraAbierta = false;
            _ConfigurarMonitorVentasAbierto = false;
            _intentosVerificar = 0;
            this.EmpresasSucursalesComboCargadas = false;
            _listaCuentasContableCombo = new ListaCuentaContableCombo();
            _listaTiposPolizaCombo = new ListaConsultaGenerica();
            _cuentasEmpresas = new Dictionary<int, ListaCuentaContableCombo>();
            this.AddHandlers();
        }
    }
}

#region METODOS - De MenuPrincipal
//INICIO
//INICIO
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.ToolBar;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls.DataVisualization;
using System.Windows.Controls.DataVisualization.Charting;
using Visifire.Charts;
using SuperADMINISTRADOR.UI.Catalagos;
using System.Net.NetworkInformation;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Threading;
using System.IO.IsolatedStorage;
using System.Dynamic;
using SuperADMINISTRADOR.UI.Core;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.ServiceModel;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal : Page
	{
        #region ATRIBUTOS
        /// <summary>
        /// Typed as the ctrlSolicitudesCancelacion control from the Catalagos namespace. Like every
        /// reference field here, it stays null until some code assigns it, so any read before then
        /// needs a null check.
        /// </summary>
        private Catalagos.ctrlSolicitudesCancelacion ctrlCancelaciones;
        // objetos
        /*CONTROLES GLOBALES*/
        ConfigOportunidadUsuario _configOportunidad;
        /// <summary>
        /// This is a public field that is not readonly, so code outside the class can replace the
        /// literal it starts with.
        /// </summary>
        public string _version = "13.0.2.0";
        private ConfiguracionPedidosVigentes _config;
        private ConfiguraciondeMonitorDocumentosdeVentas _configMonitor;
        private bool _saliendo;   // para el cierre de sesion
        /// <summary>
        /// It starts at 24 rather than the int default of 0, so any comparison against it has that
        /// threshold from construction on.
        /// </summary>
        private int _numeroHorasColocarRojo = 24; //horas para enviar color rojo en los registros
        /// <summary>
        /// It has no initializer, so it holds 0 until it is assigned.
        /// </summary>
        private int _idLink; //Id de acceso directo que se le modificara el color en el contructor
        private Sockets.SocketReparacion _socketReparacion;
        private Sockets.SocketMensajeUsuarios _socketMensajeUsuario;
        private Sockets.SocketMensajeriaInstantanea _socketMensajeriaInstantanea;
        private BaseDatos _bdSeleccionada;
        // variables
        public bool _clickAcceso;
        /// <summary>
        /// It is a public field rather than a property, so callers can read or swap the connection
        /// data object directly and no change notification is raised.
        /// </summary>
        public DatosConexion _datosConexion;
        private PermisosUsuario _permisosUsuario;
        private bool _esDemo;

        private int _indiceFrase;
        //Cotizaciones de despacho
        private bool _esDespacho;

        /*CONTROLES GLOBALES*/
        /*CONFIGURAR VENTANA MODAL*/
        private bool _abriendoConfig;
        private bool _ayudaAbierta;
        private ctrlPopupAyuda _ctrlAyuda;
        /*CONFIGURAR VENTANA MODAL*/

        //************************************
        private bool _esClaveValida;

        /// <summary>
        /// _calculadoraAbierta and _caluladora are separate fields. The bool starts false and the
        /// reference starts null, and nothing in the type keeps the two in step.
        /// </summary>
        private bool _calculadoraAbierta;
        private bool _ConfigurarMonitorVentasAbierto;
        private CtrlCalculadora _caluladora;

        /******CIERRE FORZOSO DEL NAVEGADOR*************/
        private ICloseHandler _handler;
        /******CIERRE FORZOSO DEL NAVEGADOR*************/

        private Popup _popSinConexion;
        private Popup _popupNotificacion;
        /// <summary>
        /// It starts at 0 with the page. As an instance field, the count carries over between calls
        /// until code resets it.
        /// </summary>
        private int _intentosVerificar; //intentos de contactar al servidor antes de descartar que el servidor se haya caido.
        #endregion
        #region METODOS - DE VELOCIDAD DE CONEXION A INTERNET
        //CONEXIONES A INTERNET
        private int numeroVueltas;
        /// <summary>
        /// Together with originalY, this is a pair of doubles that both begin at 0.0.
        /// </summary>
        private double originalX;
        private double originalY;

        #endregion
        #region ATRIBUTOS - Exportar Los Datos a Excel
        /// <summary>
        /// The explicit false matches the bool default, so removing the initializer would not
        /// change behaviour.
        /// </summary>
        bool _exportandoExcel = false;
        #endregion
        #region ATRIBUTOS - INDICADORES

        #region METODOS - PARA ACCESO DIRECTO
        bool _ocultoImgDemo = false;
        #endregion

        #region METODOS - PARA IMPRIMIR
        /// <summary>
        /// These six print flags are independent bools, all false when the page is built. Nothing
        /// in the type ties them together, so each must be set and cleared on its own.
        /// </summary>
        bool _imprimiendoCiclo;
        bool _imprimiendoServicios;
        bool _imprimiendoLicencias;
        bool _imprimiendoTarjetaCirculacion;
        bool _imprimiendoSeguros;
        bool _imprimiendoPlacas;
        #endregion
        #region ATRIBUTOS  - PARA MANEJAR EMPRESAS
        bool _usarComaParaSepararArticulosenReportes;

        //Evitar hacer multiples llamadas al cambiar cuentas contables
        bool _cambiaronCuentasContables;
        #endregion

        #region ATRIBUTOS - PARA LOS COMBOS DE CHEQUES
        /// <summary>
        /// Three of the four combo lists share the generic ListaConsultaGenerica type, while the
        /// accounts list uses its own ListaCuentaContableCombo type.
        /// </summary>
        VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica _listaEmpresasCombo;
        VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica _listaSucursalesCombo;
        ListaCuentaContableCombo _listaCuentasContableCombo;
        VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica _listaTiposPolizaCombo;
        /// <summary>
        /// It maps an int key to a ListaCuentaContableCombo and is null until constructed. As a
        /// Dictionary, a repeated Add with the same key throws, while the indexer overwrites the
        /// old entry.
        /// </summary>
        Dictionary<int, ListaCuentaContableCombo> _cuentasEmpresas;
        CombosCheques _combosCheques;
        /// <summary>
        /// This int counter starts at 0 and, as an instance field, keeps its value across calls.
        /// </summary>
        int _peticionesCombo;
        bool _informacionCargada;
        #endregion
        #region VARIABLES - PARA LA CONFIGURACION DISPLAYADA EN EL PANEL
        ConfiguracionPanelInformacionGlobal _configuracionPanel;
        #endregion
        #region EVENTOS
        /// <summary>
        /// Like the other flags in this group, it is false until set.
        /// </summary>
        bool _eliminar;
        bool _mantenimiento;
        MenuClickDerecho _menuDerecho;
        #endregion
        #region ATRIBUTOS  - Duplicar cotizacion
        bool _esDuplicar;

        #endregion
        #region ATRIBUTOS - para la ayuda
        /// <summary>
        /// This is a second ctrlPopupAyuda reference alongside _ctrlAyuda. The two fields are
        /// distinct and may hold different instances or both be null.
        /// </summary>
        private ctrlPopupAyuda _ctrlHA;
        private bool _HAAbierto;
        #endregion
        #region ATRIBUTOS - PARA IMPRIMIR CICLO DE VENTA
        /// <summary>
        /// These three ints start at 0, so 0 is what code sees before any of them is assigned.
        /// </summary>
        int _idOportunidadCicloVenta;
        int _ordenOportunidadCicloVenta;
        int _claveOportunidad;
        bool _imprimiendo;
        bool _activoListenersCrm;
        #endregion
        /// <summary>
        /// Both of these modal flags start false.
        /// </summary>
        bool _modeloAbierto;//Para el modelo
        bool _configOpoAbierta;

        //************************************
        #endregion
    }
}

#endregion

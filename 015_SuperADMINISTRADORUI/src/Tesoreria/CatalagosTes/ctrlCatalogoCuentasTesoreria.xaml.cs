/*
 * Drives a treasury account catalog screen by combining the level control ctrlNivel with the
 * persistence manager Pmanager, which is set up for CuentaTesoreriaNivel entities. CargarCuentas
 * passes company and branch to ctrlNivel and reloads it. When Pmanager returns a search result,
 * the identification panels appear and the found account is bound through LayoutRoot_Fuente's
 * DataContext. Selecting a level that is not a treasury account hides the panels again. Saving
 * goes ahead only when ctrlNivel.Grabar allows it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Data;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;


using SuperADMINISTRADOR.UI.Home;
namespace SuperADMINISTRADOR.UI.Tesoreria.CatalagosTes
{
    public partial class ctrlCatalogoCuentasTesoreria : UserControl
    {
        #region Declaraciones
        /// <summary>
        /// Guards the one-time setup in the Loaded handler, because Silverlight raises Loaded again
        /// whenever the control re-enters the visual tree.
        /// </summary>
        private Boolean _loaded;
        private bool _aplicandoTextChanged;
        #endregion

        #region FORM Inicializar

        /// <summary>
        /// Resolved on every access through ObtenerPadre, so the lambdas that use it look up the
        /// host page when clicked, not at construction.
        /// </summary>
        private Home.Principal Principal { get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, ""); } }
        public ctrlCatalogoCuentasTesoreria()
        {
            InitializeComponent();
            _loaded = false;
            // Must run before Pmanager is used so that its entity types, key property and result
            // handlers are in place.
            InicializarAP();
            Loaded += new RoutedEventHandler(ctrlCatalogoCuentasTesoreria_Loaded);
            cboMoneda.Hipervinculo_onClick += (s, a) => { Principal.AbrirPantalla("Monedas"); };
            cboBanco.Hipervinculo_onClick += new EventHandler(cboBanco_Hipervinculo_onClick);
            // Only hides the panels, when the selection is cleared (null) or the item's Tipo is
            // not CuentaTesoreria; showing them is left to Pmanager_ResultadoBusqueda.
            ctrlNivel.ItemSeleccionado += (object s, EventArgs a) => { if (s == null || ((Core.ItemNivel)s).Tipo != Core.enumTipoNivel.CuentaTesoreria) MostrarSP(false); };
            ctrlNivel.Click_Imprimir += (s, a) =>
            {
                new PopupImpresionCuentaTesoreria(PaginaPrincipal).Show();
            };
            txtFechasycomentarios.Aceptar_Click += (s, a) =>
            {
                // The sender is the edited InformacionGenerica, which is stored back on the bound
                // account.
                CuentaContableActual.InformacionGenerica = (Core.InformacionGenerica)s;
            };
            txtFechasycomentarios.AntesAbrirCaptura += (s, a) =>
            {
                // Rebinds the form to Pmanager.Entidad first, so CuentaContableActual below reads
                // the manager's current entity.
                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                txtFechasycomentarios.EntidadInformacionGenerica = CuentaContableActual.InformacionGenerica;
                // A null InformacionGenerica is replaced by a new instance, so the editor always
                // receives an object to fill in.
                if (CuentaContableActual.InformacionGenerica == null)
                    txtFechasycomentarios.EntidadInformacionGenerica = new Core.InformacionGenerica();
                txtFechasycomentarios.Ap = Pmanager;
            };
            VelleLio.Silverlight.Controls.Servicios.Navegacion.AsignarNavegacion(LayoutRoot_Fuente);

            this.MouseLeftButtonDown += (s, a) => { ctrlNivel.CerrarContextMenu(); };
            this.MouseRightButtonDown += (s, a) => { ctrlNivel.CerrarContextMenu(); };

            ctrlNivel.Click_AltaDespues += (s, a) =>
            {
                Core.ItemNivel itemSeleccionado = (Core.ItemNivel)s;
            };
            // Panels start collapsed and stay hidden until a search result arrives.
            MostrarSP(false);
        }

        void cboBanco_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Servicios.ServiciosBanco.AbrirCatalogoBancos((x, y) =>
                {
                    // The callback passed to AbrirCatalogoBancos reloads cboBanco with the same
                    // filter string, so bank changes made in that catalog show up in the combo.
                    cboBanco.Recargar("entidad.Tipo = 1", (aa, ss) => { }, null, "0");
                }, false);
        }
        void ctrlCatalogoCuentasTesoreria_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // PaginaPrincipal looks up the Home.Principal ancestor of this control, so
                // ctrlNivel is wired here on first Loaded rather than in the constructor.
                ctrlNivel.Principal = PaginaPrincipal;
                ctrlNivel.PManager = Pmanager;
                cargarCombos();
                _loaded = true;
            }
        }
        #endregion

        #region Inicializar Entidad
        private void InicializarAP()
        {
            Pmanager.TipoEntidad = typeof(Core.CuentaTesoreriaNivel);
            Pmanager.TipoEntidadLista = typeof(Core.ListaCuentaTesoreriaNivel);
            Pmanager.PropiedadClave = "Clave";
            Pmanager.ControlFoco = "";
            Pmanager.ControlClave = "";
            Pmanager.ResultadoObtenerBusquedaGenerica += new EventHandler(Pmanager_ResultadoObtenerBusquedaGenerica);
            Pmanager.ResultadoClaveSiguiente += (s, a) => { };
            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
            Pmanager.AntesGrabarEntidad += new EventHandler(Pmanager_AntesGrabarEntidad);
        }
        #endregion

        #region PManager

        private void Pmanager_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // With no entity loaded, or with ctrlNivel.Grabar false, nothing is saved.
            if (Pmanager.Entidad != null && ctrlNivel.Grabar)
                Pmanager.EjecutarGrabar();
        }
        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            MostrarSP(true);
            CuentaContableActual = (Core.CuentaTesoreriaNivel)Pmanager.Entidad; ;
            // The header joins LineaImpresion and Nombre with a space, e.g. "1.01" and "Caja" give
            // "1.01 Caja".
            fsIdentificacion.Etiqueta = String.Format("{0} {1}", CuentaContableActual.LineaImpresion, CuentaContableActual.Nombre);
        }

        private void Pmanager_ResultadoObtenerBusquedaGenerica(object sender, EventArgs e)
        {
            // The sender is cast to AdministradorPersistencia and passed on, so the search dialog
            // works against this screen's manager.
            BusquedaGenerica ctrlBusquedaGenerica = Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)sender, "Tesorería - Cuentas de Tesorería");
            ctrlBusquedaGenerica.clickBotonSalir += (s, a) => { };
        }
        #endregion

        #region Mostrar / Vistas / Inicializar

        private void MostrarSP(bool mostrar)
        {
            // All four panels are toggled together; Collapsed also removes them from layout.
            spIdentificacion.Visibility = mostrar ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            spNivel1.Visibility = mostrar ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            fsIdentificacion.Visibility = mostrar ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            fs.Visibility = mostrar ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }
        #endregion

        #region METODOS PUBLICOS
        public BusyIndicator BussyIndicatorPantalla { get; set; }

        /// <summary>
        /// Has no backing field: it reads and writes LayoutRoot_Fuente.DataContext, so setting it
        /// rebinds the whole form, and reading it casts whatever context is currently set.
        /// </summary>
        public Core.CuentaTesoreriaNivel CuentaContableActual
        {
            get { return (Core.CuentaTesoreriaNivel)LayoutRoot_Fuente.DataContext; }
            set { LayoutRoot_Fuente.DataContext = value; }
        }
        int _idEmpresa;
        public int IdEmpresa { get { return _idEmpresa; } set { _idEmpresa = value; } }
        int _idSucursal;
        public int IdSucursal { get { return _idSucursal; } set { _idSucursal = value; } }

        public void CargarCuentas(int idEmpresa, int idSucursal, EventHandler callBack = null)
        {
            _idEmpresa = idEmpresa;
            ctrlNivel.IdEmpresa = idEmpresa;
            ctrlNivel.IdSucursal = idSucursal;
            // The busy indicator is optional; it is switched on here and off in the reload
            // callback.
            if (BussyIndicatorPantalla != null)
                BussyIndicatorPantalla.IsBusy = true;
            ctrlNivel.Recargar((s, a) =>
            {
                if (BussyIndicatorPantalla != null)
                    BussyIndicatorPantalla.IsBusy = false;
                if (callBack != null)
                    callBack(s, new EventArgs());
            });
        }

        #endregion

        #region Metodos
        private Home.Principal PaginaPrincipal { get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, ""); } }
        private void cargarCombos()
        {
        }

        #endregion
        /// <summary>
        /// Focus is delegated entirely to the level control.
        /// </summary>
        public void Foco()
        {
            ctrlNivel.Foco();
        }
    }
}

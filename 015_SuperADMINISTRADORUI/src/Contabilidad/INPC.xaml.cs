/*
 * Silverlight page that shows INPC values by year through the persistence control ctrlAP, which
 * fetches an entity and raises ResultadoBusqueda so the form's DataContext is rebound. On load it
 * hooks the host page's print button, sets the help page and fetches the entity with key 0. The
 * update button posts to the server, then reloads that same entity. The busy indicator
 * busy_contabilidad_inpc is shared: calls set it, and response callbacks clear it.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class INPC : PaginaBase
    {
        #region "Declaraciones"
        /// <summary>
        /// Main window reference received in the constructor; the print popup gets it through the
        /// Principal property.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal _principal;
        #endregion

        #region "Constructores"
        public INPC(SuperADMINISTRADOR.UI.Home.Principal principal)
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(INPC_Loaded);
            // Must run after InitializeComponent, because it configures ctrlAP and reads other
            // named controls.
            InicializarAP();
            _principal = principal;
            //***** Manejo de eventos del teclado
            btnActualizar.MouseLeftButtonDown += (s, a) => { a.Handled = true; this.cambiarFondo(btnActualizar, true); btnActualizar.Focus(); };
            btnActualizar.MouseLeftButtonUp += (s, a) => this.MetodoActualizar();
            // The key handler calls the same refresh as a mouse click, but only for keys that
            // Tools.teclaNavegacionSiguiente accepts.
            btnActualizar.KeyDown += (s, a) => { if (Tools.teclaNavegacionSiguiente(a)) this.MetodoActualizar(); };
            btnActualizar.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnActualizar.LostFocus += new RoutedEventHandler(btn_LostFocus);
            //***** Manejo de eventos del mouse
            btnSAT.MouseLeftButtonDown += (s, a) => a.Handled = true;
            btnSAT.MouseLeftButtonUp += (s, a) =>
            {
                int anioINPCbanxico = DateTime.Now.Year;
                if (DateTime.Now.Month == 1) anioINPCbanxico -= 1;

                if (DateTime.Now.Month == 2)
                    if (DateTime.Now.Day < 12) anioINPCbanxico -= 1;

                // Opens the external INPC table in a new browser window by evaluating JavaScript
                // in the hosting page.
                HtmlPage.Window.Eval("window.open(\"https://www.banxico.org.mx/SieInternet/consultarDirectorioInternetAction.do?accion=consultarCuadro&idCuadro=CP154&locale=es\")");
            };
        }
        #endregion

        #region "Eventos"
        void INPC_Loaded(object sender, RoutedEventArgs e)
        {
            // The print button opens a popup that receives the main window reference.
            this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

            if (this.PaginaBase != null)
                this.PaginaBase.AyudaPagina = "Ayuda08-03-1Contabilidad-ListadoINPC.htm";

            // The first load happens on Loaded rather than in the constructor.
            BuscarUltimaEntidad();
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            PopupImpresionINPC popup = new PopupImpresionINPC(Principal);
            popup.Show();
        }

        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // The Entidad is cast to the Core INPC type, which throws if ctrlAP returned anything
            // else.
            ctrlAP.TotalRegistros();
            LayoutRoot_Fuente.DataContext = (SuperADMINISTRADOR.UI.Core.INPC)ctrlAP.Entidad;
        }
        #endregion

        #region "Metodos"
        private void MetodoActualizar()
        {
            // Only the BuscarUltimaEntidad callback clears this busy flag, after the reload that
            // follows the server response.
            busy_contabilidad_inpc.IsBusy = true;

            AjaxRequest request = new AjaxRequest();
            request.Uri = "Contabilidad/ActualizarINPC";
            request.AjaxResponse = delegate(Object ss, UploadStringCompletedEventArgs aa)
            {
                // The response body is not read; the page always reloads from the server
                // afterwards.
                BuscarUltimaEntidad();
            };

            request.Request();
        }

        void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, false);
        }

        void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, true);
        }

        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            // Requires each Boton's Content to be a StackPanel; only the panel background changes,
            // using lgbBase_over when selected and lgbBase otherwise.
            StackPanel sp = (StackPanel)btn.Content;
            String style = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush lgb = (LinearGradientBrush)Resources[style];
            sp.Background = lgb;
        }

        private void BuscarUltimaEntidad()
        {
            // GENERICO
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.ObtenerJsonPorClave, 0, "Clave", busy_contabilidad_inpc, (s, a) =>
            {
                busy_contabilidad_inpc.IsBusy = false;
                //foco
                cboAnio.Foco(700);
            });
        }
        
        private void BuscarListaPorClave()
        {
            busy_contabilidad_inpc.IsBusy = true;

            AjaxRequest request = new AjaxRequest();
            request.Uri = "Contabilidad/BuscarINPC";
            // The year is sent as the combo's text, not as a parsed number.
            request.Params = new System.Collections.Generic.Dictionary<string, object>() { { "Anio", cboAnio.Text } };
            request.AjaxResponse = delegate(Object ss, UploadStringCompletedEventArgs aa)
            {
                busy_contabilidad_inpc.IsBusy = false;

                // The JSON result is deserialized into an INPC, stored as ctrlAP's current entity,
                // then bound directly without raising ResultadoBusqueda.
                SuperADMINISTRADOR.UI.Core.INPC entidad = (SuperADMINISTRADOR.UI.Core.INPC)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.INPC), aa.Result);
                ctrlAP.Entidad = entidad;
                AsignarResultadoBusqueda();
            };

            request.Request();
        }

        private void AsignarResultadoBusqueda()
        {
            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
        }

        private void InicializarAP()
        {
            ctrlAP.Busy = busy_contabilidad_inpc;
            ctrlAP.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.INPC);
            ctrlAP.TipoEntidadLista = typeof(ListaINPC);
            // Controls are identified by name strings, so renaming txtEnero or cboAnio in XAML
            // requires updating these values.
            ctrlAP.ControlFoco = "txtEnero";
            ctrlAP.ControlClave = "cboAnio";
            ctrlAP.PropiedadClave = "Clave";

            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                // Opens the generic search dialog for the "Contabilidad-INPC" catalog, passing the
                // control that raised the event.
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Contabilidad-INPC");
            };

            // After a key is entered, focus moves to January's field.
            ctrlAP.ResultadoClaveSiguiente += (s, a) =>
            {
                txtEnero.Focus();
            };

            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
        }

        #endregion

        #region "Propiedades"
        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        PaginaBase PaginaBase
        {
            get
            {
                //^ obtiene pagina padre de este control de usuario
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase),this);
            }
        }
        #endregion
    }
}

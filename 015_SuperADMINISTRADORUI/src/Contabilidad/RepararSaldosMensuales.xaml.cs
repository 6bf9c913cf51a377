/*
 * Runs a repair of accounting balances for a filtered set of policies. The filters start disabled
 * and become editable only when the update-balances checkbox is ticked. After the form completes,
 * the page loads the user's last dates and company into a view model held in
 * LayoutRoot_Fuente.DataContext. Search and Reprocess both read that view model back, so they rely
 * on it having been set first. Search updates balances with type 1 and shows the returned policy
 * list in the grid. Reprocess, when the checkbox is ticked, first updates balances with type 2 and
 * then reprocesses; either path ends by opening the report viewer.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class RepararSaldosMensuales : PaginaBase
    {
        /// <summary>
        /// Guards the one-time setup in the Loaded handler.
        /// </summary>
        private bool _loaded;
        private SuperADMINISTRADOR.UI.Home.Principal _principal;

        #region constructor

        public RepararSaldosMensuales(SuperADMINISTRADOR.UI.Home.Principal principal)
        {
            InitializeComponent();
            _principal = principal;
            _loaded = false;
            this.Loaded += new RoutedEventHandler(RepararSaldosMensuales_Loaded);

            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica sbg = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();
            this.txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(
                (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), this.txtFiltroEmpresa, true));
            this.txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(
                (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), this.txtFiltroSucursal, true));

            this.chkActualizarSaldos.Click += new EventHandler((s, a) => ClickActualizar(this.chkActualizarSaldos.IsChecked));
            // The service callback's sender is cast to the policy list and becomes the grid's
            // data.
            this.btnBuscar.Boton_Click += new EventHandler((s, a) => MetodoActualizarSaldos(1, new EventHandler((ss, aa) => this.gridPolizas.FuenteDatos = (SuperADMINISTRADOR.UI.Core.ListaCapturaPolizaBusqueda)ss)));
            // Marks the press as handled so ordinary handlers on parent elements do not also react
            // to it. The action itself runs on button release.
            this.btnReprocesar.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => { a.Handled = true; });
            this.btnReprocesar.MouseLeftButtonUp += new MouseButtonEventHandler((s, a) =>
                {
                    // With the box ticked, reprocessing waits until the type 2 balance update has
                    // called back.
                    if (this.chkActualizarSaldos.IsChecked)
                        MetodoActualizarSaldos(2, new EventHandler((ss, aa) => MetodoReprocesar()));
                    else
                        MetodoReprocesar();
                });

            //-----------------------------------------------
            //Configurar el Grid de Captura de Polizas
            //-----------------------------------------------
            this.gridPolizas.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.CapturaPolizaBusqueda);
            this.gridPolizas.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaCapturaPolizaBusqueda);
            this.gridPolizas.FuenteDatos = new SuperADMINISTRADOR.UI.Core.ListaCapturaPolizaBusqueda();
        }

        #endregion
        
        #region metodos

        /// <summary>
        /// Loaded can fire more than once, for example each time the page re-enters the visual
        /// tree. The _loaded flag keeps the FormComplete handler from being subscribed repeatedly.
        /// </summary>
        private void RepararSaldosMensuales_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // The page is configured only when a PaginaBase ancestor exists. Either way
                // _loaded is still set, so setup is not retried.
                if (PaginaBase != null)
                {
                    this.PaginaBase.EsCatalogo = false;
                    this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                    this.MostrarBotonImprimir = false;

                    this.PaginaBase.AyudaPagina = "Ayuda08-16Contabilidad-ReprocesarSaldosMensuales.htm";

                    this.PaginaBase.RequestManager.FormComplete += new EventHandler(
                        (s, a) =>
                        {
                            this.CargarUltimosTecleados();
                            // Passing false disables the filter controls and the Search button, so
                            // they start locked until the checkbox is ticked.
                            this.ClickActualizar(false);
                        });
                }

                _loaded = true;
            }
        }

        /// <summary>
        /// Carga los últimos filtros tecleados por el usuario
        /// </summary>
        private void CargarUltimosTecleados()
        {
            //Obtener las últimas fechas tecleadas
            SuperADMINISTRADOR.UI.Core.rptContabilidadUltimaFechaUI res = SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
            this.txtFechaInicio.Fecha = res.FechaInicio;
            this.txtFechaFin.Fecha = res.FechaFin;
            this.txtFiltroEmpresa.Text = res.Empresa;

            //Establecemos ViewModel para el Filtro
            SuperADMINISTRADOR.UI.Core.rptVerificadorPolizasUI rvpui = new SuperADMINISTRADOR.UI.Core.rptVerificadorPolizasUI() { FechaInicio = res.FechaInicio, FechaFin = res.FechaFin, Empresa = res.Empresa, Sucursal = "", TipoPoliza = "", NumeroPoliza = "" };
            // This object is what MetodoActualizarSaldos later casts back from DataContext.
            // Branch, policy type and policy number start empty.
            LayoutRoot_Fuente.DataContext = rvpui;
        }
        
        private void MetodoActualizarSaldos(int tipo, EventHandler callback)
        {
            // A SelectedId of 0 is treated as no policy type chosen, and the update is not
            // started.
            if (this.cboTipoPoliza.SelectedId == 0)
                CajaAlerta.Mostrar("Debe Indicar un Tipo de Póliza", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar);
            else
            {
                //-------------------------------------------------------------------------------
                //Actualizar los saldos de las pólizas
                SuperADMINISTRADOR.UI.Core.rptVerificadorPolizasUI rvpui = (SuperADMINISTRADOR.UI.Core.rptVerificadorPolizasUI)LayoutRoot_Fuente.DataContext;
                // Only the policy type is copied in here from its control. The other filter values
                // are sent as they stand in the view model.
                rvpui.TipoPoliza = this.cboTipoPoliza.Text;
                // The busy indicator is turned on just after the call is issued. The callback
                // turns it off and then passes the service's sender on to the caller's callback.
                SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.ActualizarSaldosContabilidad(rvpui, tipo, new EventHandler((s, a) =>
                {
                    this.busy_reparar_saldos.IsBusy = false;
                    callback(s, new EventArgs());
                }));
                //-------------------------------------------------------------------------------

                this.busy_reparar_saldos.IsBusy = true;
            }         
        }

        private void MetodoReprocesar()
        {
            // The busy indicator spans the call. On completion it is cleared and the report viewer
            // is opened.
            SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.ReprocesarSaldos(0, 0, new EventHandler((s, a) => 
            {
                this.busy_reparar_saldos.IsBusy = false;
                Tools.AbrirVisualizadorReporte(true);  
            }));
            this.busy_reparar_saldos.IsBusy = true;  
        }

        private void ClickActualizar(bool actualizarSaldos)
        {
            // These are the controls toggled together. Each one is enabled exactly when the
            // argument is true.
            List<ControlBase> controlesDesactivar = new List<ControlBase>()
            {
                this.txtFechaInicio, 
                this.txtFechaFin, 
                this.txtFiltroEmpresa, 
                this.txtFiltroSucursal, 
                this.cboTipoPoliza, 
                this.txtFiltroNumeroPoliza, 
                this.btnBuscar
            };

            foreach (ControlBase cb in controlesDesactivar)
                cb.IsEnabled = actualizarSaldos;
        }

        #endregion

        /// <summary>
        /// The principal is passed to the service that returns the last entered filters.
        /// </summary>
        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        /// <summary>
        /// Looks up the nearest PaginaBase ancestor on every access without caching, and returns
        /// null when the page is not hosted in one.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }
    }
}

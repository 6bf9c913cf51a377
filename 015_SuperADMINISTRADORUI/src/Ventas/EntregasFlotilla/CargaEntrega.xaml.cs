/*
 * Drives a Silverlight screen where pending invoices are assigned to vehicle loads and then turned
 * into delivery remissions, with every server call made through AjaxRequest and finished in a
 * callback. Startup runs in a fixed chain once the form completes: company, branch, configuration,
 * vehicles, then a polling loop that refreshes invoices and loads unless a popup is open. Grid
 * checkboxes open a detail popup that edits the quantities to load, and the load button sends the
 * selected rows as a CargaVehiculo. Clicks in the loads tree reprint orders, cancel entries, edit
 * observations or generate remissions, which can first order the delivery addresses with chained
 * route-distance requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Divelements.SilverlightTools;
using System.Net;
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Browser;

using System.Xml.Linq;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Base.Security;
using System.Windows.Controls.DataVisualization.Charting;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class CargaEntrega : PaginaBase
    {
        /// <summary>
        /// Stays false until the startup chain ends, so the company and branch handlers ignore the
        /// selections made in code during startup.
        /// </summary>
        private bool _loaded;

        #region mapa
        /// <summary>
        /// Browser host that shows the route map page; it is created again each time a map is
        /// opened, and the close image hides it.
        /// </summary>
        HtmlHost _div;
        #endregion
        #region controles clic derecho observaciones
        /// <summary>
        /// The load and load entry picked in the tree for editing observations.
        /// btnAceptarObservaciones_Boton_Click saves the entry through these fields.
        /// </summary>
        CargaVehiculo _cvObservaciones;
        Core.CargaEntrega _ceObservaciones;
        /// <summary>
        /// Detail popup whose edited list and CargaTotal are copied into _ceObservaciones once the
        /// observation text is accepted.
        /// </summary>
        CargaEntregaDetalle _popupBeforeObservaciones;
        /// <summary>
        /// While true, IniciarVerificacionFacturas skips its periodic refresh, so the grid is not
        /// rebuilt under an open dialog.
        /// </summary>
        bool _popupAbierto;
        #endregion
        #region controles clic derecho Folios Carga
        /// <summary>
        /// Blocks a second click on a load folio until the first folio's alert and the steps that
        /// follow it have ended.
        /// </summary>
        bool _cargandoFolio;
        #endregion
        ServiciosImpresionGenerica SIG = new ServiciosImpresionGenerica();
        /// <summary>
        /// Screen mode: 0 is the client mode, in which no driver is required and a configured
        /// vehicle is forced; 1 hides chkCarga and requires vehicle and driver.
        /// </summary>
        int _entregarPorNuestraCuenta;
        TabItem _tabItemActual;
        /// <summary>
        /// Blocks a second CargarVehiculo request until the server answers the first one.
        /// </summary>
        bool _cargando;
        /// <summary>
        /// Copied from the configuration. When true, choosing a vehicle first checks that it has no
        /// pending entry.
        /// </summary>
        bool ValidarVehiculoSinEntradas;
        /// <summary>
        /// Time after which the polling loop may reload. Every refresh pushes it _minutosBusqueda
        /// minutes ahead.
        /// </summary>
        DateTime _proximaBusqueda;
        int _minutosBusqueda;
        /// <summary>
        /// Comprobantes returned by GenerarRemisiones that are still waiting to be printed.
        /// Printing one removes it, and the print list is redrawn.
        /// </summary>
        ListaImpresionComprobanteCargaEntrega _listaImpresion;
        bool _puedeEliminarPrecarga;
        /// <summary>
        /// Index of the remaining address whose route distance is being requested in
        /// recorridoRutaPantalla.
        /// </summary>
        int contaRuta = 0;
        string _textoOriginal;

        /// <summary>
        /// Index whose route request was last issued. It starts at 9999 so that index 0 is never
        /// treated as already sent.
        /// </summary>
        int entroCon = 9999;
        /// <summary>
        /// Last Orden given to an address. The first stop takes 1 directly, and each later pick
        /// increments this before assigning it.
        /// </summary>
        int contOrden = 1;
        /// <summary>
        /// Addresses still to be ordered, with _listaOrdenada holding those already placed in
        /// delivery order. GenerarRemisiones sends _listaOrdenada.
        /// </summary>
        ListaFacturasDireccionRutas _list = new ListaFacturasDireccionRutas();
        ListaFacturasDireccionRutas _listaOrdenada = new ListaFacturasDireccionRutas();
        /// <summary>
        /// Formatted text of the current route origin. It moves to each address as that address is
        /// picked.
        /// </summary>
        string origen = "";
        #region PROPIEDADES
        private ConfiguracionCargaEntrega _configuracion;

        public ConfiguracionCargaEntrega Configuracion
        {
            get { return _configuracion; }
            set { _configuracion = value; }
        }
        private ListaVehiculo _vehiculos;
        public ListaVehiculo Vehiculos
        {
            get { return _vehiculos; }
            set { _vehiculos = value; }
        }
        private ListaCargaVehiculo _cargasVehiculos;
        public ListaCargaVehiculo CargasVehiculos
        {
            get { return _cargasVehiculos; }
            set { _cargasVehiculos = value; }
        }
        private Principal _principal;
        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }
        /// <summary>
        /// Finds the hosting PaginaBase by walking up from this control, so it is null when the
        /// control is not inside one.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        #endregion
        /// <summary>
        /// Wires the handlers and sets the initial state. Data loading waits for the Loaded handler
        /// and the form completion event.
        /// </summary>
        public CargaEntrega(Principal principal, int entregarPorNuestraCuenta = 0)
        {
            InitializeComponent();

            this.Loaded += CargaEntrega_Loaded;
            // Fires for each grid cell so its text color can follow the e-commerce flag of the
            // row.
            gridDetalle.AntesDibujarCelda += new EventHandler(gridDetalle_AntesDibujarCelda);
            _loaded = false;
            _principal = principal;
            _popupAbierto = false;
            _entregarPorNuestraCuenta = entregarPorNuestraCuenta;

            // Client mode (0) and delivery mode (1) differ here: only client mode keeps the
            // chkCarga option that controls whether a load order report is printed.
            if (_entregarPorNuestraCuenta == 1)
            {
                chkCarga.Visibility = Visibility.Collapsed;
            }

            _textoOriginal = "";
            _cargando = false;

            _minutosBusqueda = 2;
            // Tells the grid which entity and list types it holds, so the lists it returns can be
            // cast to ListaCargaEntrega.
            gridDetalle.TipoEntidadCaptura = typeof(Core.CargaEntrega);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaCargaEntrega);
            gridDetalle.ImagenCeldaClic += new EventHandler(gridDetalle_ImagenCeldaClic);

            // The press is marked handled so it does not bubble to the containers; the close
            // itself runs on release.
            imgCerrar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            imgCerrar.MouseLeftButtonUp += (s, a) =>
            {
                _div.Visibility = bdrRuta.Visibility = gridRuta.Visibility = Visibility.Collapsed;
            };
            gridDetalle.CeldaCheckClic += new EventHandler(gridDetalle_CeldaCheckClic);
            #region
            // In client mode a driver is optional, which matches the driver check in
            // CargarVehiculo and the grid checkbox flow.
            if (_entregarPorNuestraCuenta == 0)
            {
                cboChofer.EsObligatorio = false;
            }
            #endregion
            #region Agregar eventos
            #region combo
            gridDetalle.FuenteDatos = new ListaCargaEntrega();
            // A new company reloads its branches and then moves focus to the branch combo. This
            // only happens after startup, when _loaded is true.
            cboEmpresas.ElementoSeleccionado += (s, a) => {
                if (_loaded)
                {
                    EventHandler w = (ss, aa) =>
                    {
                        cboSucursales.Focus();
                    };
                    cboEmpresa_DespuesSeleccion(w);
                }
                //cambiar foco al de la sucursal
            };
            // A new branch reloads vehicles first and then the configuration. That configuration
            // reload also refreshes invoices and loads for the branch.
            cboSucursales.ElementoSeleccionado += (s, a) =>
            {
                if (_loaded)
                {
                    ObtenerVehiculos(new EventHandler((_s, _a) =>
                    {
                        ObtenerConfiguracion();
                    }),
                    false);
                }
            };
            #endregion
            #region hyperlinks (etiquetas)
            linkImprimirTodas.Hipervinculo_onClick += new EventHandler(linkImprimirTodas_Hipervinculo_onClick);
            linkImprimirTodasSinDetalle.Hipervinculo_onClick += new EventHandler(linkImprimirTodasSinDetalle_Hipervinculo_onClick);
            chkEsTraspaso.Click += new EventHandler(chkEsTraspaso_Click);

            //generar carga automática

            lblVerVehiculosEnViaje.Hipervinculo_onClick += new EventHandler(lblVerVehiculosEnViaje_Hipervinculo_onClick);
            lblVerVehiculosDisponibles.Hipervinculo_onClick += new EventHandler(lblVerVehiculosDisponibles_Hipervinculo_onClick);
            lblEliminarCargasPendientes.Hipervinculo_onClick += new EventHandler(lblEliminarCargasPendientes_Hipervinculo_onClick);
            lnkGerneraCargaAutomatica.Hipervinculo_onClick += new EventHandler(lnkGerneraCargaAutomatica_Hipervinculo_onClick);

            #region eventos combos despues de seleccion
            // The Extra text of a vehicle item is built in ObtenerVehiculos as "capacity odometer
            // driverId helperId". For example, "3.5 12000 4 0" sets the odometer to 12000, driver
            // 4 and helper 0.
            cboVehiculo.ElementoSeleccionado += (s, a) =>
            {
                // With a null odometer the Extra is "3.5  4 0". Splitting that yields an empty
                // token, so the odometer box keeps its text.
                var extra = ((ConsultaGenerica)cboVehiculo.SelectedItem).Extra.Split(' ');
                var capacidad = extra[0];
                var odometroActual = extra[1];
                var chofer = extra[2];
                var ayudante = extra[3];
                if (ValidarVehiculoSinEntradas)
                {
                    // When the pending-entry check is on, it is skipped only for the configured
                    // client vehicle. Any other vehicle, or any vehicle when none is configured,
                    // is checked.
                    if (_configuracion.VehiculoCliente != null)
                    {
                        if (_configuracion.VehiculoCliente.Id != cboVehiculo.SelectedId)
                        {
                            ValidadVehiculoSinEntrada(cboVehiculo.SelectedId, cboEmpresas.SelectedId, cboSucursales.SelectedId);
                        }
                    }
                    else
                    {
                        ValidadVehiculoSinEntrada(cboVehiculo.SelectedId, cboEmpresas.SelectedId, cboSucursales.SelectedId);
                    }
                }
                if (!string.IsNullOrEmpty(odometroActual))
                {
                    txtOdometro.Text = odometroActual;
                }
                if (!string.IsNullOrEmpty(chofer))
                {
                    cboChofer.SelectedId = int.Parse(chofer);
                }
                if (!string.IsNullOrEmpty(ayudante))
                {
                    cboAyudante.SelectedId = int.Parse(ayudante);
                }
                // Recalculates loaded volume against the new vehicle's capacity.
                MostrarTotales();
            };
            #endregion

            #region hipervinculos botones acciones
            btnCargar.Boton_Click += new EventHandler(btnCargar_Boton_Click);
            btnAceptarObservaciones.Boton_Click += new EventHandler(btnAceptarObservaciones_Boton_Click);
            // Cancelling hides the observations panel and clears its text without saving anything
            // to the server.
            btnCancelarObservaciones.Boton_Click += (s, a) =>
            {
                CerrarPopupObservaciones();
                _popupAbierto = false;
            };
            #endregion
            #region imagen_toolkit

            //mapa
            ServiciosMapa.AgregarHandlerImg(imgMapa, cboRegiones, lnkVerMapa);


            #endregion

            #region eventos clic derecho
            // Same press/release pattern: press is swallowed and the close happens on release
            // after a Yes/No confirmation.
            btnCerrarPopupImpresion.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
            };
            btnCerrarPopupImpresion.MouseLeftButtonUp += (s, a) =>
             {
                 CajaAlerta.Mostrar("¿estas seguro de cerrar la pantalla de impresión?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (ss, aa) =>
                 {
                     enumTipoBotonAlerta _resultadoAlerta = (enumTipoBotonAlerta)ss;
                     if (_resultadoAlerta == enumTipoBotonAlerta.SI)
                     {
                         CerrarPopupImpresion(false, 0);
                     }
                 });

             };
            #endregion

            // Returning a vehicle needs the output document series configured. The popup (mode 2)
            // receives the summed volume of the rows checked in the grid.
            lnkRegresarVehiculo.Hipervinculo_onClick += (s, a) =>
            {
                _popupAbierto = true;
                decimal volumen = 0;
                if (this.Configuracion.Serie != null)
                {
                    ListaCargaEntrega _listaGrid = gridDetalle.ObtenerListaDatos();
                    foreach (var item in _listaGrid.Where(f => f.SeleccionadoGrid))
                    {
                        volumen += item.Volumen;
                    }
                    var _p = new PopupCargaEntregaRegresoVehiculo(2, cboEmpresas.SelectedId, cboSucursales.SelectedId, cboVehiculo.SelectedId, cboChofer.SelectedId, cboAyudante.SelectedId, volumen, 0, 0, "");
                    _p.CerroVentana += (ss, aa) =>
                    {
                        cboVehiculo.Foco(1);
                    };
                    _p.Show();
                }
                else
                {
                    CajaAlerta.Mostrar("Primero se tiene que configurar la serie del documento de salida.", enumTipoAlerta.Informacion);
                }

            };
            // Returning articles also requires the series. A confirmed return reloads the
            // configuration and, through it, the invoice and load lists.
            lnkRegresarArticulos.Hipervinculo_onClick += (s, a) =>
            {
                _popupAbierto = true;
                if (this.Configuracion.Serie != null)
                {
                    var _p = new CargaEntregaRegresarArticulos(this.Configuracion);
                    _p.RegresoMaterial += (ss, aa) =>
                    {
                        ObtenerConfiguracion();
                    };
                    _p.Show();


                }
                else
                {
                    CajaAlerta.Mostrar("Primero se tiene que configurar la serie del documento de salida.", enumTipoAlerta.Informacion);
                }

            };
            #endregion
            #endregion

            #region formatear titulos de de los gris de vehiculos
            // Starts the next refresh time in the past, so the first polling check is already due.
            _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda * -1);
            #endregion
        }

        /// <summary>
        /// Asks before deleting. Only Yes calls EliminarPrecargas; this link is visible only when
        /// ObtenerConfiguracionEliminarPrecargas allowed it.
        /// </summary>
        private void lblEliminarCargasPendientes_Hipervinculo_onClick(object sender, EventArgs e)
        {

            CajaAlerta.Mostrar("Esta Seguro de eliminar todas las cargas precargadas, ¿deseas continuar?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, ((s, a) =>
            {
                enumTipoBotonAlerta _resultadoAlerta = (enumTipoBotonAlerta)s;
                if (_resultadoAlerta == enumTipoBotonAlerta.SI)
                {
                    EliminarPrecargas();
                }
            }));



        }

        /// <summary>
        /// Runs its setup only on the first Loaded event, because Loaded can fire again when the
        /// tab is shown again.
        /// </summary>
        void CargaEntrega_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                #region botones_click_formularios
                btnActualizar.Boton_Click += new EventHandler(btnActualizar_Boton_Click);
                #endregion
                #region barra botones
                if (PaginaBase != null)
                {
                    PaginaBase.EsCatalogo = false;
                    // For user id 64 the return-articles link and the car image are hidden.
                    if (_principal.DatosConexion.idUsuario == 64)
                    {
                        lnkRegresarArticulos.Visibility = Visibility.Collapsed;
                        imgcarro.Visibility = Visibility.Collapsed;
                    }

                    // The help page depends on the mode: 0 is the client help page, otherwise the
                    // delivery help page.
                    if (_entregarPorNuestraCuenta == 0)
                    {
                        PaginaBase.AyudaPagina = "Ayuda02-10-6Ventas-CargaEntregaCliente.htm";
                    }
                    else
                    {
                        PaginaBase.AyudaPagina = "Ayuda02-10-5Ventas-CargaEntrega.htm";
                    }

                    #region asignar evento clic derecho a boton
                    btnExportar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
                    btnExportar.MouseLeftButtonUp += btnExportar_MouseLeftButtonUp;
                    #endregion

                    
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    // The page toolbar shows only the configuration button, and only to users with
                    // VerConfiguracion. Without it, the whole bar is collapsed.
                    PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                    PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, _principal.PermisosUsuario.VerConfiguracion);
                    PaginaBase.ObtenerBarraBotones().Visibility = Principal.PermisosUsuario.VerConfiguracion ? Visibility.Visible : Visibility.Collapsed;
                    PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += (s, a) =>
                    {
                        #region win config
                        Ventas.EntregasFlotilla.CargaEntregaConfig _popup = new Ventas.EntregasFlotilla.CargaEntregaConfig(_configuracion);
                        _popup.GuardoConfiguracion += (ss, aa) =>
                        {
                            ObtenerConfiguracion();
                        };
                        _popup.Show();
                        #endregion
                    };
                    // Startup chain. It selects the user's company, reloads branches, selects the
                    // user's branch, loads configuration, then vehicles. Only after that does
                    // polling start and _loaded turn true. Configuration comes before vehicles so
                    // client mode can pick the configured VehiculoCliente.
                    PaginaBase.RequestManager.FormComplete += (s, a) =>
                    {
                        ObtenerConfiguracionEliminarPrecargas();

                        cboEmpresas.SelectedId = _principal.DatosConexion.idEmpresa;
                        cboEmpresa_DespuesSeleccion((sa, aa) =>
                        {
                            cboSucursales.SelectedId = _principal.DatosConexion.idSucursal;
                            ObtenerConfiguracion(new EventHandler((aasa, sass) =>
                            {
                                ObtenerVehiculos(new EventHandler((aasaa, sassa) =>
                                {
                                    IniciarVerificacionFacturas();
                                    _loaded = true;
                                }), false);
                            }));
                        });
                    };
                }
                #endregion
                btnBuscarFactura.Boton_Click += new EventHandler(btnBuscarFactura_Boton_Click);
                // Keeps the tab that is open at load time so CambiarTitulo can later write the
                // invoice count into its header.
                _tabItemActual = (TabItem)Principal.tabPanelPrincipal.SelectedItem;
            }
        }

        #region Exportar Excel
        private void btnExportar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            gridDetalle.Exportar(string.Format("Facturas Pendientes por Entregar en carga y entrega por nuestra cuenta"));
        }
        #endregion

        #region Motodos de eventos

        //Boton Buscar Factura
        private void btnBuscarFactura_Boton_Click(object sender, EventArgs e)
        {
            // Scans the grid in order, comparing serie-folio without regard to case, and selects
            // the first match. The counter is 1-based, so the third item selects row 3.
            ListaCargaEntrega _lista = gridDetalle.ObtenerListaDatos();
            string _serieFolio = txtNumFactura.Text;

            if (!string.IsNullOrEmpty(_serieFolio))
            {
                int _contador = 0;
                foreach (Core.CargaEntrega _item in _lista)
                {
                    _contador += 1;
                    if (_item.SerieFolio.ToUpper() == _serieFolio.ToUpper())
                    {
                        gridDetalle.SeleccionarRenglon(_contador, false, false, false, false, true);
                        return;
                    }
                }

                CajaAlerta.Mostrar("No se encontró ningún registro con la Serie y Folio:" + _serieFolio, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno);
            }
        }

        /// <summary>
        /// The print button opens the print popup with null as its argument.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            var _popupListaFactura = new PopupImpresionCargaEntrega(null);
            _popupListaFactura.Show();
        }

        /// <summary>
        /// The sender is an object array: [0] row, [1] column, [3] the cell TextBlock, [4] the
        /// row's CargaEntrega. E-commerce sales turn red, and other rows are set back to black and
        /// normal style, because cells can be reused.
        /// </summary>
        private void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
        {
            int _renglon = (int)(((Object[])sender)[0]);
            int _columna = (int)(((Object[])sender)[1]);

            var idCeldaComercioElectronico = (TextBlock)(((Object[])sender)[3]);
            var ventaComercioElectronico = (Core.CargaEntrega)(((Object[])sender)[4]);

            if (ventaComercioElectronico.EsVentaComercioElectronico == true)
            {
                idCeldaComercioElectronico.Foreground = new SolidColorBrush(Colors.Red);
            }
            else
            {
                idCeldaComercioElectronico.FontStyle = FontStyles.Normal;
                idCeldaComercioElectronico.Foreground = new SolidColorBrush(Colors.Black);
            }
        }

        #region Generar Carga Automaticamente
        /// <summary>
        /// Passes the current grid rows and the vehicle, driver and helper combo sources to the
        /// automatic-load popup. Accepting there reloads everything through ObtenerConfiguracion.
        /// </summary>
        private void lnkGerneraCargaAutomatica_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ListaCargaEntrega listItemsCE = gridDetalle.ObtenerListaDatos();
            var popupCargaAutomatica = new PopupCargaAutomatica(listItemsCE, cboVehiculo.ItemsSource, cboChofer.ItemsSource, cboAyudante.ItemsSource, cboEmpresas.SelectedId, cboSucursales.SelectedId);
            popupCargaAutomatica.Click_Aceptar += new EventHandler((ss, aa) => { ObtenerConfiguracion(); });
            popupCargaAutomatica.Show();
        }
        #endregion

        #region chkEsTraspaso
        /// <summary>
        /// For a transfer, vehicles are loaded with branch 0 (see ObtenerVehiculos), and the
        /// callback does nothing.
        /// </summary>
        private void chkEsTraspaso_Click(object sender, EventArgs e)
        {
            ObtenerVehiculos(new EventHandler((aa, ss) =>
            {
            }),
            chkEsTraspaso.IsChecked);
        }
        #endregion

        #region Ver Vehiculos
        /// <summary>
        /// Mode 2 of the vehicle list popup is the available-vehicles view and mode 1 the
        /// in-transit view, for the current company and branch.
        /// </summary>
        private void lblVerVehiculosDisponibles_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var popup = new PopupListadoDeVehiculo(2, cboEmpresas.SelectedId, cboSucursales.SelectedId);
            popup.Show();
        }
        private void lblVerVehiculosEnViaje_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var popup = new PopupListadoDeVehiculo(1, cboEmpresas.SelectedId, cboSucursales.SelectedId);
            popup.Show();
        }
        #endregion / FIN Ver Vehiculos

        #region  Imprimir Reporte de Entrega Sin Detalle
        /// <summary>
        /// Joins the ids in _listaImpresion with commas and cuts off the last comma: ids 5 and 7
        /// give "5,7,", then "5,7". With vehicle 3, driver 4 and odometer 12000, the text sent is
        /// "FORMATO DE VERIFICACION Y BITACORA DE EMBARQUE|5,7|3|4|12000".
        /// </summary>
        private void linkImprimirTodasSinDetalle_Hipervinculo_onClick(object sender, EventArgs e)
        {
            busy_carga_entrega.IsBusy = true;

            string _nombreReporte = "FORMATO DE VERIFICACION Y BITACORA DE EMBARQUE";
            string _comprobanteIds = "";

            for (int i = 0; i < _listaImpresion.Count; i++)
            {
                _comprobanteIds += _listaImpresion[i].ComprobanteId + ",";
            }

            _comprobanteIds = _comprobanteIds.Substring(0, _comprobanteIds.Count() - 1);

            var _encrypted = _nombreReporte //nombre del reporte
                             + "|"
                             + _comprobanteIds //Valores de los ids
                             + "|"
                             + cboVehiculo.SelectedId
                             + "|"
                             + cboChofer.SelectedId
                             + "|"
                             + txtOdometro.Text;

            var _xml = _encrypted;


            // The server stores the parameters; only after it answers does the report viewer open,
            // so the viewer reads what was just saved.
            AjaxRequest ajax = new AjaxRequest
            {
                Uri = "Ventas/GuardarParametrosVerificadorBitacoraEmbarque",
                Params = new Dictionary<string, object>
                {
                    {"parametrosSL", _xml}
                },
                AjaxResponse = (s, a) =>
                {
                    busy_carga_entrega.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                }
            };

            ajax.Request();
        }
        #endregion

        #region Imprimir Reporte de Entrega
        /// <summary>
        /// Builds a pipe-separated parameter string: today as yyyyMMdd, the report name, a where
        /// clause over the printed sale ids (" where venta.id in (5,7)"), today's date range from
        /// SIG, today again, and the fixed fields that follow.
        /// </summary>
        private void linkImprimirTodas_Hipervinculo_onClick(object sender, EventArgs e)
        {
            busy_carga_entrega.IsBusy = true;

            string _nombreReporte = "VERIFICADOR DE SALIDAS Y ENTRADAS DE VEHÍCULOS";
            string _filtrarRangoDeFechas = SIG.ObtenerRangoFechas(DateTime.Now, DateTime.Now, 0, false);
            string _condicionesPredeterminadas = "";
            string _comprobanteIds = "";


            for (int i = 0; i < _listaImpresion.Count; i++)
            {
                _comprobanteIds += _listaImpresion[i].ComprobanteId + ",";
            }
            _comprobanteIds = _comprobanteIds.Substring(0, _comprobanteIds.Count() - 1);
            _condicionesPredeterminadas = string.Format(" where venta.id in ({0})", _comprobanteIds);

            string _parametros_predeterminados = DateTime.Now.ToString("yyyyMMdd") + "|" + _nombreReporte + "|1|" + _condicionesPredeterminadas + "|" + _filtrarRangoDeFechas + "|" + DateTime.Now.ToString("yyyyMMdd") + "|1|3|0";
            var _encrypted = _parametros_predeterminados;
            var _xml = _encrypted;

            var ajax = new AjaxRequest
            {
                Uri = "Ventas/GuardarParametrosSalidayEntradaVehiculoCEFacturas",
                Params = new Dictionary<string, object>
                    {
                         { "parametrosSL", _xml}
                    },

                AjaxResponse = (s, a) =>
                {
                    busy_carga_entrega.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                }
            };
            ajax.Request();
        }
        #endregion

        private void btnActualizar_Boton_Click(object sender, EventArgs e)
        {
            #region accion
            actualizarFacturas();
            #endregion
        }
        /// <summary>
        /// Reloads invoices, then loads, then totals, in that order. The next poll time is pushed
        /// ahead after each step so polling does not overlap this refresh.
        /// </summary>
        private void actualizarFacturas()
        {
            ObtenerFacturas(new EventHandler((ss, aa) =>
            {
                _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
                ObtenerCargasVehiculo(new EventHandler((sss, aaa) =>
                {
                    _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
                    MostrarTotales();
                }));
            }));
        }
        private void btnCargar_Boton_Click(object sender, EventArgs e)
        {
            #region accion
            CargarTodo();
            #endregion
        }

        /// <summary>
        /// Client mode always loads onto VehiculoCliente, or onto id 11 when none is configured,
        /// and needs no driver. Delivery mode needs both a vehicle and a driver greater than 0,
        /// otherwise it alerts, clears the busy flag and focuses the missing combo.
        /// </summary>
        private void CargarTodo()
        {
            if (_entregarPorNuestraCuenta == 0)
            {
                if (_configuracion.VehiculoCliente == null)
                {
                    cboVehiculo.SelectedId = 11;
                }
                else
                {
                    cboVehiculo.SelectedId = _configuracion.VehiculoCliente.Id;
                }
                CargarVehiculo();
            }
            else
            {
                if (cboVehiculo.SelectedId > 0)
                {
                    if (cboChofer.SelectedId > 0)
                    {
                        CargarVehiculo();
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe seleccionar un Chofer", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Ninguno, (s, a) =>
                        {
                            busy_carga_entrega.IsBusy = false;
                            cboChofer.Focus();
                        });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar un Vehículo", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Ninguno, (s, a) =>
                        {
                            busy_carga_entrega.IsBusy = false;
                            cboVehiculo.Focus();
                        });
                }
            }
        }
        #region CargarVehiculo
        /// <summary>
        /// Sends the checked grid rows as one load, in state Carga, with Tipo set to the screen
        /// mode. Driver, helper and odometer are sent only when set, and the object travels as
        /// base64-encoded JSON.
        /// </summary>
        private void CargarVehiculo()
        {
            ListaCargaEntrega _list = gridDetalle.ObtenerListaDatos();

            if (_list.Where(f => f.SeleccionadoGrid).ToList().Count > 0)
            {
                // A second click while a request is pending is ignored. The flag is cleared as
                // soon as the server answers, whether or not it succeeded.
                if (!_cargando)
                {
                    _cargando = true;
                    CargaVehiculo _cv = new CargaVehiculo
                    {
                        Vehiculo = new Vehiculo { Id = cboVehiculo.SelectedId },
                        Empresa = new EmpresaDTO { Id = cboEmpresas.SelectedId },
                        Sucursal = new SucursalDTO { Id = cboSucursales.SelectedId },
                        Estado = CargaVehiculoEstados.Carga,
                        Tipo = _entregarPorNuestraCuenta
                    };

                    if (cboChofer.SelectedId != 0)
                    {
                        _cv.Chofer = new Chofer { Id = cboChofer.SelectedId };
                    }

                    if (cboAyudante.SelectedId != 0)
                    {
                        _cv.Ayudante = new Chofer { Id = cboAyudante.SelectedId };
                    }

                    if (!string.IsNullOrEmpty(txtOdometro.Text))
                    {
                        _cv.Odometro = txtOdometro.Text;
                    }

                    foreach (Core.CargaEntrega _item in _list.Where(f => f.SeleccionadoGrid))
                    {

                        _cv.Detalle.Add(_item);
                    }

                    var strObj = Security.Base64Encode(JsonManager.ConvertObjectToJSON(_cv));

                    var ajax = new AjaxRequest
                    {
                        Uri = "Ventas/CargarVehiculo",
                        Params = new Dictionary<string, object>
                    {
                       {"strObj", strObj}
                    },
                        AjaxResponse = (s, a) =>
                        {
                            _cargando = false;
                            ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (_result.success)
                            {
                                // On success the message holds the new load id, which the load
                                // order report needs.
                                _cv.Id = Convert.ToInt64(_result.message);

                                // In client mode the order report prints only if chkCarga is
                                // checked and the configuration allows orders. Delivery mode
                                // prints whenever the configuration allows.
                                if (_entregarPorNuestraCuenta == 0)
                                {
                                    if (chkCarga.IsChecked && !_configuracion.NoGenerarOrdenDeCarga)
                                    {
                                        ObtenerReporteCargarVehiculo(_cv.Id);
                                    }
                                }
                                else if (!_configuracion.NoGenerarOrdenDeCarga)
                                {
                                    ObtenerReporteCargarVehiculo(_cv.Id);
                                }

                                // The loaded rows are unchecked before the reload, so
                                // ObtenerFacturas starts with no selection and rebuilds the grid
                                // from scratch.
                                foreach (var Detalle in _list.Where(f => f.SeleccionadoGrid))
                                {
                                    Detalle.SeleccionadoGrid = false;
                                }

                                ObtenerConfiguracion();
                            }
                            else
                            {
                                CajaAlerta.Mostrar(_result.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, (ss, aa) =>
                                {
                                }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                            }
                        }
                    };

                    ajax.Request();
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar mínimo un Comprobante para Cargar", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Ninguno, (s, a) =>
                {
                    gridDetalle.Focus();
                });
            }
            // Runs right after the request is sent, not when it answers.
            busy_carga_entrega.IsBusy = false;
        }
        #endregion
        #region eventos datagrid
        /// <summary>
        /// The company's Extra holds the map key. Without it no route can be drawn, so the user is
        /// told to configure it.
        /// </summary>
        private void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
        {
            // The event's row index is passed as is here. The checkbox handler adds one to the
            // same index before selecting.
            int _row = System.Convert.ToInt32(((Object[])sender)[0]);
            gridDetalle.SeleccionarRenglon(_row, false, false, false, false, true);
            Core.CargaEntrega _item = (Core.CargaEntrega)gridDetalle.ItemSeleccionado;
            if (_item != null)
            {
                if (!string.IsNullOrEmpty(((ConsultaGenerica)cboEmpresas.SelectedItem).Extra))
                {
                    gridRuta.Visibility = bdrRuta.Visibility = Visibility.Visible;
                    ObtenerDireccionesEntregar(_item.ComprobanteId);
                }
                else
                {
                    CajaAlerta.Mostrar("Para poder ver las rutas de entrega, debe de configurar la ApiKey de Google en el catálogo de Empresas.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguno);
                }
            }


        }
        /// <summary>
        /// The sender is an object array: [0] row index, [2] the CajaCheck and [3] the row's
        /// CargaEntrega. Rows are selected as index+1, so index 0 selects row 1.
        /// </summary>
        private void gridDetalle_CeldaCheckClic(object sender, EventArgs e)
        {
            int _row = System.Convert.ToInt32(((Object[])sender)[0]);
            CajaCheck chk = (CajaCheck)((Object[])sender)[2];

            if (chk != null)
            {
                Action abrirPop = () =>
                {
                    gridDetalle.SeleccionarRenglon(_row + 1, false, false, false, false, true);
                    Core.CargaEntrega _item = (Core.CargaEntrega)((Object[])sender)[3];
                    // Checking needs a vehicle, and a driver except in client mode. It then
                    // fetches the fresh state of only this comprobante (ObtenerFacturas with a
                    // filter) and its sale status, before opening the quantity popup.
                    if (chk.IsChecked)
                    {
                        if (cboVehiculo.SelectedId > 0)
                        {
                            if (cboChofer.SelectedId > 0 || _entregarPorNuestraCuenta == 0)
                            {
                                busy_carga_entrega.IsBusy = true;
                                EventHandler cb = delegate (object ssss, EventArgs aaa)
                                {
                                    new AjaxRequest
                                    {
                                        Uri = "Ventas/ObtenerEstatusVenta",
                                        Params = new Dictionary<string, object>
                                    {
                                        {"idComprobante",_item.ComprobanteId}
                                    },
                                        AjaxResponse = delegate (object ss, UploadStringCompletedEventArgs aa)
                                        {
                                            // Holds the busy state until the status is known; it
                                            // is cleared only on the success path.
                                            busy_carga_entrega.IsBusy = true;
                                            ServerResult _res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                            if (_res.success)
                                            {
                                                busy_carga_entrega.IsBusy = false;
                                                _popupAbierto = true;
                                                // The fresh list from the filtered ObtenerFacturas
                                                // call replaces the row item. An empty list means
                                                // nothing is left to deliver.
                                                if (((ListaCargaEntrega)ssss).Count > 0)
                                                {
                                                    _item = ((ListaCargaEntrega)ssss)[0];
                                                    #region popup
                                                    _item.CargaTotal = true;
                                                    var _popupDetalle = new Ventas.EntregasFlotilla.CargaEntregaDetalle(_item.Detalle, _item.CargaTotal, _item.SerieFolioRender, true, _configuracion.ManejaSalidaEntradaVehiculos, cboEmpresas.SelectedId, cboSucursales.SelectedId);
                                                    _popupDetalle.Click_AceptarContinuar += (s, a) =>
                                                    {
                                                        // Both accept buttons store the edited quantities.
                                                        // The second one also starts the load right away.
                                                        ClicAceptarContinuar(_row, _popupDetalle, s, false);
                                                    };

                                                    _popupDetalle.Click_AceptarCargar += (s, a) =>
                                                    {
                                                        ClicAceptarContinuar(_row, _popupDetalle, s, true);
                                                    };

                                                    // Cancel and exit both undo the check, so the row is
                                                    // not counted in MostrarTotales or loaded.
                                                    _popupDetalle.Click_Cancelar += (s, a) =>
                                                        {
                                                            ((Core.CargaEntrega)gridDetalle.ItemSeleccionado).SeleccionadoGrid = false;
                                                            chk.IsChecked = false;
                                                            _popupAbierto = false;
                                                        };

                                                    _popupDetalle.clickBotonSalir += (s, a) =>
                                                    {
                                                        ((Core.CargaEntrega)gridDetalle.ItemSeleccionado).SeleccionadoGrid = false;
                                                        chk.IsChecked = false;
                                                        _popupAbierto = false;
                                                    };
                                                    _popupDetalle.Show();
                                                    #endregion
                                                }
                                                else
                                                {
                                                    CajaAlerta.Mostrar("El Comprobante se encuentra surtido completamente.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno);

                                                }
                                            }
                                            else
                                            {
                                                // A failed status check means the sale is cancelled,
                                                // so the row is unchecked and cannot be loaded.
                                                chk.IsChecked = false;
                                                ((Core.CargaEntrega)gridDetalle.ItemSeleccionado).SeleccionadoGrid = false;
                                                CajaAlerta.Mostrar("El Comprobante se encuentra C A N C E L A D O.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno);

                                            }
                                        }
                                    }.Request();
                                };
                                ObtenerFacturas(cb, _item.ComprobanteId.ToString());
                                // Returns before the common tail, so the box stays checked while
                                // the requests run; the popup callbacks decide its final state.
                                return;
                            }
                            else
                            {
                                chk.IsChecked = false;
                                CajaAlerta.Mostrar("Debe indicar un Chofer para poder cargar.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, (s, a) =>
                                {
                                    cboChofer.Focus();
                                });
                                return;
                            }
                        }
                        else
                        {
                            chk.IsChecked = false;
                            CajaAlerta.Mostrar("Debe indicar un Vehículo para poder cargar.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, (s, a) =>
                            {
                                cboVehiculo.Focus();
                            });
                            return;
                        }
                    }
                    else
                    {
                        // Unchecking puts every detail quantity back to its original value and
                        // marks the load as total.
                        _popupAbierto = false;
                        foreach (var Comprobante in _item.Detalle)
                        {
                            Comprobante.Cantidad = Comprobante.CantidadOriginal;
                        }
                        _item.CargaTotal = true;
                        var _volumenRestante = _item.Volumen;
                    }
                    chk.IsChecked = false;
                    MostrarTotales();
                };
                abrirPop();
            }
        }
        /// <summary>
        /// Writes the edited detail list back to the selected row. Forma de pago and its
        /// observations are taken from the first detail line, so the list must not be empty.
        /// </summary>
        void ClicAceptarContinuar(int _row, CargaEntregaDetalle _popupDetalle, object s, bool esCargar)
        {
            busy_carga_entrega.IsBusy = true;
            _popupAbierto = false;
            ((Core.CargaEntrega)gridDetalle.ItemSeleccionado).Detalle = (ListaCargaEntregaDetalle)s;
            ((Core.CargaEntrega)gridDetalle.ItemSeleccionado).FormaPago = ((Core.CargaEntrega)gridDetalle.ItemSeleccionado).Detalle[0].FormaPago;
            ((Core.CargaEntrega)gridDetalle.ItemSeleccionado).ObservacionesFormaPago = ((Core.CargaEntrega)gridDetalle.ItemSeleccionado).Detalle[0].ObservacionesFormaPago;
            ((Core.CargaEntrega)gridDetalle.ItemSeleccionado).CargaTotal = _popupDetalle.CargaTotal;
            var _volumenRestante = ((Core.CargaEntrega)gridDetalle.ItemSeleccionado).Volumen;
            // After the grid redraws, the next row is selected when one exists: accepting row
            // index 0 selects row 2 if the grid has more than one item.
            gridDetalle.IniciarGrid(true, false, new EventHandler((ss, aa) =>
            {
                //pasar al siguiente
                if (gridDetalle.ObtenerListaDatos().Count > _row + 1)
                {
                    gridDetalle.SeleccionarRenglon(_row + 2, false, false, false, false, true);
                }
            }));
            MostrarTotales();
            // The load-now button goes on to CargarTodo; the other button only clears the busy
            // state.
            if (esCargar)
            {
                CargarTodo();
            }
            else
            {
                busy_carga_entrega.IsBusy = false;
            }
        }
        #endregion
        #region eventos indicadores
        /// <summary>
        /// The server returns the sale's addresses, [0] as origin and [1] as destination. Both are
        /// URL-encoded with "+" turned into "%20" and passed to the map page.
        /// </summary>
        void ObtenerDireccionesEntregar(long id)
        {
            new AjaxRequest
            {
                Uri = "Vehiculos/ObtenerDireccionOrigenDestino",
                Params = new Dictionary<string, object>
                    {
                            {"idVenta", id}
                    },
                AjaxResponse = (ss, aa) =>
                {
                    ListaFacturasDireccionRutas list = (ListaFacturasDireccionRutas)JsonManager.ConvertJsonToObject(typeof(ListaFacturasDireccionRutas), aa.Result);

                    string origen = ServiciosVenta.ObtenerDireccionFormatoTexto(list[0]);
                    string destino = ServiciosVenta.ObtenerDireccionFormatoTexto(list[1]);

                    origen = HttpUtility.UrlEncode(origen).Replace("+", "%20");
                    destino = HttpUtility.UrlEncode(destino).Replace("+", "%20");

                    string key = ((ConsultaGenerica)cboEmpresas.SelectedItem).Extra;
                    string url = HtmlPage.Document.DocumentUri.ToString();

                    // A document URI containing default.aspx is lower-cased, and that segment is
                    // replaced by the map page path. Otherwise the path is appended to the URI,
                    // without the escargaEntrega flag.
                    if (url.ToLower().IndexOf("default.aspx") != -1)
                    {
                        url = url.ToLower().Replace("default.aspx", "Tablero/mapas.html?origen=" + origen + "&destino=" + destino + "&key=" + key + "&escargaEntrega=true");
                    }
                    else
                    {
                        url = url + "Tablero/mapas.html?origen=" + origen + "&destino=" + destino + "&key=" + key;
                    }

                    _div = new HtmlHost();
                    _div.SourceUri = new Uri(url);
                    scroll.Content = _div;
                }
            }.Request();

        }

        #endregion

        private void FolioCarga_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The TextBlock text is the load id. The Yes/No/Reprint alert decides whether to finish
        /// the load, cancel it or reprint its order.
        /// </summary>
        private void FolioCarga_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!_cargandoFolio)
            {
                _cargandoFolio = true;
                var txtBlck = (TextBlock)sender;
                long _id = Convert.ToInt64(txtBlck.Text);
                #region popup para determinar si se quiere generar la orden de entrega
                string _tituloBotonExtra = "Reimprimir";
                EventHandler Cb_BotonCargaTotal = new EventHandler((s, a) =>
                {
                    _popupAbierto = false;
                    enumTipoBotonAlerta _resultadoAlerta = (enumTipoBotonAlerta)s;

                    switch (_resultadoAlerta)
                    {
                        case enumTipoBotonAlerta.SI:
                            // With vehicle exit/entry tracking, the stored load data first fills
                            // the combos and opens the return popup (mode 1). When that popup
                            // closes, the addresses are ordered and only then are remissions
                            // generated, so GenerarRemisions sends the new order.
                            if (Configuracion.ManejaSalidaEntradaVehiculos)
                            {
                                var ajaxDatos = new AjaxRequest
                                {
                                    Uri = "Ventas/ObtenerDatosCargaVehiculo",
                                    Params = new Dictionary<string, object>
                                {
                                   {"id", _id}
                                },
                                    AjaxResponse = (ss, aa) =>
                                    {
                                        CargaVehiculoTrans _cvmObtenerDatos = (CargaVehiculoTrans)JsonManager.ConvertJsonToObject(typeof(CargaVehiculoTrans), aa.Result);

                                        // A load without a vehicle cannot be returned, so the
                                        // folio guard is released and the flow stops.
                                        if (_cvmObtenerDatos.Vehiculo == null)
                                        {
                                            _cargandoFolio = false;
                                            CajaAlerta.Mostrar("No se cargo Correctamente favor de volver a cargar.", enumTipoAlerta.Atencion);
                                            return;
                                        }

                                        cboVehiculo.SelectedId = _cvmObtenerDatos.Vehiculo.Id;
                                        cboChofer.SelectedId = (_cvmObtenerDatos.Chofer == null) ? 0 : _cvmObtenerDatos.Chofer.Id;
                                        cboAyudante.SelectedId = (_cvmObtenerDatos.Ayudante == null) ? 0 : _cvmObtenerDatos.Ayudante.Id;
                                        txtOdometro.Text = _cvmObtenerDatos.Odometro;

                                        PopupCargaEntregaRegresoVehiculo _popupCargaEntregaRegresoVehiculo;
                                        _popupCargaEntregaRegresoVehiculo = new PopupCargaEntregaRegresoVehiculo(1, cboEmpresas.SelectedId, cboSucursales.SelectedId, (_cvmObtenerDatos.Vehiculo != null) ? _cvmObtenerDatos.Vehiculo.Id : 0, (_cvmObtenerDatos.Chofer != null) ? _cvmObtenerDatos.Chofer.Id : 0, (_cvmObtenerDatos.Ayudante != null) ? _cvmObtenerDatos.Ayudante.Id : 0, _cvmObtenerDatos.Volumen, _id, 0, _cvmObtenerDatos.Odometro);
                                        _popupCargaEntregaRegresoVehiculo.CerroVentana += (ssA, aaS) =>
                                        {
                                            ObtenerRutasEntregar(_id, true, (sasa, asas) => {
                                                GenerarRemisiones(_id, (asa, sas) => { //callback
                                                    _cargandoFolio = false;
                                                    _popupAbierto = false;
                                                });
                                            });
                                        };
                                        _popupCargaEntregaRegresoVehiculo.Show();

                                    }
                                };
                                ajaxDatos.Request();
                            }
                            else
                            {
                                // Without tracking, remissions are generated at once with whatever
                                // _listaOrdenada holds at that moment.
                                _popupAbierto = true;
                                GenerarRemisiones(_id, (aa, ss) => { //callback
                                    _cargandoFolio = false;
                                    _popupAbierto = false;
                                });
                            }
                            break;
                        // Extra1 cancels the load order and Extra2 reprints it. Both release the
                        // folio guard first.
                        case enumTipoBotonAlerta.Extra1:
                            _cargandoFolio = false;
                            CancelarOrdenCarga(_id);
                            break;
                        case enumTipoBotonAlerta.Extra2:
                            _cargandoFolio = false;
                            ObtenerReporteCargarVehiculo(_id);
                            break;
                        default:
                            _cargandoFolio = false;
                            break;
                    }

                });
                CajaAlerta.Mostrar("¿Se cargaron todos los artículos?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, Cb_BotonCargaTotal, "", "_Aceptar", "_Si", "_No", _tituloBotonExtra);
                _popupAbierto = true;
                #endregion
            }
        }

        #region CancelarOrdenCarga
        /// <summary>
        /// Asks again before cancelling. Only Yes sends the request, and the reply reloads
        /// configuration, invoices and loads.
        /// </summary>
        private void CancelarOrdenCarga(long idCargaVehiculo)
        {
            CajaAlerta.Mostrar("¿Cancelar Orden de Carga?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (s, a) =>
                {

                    enumTipoBotonAlerta _resultadoAlerta = (enumTipoBotonAlerta)s;
                    if (_resultadoAlerta != enumTipoBotonAlerta.SI) return;

                    busy_carga_entrega.IsBusy = true;
                    var acc = new AjaxRequest
                    {
                        Uri = "Ventas/CancelarOrdenCarga",
                        Params = new Dictionary<string, object>
                    {
                       {"idCargaVehiculo", idCargaVehiculo}
                    },
                        AjaxResponse = (ss, aa) =>
                        {
                            _popupAbierto = false;
                            busy_carga_entrega.IsBusy = false;

                            ObtenerConfiguracion();
                        }
                    };
                    acc.Request();
                    _popupAbierto = true;
                }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
        }
        #endregion

        /// <summary>
        /// Sends a comma-separated id list such as "5,7" and ignores the reply.
        /// </summary>
        private void ActualizarImportes(string ids)
        {
            new AjaxRequest
            {
                Uri = "Ventas/ActualizarImportesPorIds",
                Params = new Dictionary<string, object>
                {
                   {"ids", ids}
                },
                AjaxResponse = (x, y) =>
                {
                }
            }.Request();
        }

        /// <summary>
        /// A non-empty reply is the id of a pending entry for that vehicle. Yes opens the return
        /// popup on that entry, and No clears the vehicle choice so it cannot be used.
        /// </summary>
        private void ValidadVehiculoSinEntrada(int idVehiculo, int idEmpresa, int idSucursal)
        {
            //validar si hay cargas pendientes de registrar retorno
            new AjaxRequest
            {
                Uri = "Ventas/ValidadVehiculoSinEntrada",
                Params = new Dictionary<string, object>
                {
                   {"idVehiculo", idVehiculo},
                   {"idEmpresa", idEmpresa},
                    {"idSucursal", idSucursal}

                },
                AjaxResponse = (x, y) =>
                {
                    if (!string.IsNullOrEmpty(y.Result))
                    {
                        string msj = "El Vehículo no puede ser usado, Se encontraron Entradas Pendientes de Registrar ¿Desea Registrarla ya?";
                        enumTipoAlerta tipo = enumTipoAlerta.Informacion;
                        enumTipoSecuenciaBotones botonesAceptarSalir = enumTipoSecuenciaBotones.SiNo;

                        CajaAlerta.Mostrar(msj, tipo, botonesAceptarSalir, (ss, aa) =>
                        {
                            enumTipoBotonAlerta _resultadoAlerta = (enumTipoBotonAlerta)ss;
                            if (_resultadoAlerta == enumTipoBotonAlerta.SI)
                            {
                                var _p = new PopupCargaEntregaRegresoVehiculo(2, cboEmpresas.SelectedId, cboSucursales.SelectedId, 0, 0, 0, 0m, 0, int.Parse(y.Result), "");
                                _p.CerroVentana += (sss, aaa) =>
                                {
                                    cboVehiculo.Foco(1);
                                };
                                _p.Show();

                            }
                            else
                            {
                                cboVehiculo.SelectedId = 0;
                                cboVehiculo.Foco(1);
                            }
                        });
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Sends the load id, the screen mode and the current _listaOrdenada as base64 JSON. The
        /// optional callback runs as soon as the reply arrives, before success is checked.
        /// </summary>
        private void GenerarRemisiones(long idCargaVehiculo, EventHandler callback = null)
        {
            #region accion
            busy_carga_entrega.IsBusy = true;

            AjaxRequest ajax = new AjaxRequest
            {
                Uri = "Ventas/GenerarRemisionesCargaVehiculo",
                Params = new Dictionary<string, object>
                {
                {"id", idCargaVehiculo},
                {"tipo", _entregarPorNuestraCuenta},
                {"lista", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(_listaOrdenada))},
                },
                AjaxResponse = (ss, aa) =>
                {
                    busy_carga_entrega.IsBusy = false;
                    ServerResult _serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                    if (callback != null)
                    {
                        callback(new object(), new EventArgs());
                    }

                    if (_serverResult.success)
                    {
                        // On success the message is the list of comprobantes to print.
                        _listaImpresion = (ListaImpresionComprobanteCargaEntrega)JsonManager.ConvertJsonToObject(typeof(ListaImpresionComprobanteCargaEntrega), _serverResult.message);

                        #region opciones
                        // When sales outputs are generated and the print screen is enabled, the
                        // print list is drawn and the amounts of those comprobantes are updated.
                        // Otherwise the lists are only refreshed.
                        if (!_configuracion.NoGenerarSalidasPorVenta)
                        {
                            if (!_configuracion.NoMostrarPantallaComprobantesImprimir)
                            {
                                DibujarComprobantesImprimir(idCargaVehiculo);
                                // Builds "5,7" from ids 5 and 7 by cutting off the trailing comma.
                                // An empty list sends no update.
                                string ids = "";
                                foreach (ImpresionComprobanteCargaEntrega item in _listaImpresion)
                                {
                                    ids += item.ComprobanteId + ",";
                                }
                                if (!string.IsNullOrEmpty(ids))
                                {
                                    ids = ids.Substring(0, ids.Length - 1);

                                    ActualizarImportes(ids);
                                }
                            }
                            else
                            {
                                actualizarFacturas();
                            }
                        }
                        else
                        {
                            ObtenerFacturas(new EventHandler((sss, aaa) =>
                            {
                                _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
                                ObtenerCargasVehiculo(new EventHandler((_ss, _aa) =>
                                {
                                    _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
                                    MostrarTotales();
                                }));

                            }));
                        }
                        #endregion
                    }
                    else
                    {
                        //mostrar un msg de error
                        string msj = _serverResult.message;
                        enumTipoAlerta tipo = enumTipoAlerta.Error;
                        enumTipoSecuenciaBotones botonesAceptarSalir = enumTipoSecuenciaBotones.Ninguno;

                        // After the error is acknowledged, the lists are refreshed anyway so the
                        // screen shows the server's current state.
                        CajaAlerta.Mostrar(msj, tipo, botonesAceptarSalir, (_S, _A) =>
                        {
                            ObtenerFacturas(new EventHandler((_ss, _aa) =>
                            {
                                _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
                                ObtenerCargasVehiculo(new EventHandler((sss, aaa) =>
                                {
                                    _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
                                    MostrarTotales();
                                }));
                            }));
                        });
                    }
                }
            };
            ajax.Request();
            // Set after the request, so polling stays paused until the print popup closes or the
            // refresh runs.
            _popupAbierto = true;
            #endregion
        }

        #region Dibujar los comprobantes con su boton de impresion
        /// <summary>
        /// Draws one row per pending comprobante: its serie-folio and an Imprimir link named
        /// "imp_{position}_{loadId}". When nothing is left, the popup closes and the data reloads.
        /// </summary>
        private void DibujarComprobantesImprimir(long idCargaVehiculo)
        {
            if (_listaImpresion.Count > 0)
            {
                spComprobantes.Children.Clear();

                popupImpresionComprobantes.Visibility = Visibility.Visible;

                // The print-all link is hidden in client mode.
                linkImprimirTodas.Visibility = _entregarPorNuestraCuenta == 0 ? Visibility.Collapsed : Visibility.Visible;
                int contador = 0;
                foreach (ImpresionComprobanteCargaEntrega _item in _listaImpresion)
                {

                    StackPanel contenedorCantidaed = new StackPanel
                    {
                        Orientation = Orientation.Horizontal
                    };
                    Etiqueta _lblComprobante = new Etiqueta
                    {
                        Text = _item.SerieFolio,
                        Width = 150,
                        Height = 18,
                        TextAlignment = TextAlignment.Center
                    };

                    Etiqueta _lblImprimir = new Etiqueta
                    {
                        Text = "Imprimir",
                        Width = 135,
                        Height = 18,
                        TextAlignment = TextAlignment.Center,
                        EsHipervinculo = true
                    };

                    // The name carries the list position and the load id, for example "imp_2_345".
                    // Every redraw numbers from 0 again, so after a RemoveAt the names still match
                    // _listaImpresion.
                    _lblImprimir.Name = "imp_" + contador + "_" + idCargaVehiculo;
                    _lblImprimir.Hipervinculo_onClick += new EventHandler(ImprimirEtiqueta);

                    contenedorCantidaed.Children.Add(_lblComprobante);
                    contenedorCantidaed.Children.Add(_lblImprimir);

                    spComprobantes.Children.Add(contenedorCantidaed);
                    contador = contador + 1;
                }
            }
            else
            {
                CerrarPopupImpresion(_entregarPorNuestraCuenta == 1, idCargaVehiculo);
            }
        }

        /// <summary>
        /// Hides the popup, lets polling run again and reloads configuration, invoices and loads.
        /// </summary>
        private void CerrarPopupImpresion(bool abrirSalidaVehiculos, long idCargaVehiculo)
        {
            popupImpresionComprobantes.Visibility = Visibility.Collapsed;
            _popupAbierto = false;
            ObtenerConfiguracion();
        }

        /// <summary>
        /// Parses the position and load id back from the link name: "imp_2_345" gives index 2 and
        /// load 345.
        /// </summary>
        private void ImprimirEtiqueta(object sender, EventArgs e)
        {
            Etiqueta etiquetaImprimir = (Etiqueta)sender;
            int _index = Convert.ToInt32(etiquetaImprimir.Name.Split('_')[1]);
            long _idCargaVehiculo = Convert.ToInt64(etiquetaImprimir.Name.Split('_')[2]);

            #region Avanzado
            // PDF mode prints the issued CFDI and then removes the entry no matter what the print
            // returned.
            if (_configuracion.ImprimirEnPdf)
            {
                long idComprobate = _listaImpresion[_index].ComprobanteId;
                ServiciosVenta.ImprimirCFDIEmitido(idComprobate,
                    (s, a) =>
                    {
                        _listaImpresion.RemoveAt(_index);
                        DibujarComprobantesImprimir(_idCargaVehiculo);
                    });
            }
            else
            {
                // When prints are marked, non-direct printing removes the entry only if the
                // service reports true. Direct text (POS) printing gets a file path from the
                // server and passes it to the page's ImprimirFactura function together with the
                // printer name.
                if (_configuracion.MarcarImpresa)
                {
                    bool esImprecionDirecta = false, esImpresionPOS = false;
                    string _nombreImpresora = "";
                    var _impresion = _listaImpresion[_index];

                    esImprecionDirecta = _impresion.EsImpresionDirecta;
                    esImpresionPOS = _impresion.EsImpresionTipoTexto;
                    _nombreImpresora = _impresion.NombreImpresora;


                    if (!esImprecionDirecta)
                    {
                        long idComprobate = _listaImpresion[_index].ComprobanteId;
                        ServiciosVenta.ImprimirSalidaPorVentaImpresionContinua(idComprobate,
                            (s, a) =>
                            {
                                if ((bool)s)
                                {
                                    _listaImpresion.RemoveAt(_index);
                                    DibujarComprobantesImprimir(_idCargaVehiculo);
                                }
                            });
                    }
                    else
                    {
                        if (esImprecionDirecta)
                        {
                            if (esImpresionPOS)
                            {
                                var _ajax = new AjaxRequest
                                {
                                    Uri = "Ventas/ImprimirSalidaPorVenta",
                                    Params = new Dictionary<string, object>
                                    {
                                        {"id", _impresion.ComprobanteId }
                                    },
                                    AjaxResponse = (s, a) =>
                                    {
                                        var _ruta = Tools.ServerUri() + a.Result;
                                        HtmlPage.Window.Invoke("ImprimirFactura", _ruta, _nombreImpresora);

                                        _listaImpresion.RemoveAt(_index);
                                        DibujarComprobantesImprimir(_idCargaVehiculo);
                                        busy_carga_entrega.IsBusy = false;
                                    }
                                };
                                _ajax.Request();
                            }
                        }
                    }
                }
                else
                {
                    #region sin estatus
                    // Without marking, a print is removed from the list only when the service
                    // passes back true.
                    long idComprobate = _listaImpresion[_index].ComprobanteId;
                    ServiciosVenta.ImprimirSalidaPorVenta(idComprobate,
                        (s, a) =>
                        {
                            if ((bool)s)
                            {
                                _listaImpresion.RemoveAt(_index);
                                DibujarComprobantesImprimir(_idCargaVehiculo);
                            }
                        });
                    #endregion
                }
            }
            #endregion
        }
        #endregion


        private void SerieFolio_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The first child of the clicked item's StackPanel holds the comprobante id. It is looked
        /// up in every load to find both the entry and its load.
        /// </summary>
        private void SerieFolio_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TextBlock txtBlck = (TextBlock)sender;
            StackPanel stkIdCargaVehiculo = (StackPanel)txtBlck.Parent;
            long _idComprobante = Convert.ToInt64(((TextBlock)stkIdCargaVehiculo.Children[0]).Text);

            _cvObservaciones = null;
            _ceObservaciones = null;

            //busqueda normal de cargas
            foreach (CargaVehiculo _cv in _cargasVehiculos)
            {
                foreach (Core.CargaEntrega _item in _cv.Detalle)
                {
                    if (_item.ComprobanteId == _idComprobante)
                    {
                        _ceObservaciones = _item;
                        break;
                    }
                }

                if (_ceObservaciones != null)
                {
                    _cvObservaciones = _cv;
                    break;
                }
            }
            if (_ceObservaciones != null && _cvObservaciones != null)
            {
                // Copies the parent load id into the entry before it is saved.
                _ceObservaciones.CargaVehiculoId = _cvObservaciones.Id; //IMPORTANTISIMO PORQUE DE ALGUNA MANERA ESTO SE PIERDE
                // The detail list is copied through a JSON round trip, so edits in the popup do
                // not touch the tree's entry until the observations are accepted.
                var _ldDetalle = (ListaCargaEntregaDetalle)JsonManager.ConvertJsonToObject(typeof(ListaCargaEntregaDetalle), JsonManager.ConvertObjectToJSON(_ceObservaciones.Detalle));
                var _popupDetalle = new Ventas.EntregasFlotilla.CargaEntregaDetalle(_ldDetalle, _ceObservaciones.CargaTotal, _ceObservaciones.SerieFolioRender, false, _configuracion.ManejaSalidaEntradaVehiculos, cboEmpresas.SelectedId, cboSucursales.SelectedId);
                _popupDetalle.Click_AceptarContinuar += new EventHandler((s, a) =>
                {
                    // Accepting does not save yet. It opens the observations panel and moves focus
                    // there after a short timer.
                    popupObservaciones.Visibility = Visibility.Visible;
                    Tools.TimerUnaSolaVez(100, (ss, aa) => { txtObservaciones.Focus(); });

                });
                _popupDetalle.clickBotonSalir += (s, a) =>
                {
                    _popupAbierto = false;
                };
                _popupDetalle.Click_Cancelar += new EventHandler((s, a) =>
                {
                    _popupAbierto = false;
                });
                _popupDetalle.Show();
                _popupBeforeObservaciones = _popupDetalle;
                _popupAbierto = true;
            }
        }

        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Finds the load entry with this comprobante id. After confirmation it asks the server to
        /// cancel it and removes it from that load's detail.
        /// </summary>
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image img = (Image)sender;
            StackPanel stkIdCargaVehiculo = (StackPanel)img.Parent;
            long _idComprobante = Convert.ToInt64(((TextBlock)stkIdCargaVehiculo.Children[0]).Text);

            CargaVehiculo _cvSeleccionado = null;
            Core.CargaEntrega _itemSeleccionado = null;

            foreach (CargaVehiculo _cv in _cargasVehiculos)
            {
                foreach (Core.CargaEntrega _item in _cv.Detalle)
                {
                    if (_item.ComprobanteId == _idComprobante)
                    {
                        _itemSeleccionado = _item;
                        _cvSeleccionado = _cv;
                        break;
                    }
                }
            }

            CajaAlerta.Mostrar("¿Desea Eliminar el Comprobante " + _itemSeleccionado.SerieFolioRender + " de la Orden de Carga?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.SiNo, (s, a) =>
            {

                enumTipoBotonAlerta _resultadoAlerta = (enumTipoBotonAlerta)s;
                if (_resultadoAlerta == enumTipoBotonAlerta.SI)
                {
                    var _ajax = new AjaxRequest
                    {
                        Uri = "Vehiculos/CancelarCargaEntrega",
                        Params = new Dictionary<string, object>
                        {
                            {"id", _itemSeleccionado.Id}
                        },
                        AjaxResponse = (ss, aa) =>
                        {
                            busy_carga_entrega.IsBusy = false;
                            _cvSeleccionado.Detalle.Remove(_itemSeleccionado);
                        }
                    };
                    _ajax.Request();
                }
                else
                {
                    _popupAbierto = false;
                }
            }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
            _popupAbierto = true;
        }

        private void ImageReimpresion_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Here the first child of the StackPanel holds a load id, not a comprobante id, and it is
        /// used to reprint the order.
        /// </summary>
        private void ImageReimpresion_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image img = (Image)sender;
            StackPanel stkIdCargaVehiculo = (StackPanel)img.Parent;
            long _idCargaVehiculo = Convert.ToInt64(((TextBlock)stkIdCargaVehiculo.Children[0]).Text);
            ObtenerReporteCargarVehiculo(_idCargaVehiculo);

        }

        private void ImageRuta_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Orders the load's delivery addresses through the non-screen path of
        /// ObtenerRutasEntregar.
        /// </summary>
        private void ImageRuta_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image img = (Image)sender;
            StackPanel stkIdCargaVehiculo = (StackPanel)img.Parent;
            long _idCargaVehiculo = Convert.ToInt64(((TextBlock)stkIdCargaVehiculo.Children[0]).Text);
            busy_carga_entrega.IsBusy = true;
            ObtenerRutasEntregar(_idCargaVehiculo);

        }

        /// <summary>
        /// An observation is required. The entry gets the popup's edited list, CargaTotal and the
        /// text, is sent as base64 JSON, and the panel closes without waiting for the reply.
        /// </summary>
        private void btnAceptarObservaciones_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtObservaciones.Text))
            {
                CajaAlerta.Mostrar("Debe indicar una observación para poder modificar la Carga.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, (s, a) =>
                    {
                        txtObservaciones.Focus();
                    });
            }
            else
            {
                //rellenamso el cargar entrega con la lista detalle
                _ceObservaciones.Detalle = _popupBeforeObservaciones.List;
                _ceObservaciones.CargaTotal = _popupBeforeObservaciones.CargaTotal;

                //le pasamos las observaciones
                _ceObservaciones.Observaciones = txtObservaciones.Text;
                string strObj = Security.Base64Encode(JsonManager.ConvertObjectToJSON(_ceObservaciones));

                busy_carga_entrega.IsBusy = true;

                //metodo guardar
                var _ajax = new AjaxRequest
                {
                    Uri = "Ventas/GuardarActualizarCargaEntrega",
                    Params = new Dictionary<string, object>
                    {
                        {"strObj", strObj}
                    },
                    AjaxResponse = (ss, aa) =>
                    {
                        busy_carga_entrega.IsBusy = false;
                        ObtenerConfiguracion();
                    }
                };
                _ajax.Request();
                CerrarPopupObservaciones();
            }

        }

        /// <summary>
        /// Polling loop: when no popup is open and the next refresh time has passed, it reloads
        /// everything. It always schedules itself again with the delay 120000, so it runs for as
        /// long as the page exists.
        /// </summary>
        private void IniciarVerificacionFacturas()
        {
            int _minutosAspera = 120000;
            if (!_popupAbierto)
            {
                if (_proximaBusqueda < DateTime.Now)
                {
                    ObtenerConfiguracion();
                }
            }
            Tools.TimerUnaSolaVez(_minutosAspera, new EventHandler((ss, aa) =>
            {
                IniciarVerificacionFacturas();
            }));
        }

        /// <summary>
        /// Loaded volume is the sum of the checked rows' Volumen. Available is the vehicle's
        /// capacity minus that sum: capacity 10 with rows of 3.5 and 2 shows 5.50 loaded and 4.50
        /// available.
        /// </summary>
        private decimal MostrarTotales()
        {
            lblCargado.Text = "";
            decimal _disponible = 0;

            // Without a unit of measure nothing is shown and 0 is returned. Capacity and available
            // space are updated only when exactly one vehicle matches the combo.
            if (_configuracion.UnidadMedida != null)
            {
                decimal _cargado = 0;

                ListaCargaEntrega _listaGrid = gridDetalle.ObtenerListaDatos();
                foreach (Core.CargaEntrega _item in _listaGrid.Where(f => f.SeleccionadoGrid))
                {
                    _cargado += _item.Volumen;
                }

                lblCargado.Text = string.Format("{0} {1}", _cargado.ToString("#,##0.00"), _configuracion.UnidadMedida.Abreviacion);

                if (_vehiculos != null)
                {
                    if (_vehiculos.Where(f => f.Id == cboVehiculo.SelectedId).ToList().Count == 1)
                    {
                        Vehiculo _v = _vehiculos.Where(f => f.Id == cboVehiculo.SelectedId).ToList()[0];
                        lblCapacidad.Text = string.Format("{0} {1}", _v.Capacidad.ToString("#,##0.00"), ((_v.UnidadMedida != null) ? _v.UnidadMedida.Abreviacion : ""));
                        _disponible = _v.Capacidad - _cargado;
                        lblDisponible.Text = string.Format("{0} {1}", _disponible.ToString("#,##0.00"), _configuracion.UnidadMedida.Abreviacion);
                    }
                }
            }

            return _disponible;
        }

        /// <summary>
        /// The server answers with a bool. The delete-preloads link is only ever made visible here,
        /// never hidden.
        /// </summary>
        private void ObtenerConfiguracionEliminarPrecargas()
        {
            var ajaxConfiguracion = new AjaxRequest
            {
                Uri = "Vehiculos/ObtenerConfiguracionEliminarPrecargas",
                AjaxResponse = (s, a) =>
                {

                    _puedeEliminarPrecarga = (bool)JsonManager.ConvertJsonToObject(typeof(bool), a.Result);

                    if (_puedeEliminarPrecarga)
                    {
                        lblEliminarCargasPendientes.Visibility = Visibility.Visible;
                    }
                }
            };

            ajaxConfiguracion.Request();

        }

        /// <summary>
        /// Loads the configuration for the company, branch and mode. The recharge interval falls
        /// back to 2 minutes when the configured value is not positive, and the flags decide which
        /// driver, helper, odometer and vehicle tracking controls are visible.
        /// </summary>
        private void ObtenerConfiguracion(EventHandler callback = null)
        {
            var ajaxConfiguracion = new AjaxRequest
            {
                Uri = "Ventas/ObtenerConfiguracionCargaEntrega",
                Params = new Dictionary<string, object>
                {
                   {"idEmpresa", cboEmpresas.SelectedId},
                    {"idSucursal", cboSucursales.SelectedId},
                    {"tipo", _entregarPorNuestraCuenta}
                },
                AjaxResponse = (s, a) =>
                {
                    _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
                    _configuracion = (ConfiguracionCargaEntrega)JsonManager.ConvertJsonToObject(typeof(ConfiguracionCargaEntrega), a.Result);

                    if (_configuracion.MinutosParaRecargar > 0)
                        _minutosBusqueda = _configuracion.MinutosParaRecargar;
                    else
                        _minutosBusqueda = 2;

                    ValidarVehiculoSinEntradas = _configuracion.VehiculoConEntradaPendiente;

                    if (_configuracion.MostrarChoferAyudanteOdometro)
                    {
                        // Both combos are reloaded with a filter that keeps only entries without a
                        // Baja record.
                        cboChofer.AutoCargar = true;
                        cboChofer.Recargar(" entidad.InformacionGenerica.Baja is null ", null, null, "0");
                        cboChofer.Visibility = Visibility.Visible;

                        cboAyudante.AutoCargar = true;
                        cboAyudante.Recargar(" entidad.InformacionGenerica.Baja is null ", null, null, "0");
                        cboAyudante.Visibility = Visibility.Visible;

                        txtOdometro.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        cboChofer.AutoCargar = false;
                        cboChofer.Visibility = Visibility.Collapsed;

                        cboAyudante.AutoCargar = false;
                        cboAyudante.Visibility = Visibility.Collapsed;

                        txtOdometro.Visibility = Visibility.Collapsed;
                    }

                    if (_configuracion.ManejaSalidaEntradaVehiculos == true)
                    {
                        lblVerVehiculosEnViaje.Visibility = Visibility.Visible;
                        lblVerVehiculosDisponibles.Visibility = Visibility.Visible;
                        borderRegVeh.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        lblVerVehiculosEnViaje.Visibility = Visibility.Collapsed;
                        lblVerVehiculosDisponibles.Visibility = Visibility.Collapsed;
                        borderRegVeh.Visibility = Visibility.Collapsed;
                    }

                    // Invoices and loads are fetched only once document types are configured, and
                    // the callback runs after both. Otherwise the user is sent to the
                    // configuration popup and the callback is never called.
                    if (!string.IsNullOrEmpty(_configuracion.TiposComprobantes))
                    {
                        ObtenerFacturas(new EventHandler((ss, aa) =>
                        {
                            _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
                            ObtenerCargasVehiculo(new EventHandler((sss, aaa) =>
                            {
                                _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
                                MostrarTotales();
                                if (callback != null)
                                {
                                    callback(new object(), new EventArgs());
                                }
                            }));

                        }));
                    }
                    else
                    {
                        CajaAlerta.Mostrar("Debe de capturar la configuracion para cargar los comprobantes pendientes.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, (aa, ss) =>
                            {
                                var _popup = new Ventas.EntregasFlotilla.CargaEntregaConfig(_configuracion);
                                _popup.GuardoConfiguracion += (sss, aaa) =>
                                {
                                    ObtenerConfiguracion();
                                };
                                _popup.Show();
                            });
                    }
                }
            };

            ajaxConfiguracion.Request();
            // Also pushed ahead right after the request, so a poll does not start a second load
            // while this one is running.
            _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
        }



        /// <summary>
        /// Clears the observations panel and unpauses polling. It does not send anything.
        /// </summary>
        private void CerrarPopupObservaciones()
        {
            _popupAbierto = false;
            popupObservaciones.Visibility = Visibility.Collapsed;
            txtObservaciones.Text = "";
            MostrarTotales();
        }

        /// <summary>
        /// Resets the ordering state and fetches the load's addresses. The first address becomes
        /// the origin with Orden 1; the rest are ordered by route distance, either here on screen
        /// or by recorridoRuta.
        /// </summary>
        void ObtenerRutasEntregar(long id, bool pantalla = false, EventHandler callback = null)
        {
            contaRuta = 0;
            entroCon = 9999;
            _listaOrdenada = new ListaFacturasDireccionRutas();
            new AjaxRequest
            {
                Uri = "Vehiculos/ObtenerRutasEntregar",
                Params = new Dictionary<string, object>
                {
                   {"id", id}
                },
                AjaxResponse = (ss, aa) =>
                {
                    _list = (ListaFacturasDireccionRutas)JsonManager.ConvertJsonToObject(typeof(ListaFacturasDireccionRutas), aa.Result);
                    if (_list.Count > 0)
                    {
                        _list[0].Orden = 1;
                        _listaOrdenada.Add(_list[0]);
                        var direcc = _list[0];
                        _list.Remove(_list[0]);
                        origen = ServiciosVenta.ObtenerDireccionFormatoTexto(direcc);
                    }
                    if (pantalla)
                    {
                        recorridoRutaPantalla(callback);
                    }
                    else
                    {
                        recorridoRuta();
                    }
                }
            }.Request();
        }
        /// <summary>
        /// Nearest-next ordering: from the current origin it requests the route to each remaining
        /// address in turn, one reply at a time, and stores its distance. When all are measured,
        /// the closest becomes the next stop and the new origin, and the round repeats until none
        /// remain.
        /// </summary>
        public void recorridoRutaPantalla(EventHandler callback = null)
        {
            if (_list.Count > 0)
            {
                if (contaRuta != _list.Count)
                {
                    // Skips a call for an index whose request was already issued, so a repeated
                    // call cannot send the same request twice.
                    if (entroCon != contaRuta)
                    {
                        string destino = ServiciosVenta.ObtenerDireccionFormatoTexto(_list[contaRuta]);
                        entroCon = contaRuta;
                        // The map key is the first space-separated token of the company's Extra.
                        var key = ((ConsultaGenerica)cboEmpresas.SelectedItem).Extra.Split(' ')[0];
                        var ajaxConfiguracion = new AjaxRequest
                        {
                            Uri = "Ventas/ObtenerRutaVenta",
                            Params = new Dictionary<string, object>
                            {
                                {"origen", HttpUtility.UrlEncode(origen)},
                                {"destino", HttpUtility.UrlEncode(destino)},
                                {"key",key}
                            },
                            AjaxResponse = (s, a) =>
                            {
                                if (!string.IsNullOrEmpty(a.Result))
                                {
                                    var _obj = (RutaDistanciaMatriz)JsonManager.ConvertJsonToObject(typeof(RutaDistanciaMatriz), a.Result);
                                    // The end point, distance, duration and the encoded raw reply
                                    // of the first leg are stored. When no route comes back, the
                                    // address keeps its earlier values.
                                    if (_obj.routes.Count > 0)
                                    {
                                        _list[contaRuta].Latitud = _obj.routes[0].legs[0].end_location.lat;
                                        _list[contaRuta].Longitud = _obj.routes[0].legs[0].end_location.lng;
                                        _list[contaRuta].Distancia = _obj.routes[0].legs[0].distance.value;
                                        _list[contaRuta].CadenaDistancia = _obj.routes[0].legs[0].distance.text;
                                        _list[contaRuta].Duracion = (decimal)_obj.routes[0].legs[0].duration.value;
                                        _list[contaRuta].CadenaDuracion = _obj.routes[0].legs[0].duration.text;
                                        _list[contaRuta].RutaJson = Security.Base64Encode(a.Result);
                                    }
                                }
                                contaRuta = contaRuta + 1;
                                recorridoRutaPantalla(callback);
                            }
                        };
                        ajaxConfiguracion.Request();
                    }
                }
                else
                {
                    #region orden de transito

                    // Example: origin A with B at 5 km and C at 2 km. C is picked next and becomes
                    // the origin, then only C to B is measured, and B takes the following Orden.
                    var _lt = _list.OrderBy(p => p.Distancia).ToList();
                    origen = ServiciosVenta.ObtenerDireccionFormatoTexto(_lt[0]);
                    contOrden = contOrden + 1;
                    _lt[0].Orden = contOrden;
                    _listaOrdenada.Add(_lt[0]);
                    _list.Remove(_lt[0]);
                    contaRuta = 0;
                    recorridoRutaPantalla(callback);

                    #endregion orden de transito
                }
            }
            else
            {
                // All addresses are placed, so the caller can continue, for example with
                // GenerarRemisiones.
                if (callback != null)
                {
                    callback(new object(), new EventArgs());
                }
            }
        }
        /// <summary>
        /// Builds the multi-stop map page URL the same way as ObtenerDireccionesEntregar, adding
        /// the encoded stops, and shows it in the route panel.
        /// </summary>
        private void AbrirMapasRutas(string url, string key, string origen, string paradas, string destinoFinal)
        {
            paradas = HttpUtility.UrlEncode(paradas).Replace("+", "%20");
            origen = HttpUtility.UrlEncode(origen).Replace("+", "%20");
            destinoFinal = HttpUtility.UrlEncode(destinoFinal).Replace("+", "%20");
            if (url.ToLower().IndexOf("default.aspx") != -1)
            {
                url = url.ToLower().Replace("default.aspx", "Tablero/mapasEnrutamiendo.html?origen=" + origen + "&destino=" + destinoFinal + "&key=" + key + "&paradas=" + paradas);
            }
            else
            {
                url = url + "Tablero/mapasEnrutamiendo.html?origen=" + origen + "&destino=" + destinoFinal + "&key=" + key + "&paradas=" + paradas;
            }
            _div = new HtmlHost();
            _div.SourceUri = new Uri(url);
            scroll.Content = _div;
            gridRuta.Visibility = bdrRuta.Visibility = Visibility.Visible;
        }


        #region metodos
        /// <summary>
        /// The server prepares the load order report, and the viewer opens when it answers.
        /// </summary>
        void ObtenerReporteCargarVehiculo(long id)
        {
            var ajax = new AjaxRequest
            {
                Uri = "Ventas/ObtenerReporteCargarVehiculo",
                Params = new Dictionary<string, object>
                {
                    {"id", id},
                    {"entregarPorNuestraCuenta", _entregarPorNuestraCuenta}
                },
                AjaxResponse = (ss, aa) =>
                {
                    Tools.AbrirVisualizadorReporte(true);
                }
            };

            ajax.Request();
        }

        /// <summary>
        /// With an empty filter this refreshes the grid. When any row is checked, the grid is kept
        /// and the ids of all its rows are sent; otherwise it is emptied first. The returned items
        /// are then added as total loads. With a filter, the grid is not touched and the parsed
        /// list goes only to the callback.
        /// </summary>
        public void ObtenerFacturas(EventHandler callback = null, string filtro = "")
        {
            busy_carga_entrega.IsBusy = true;

            string ids = "";
            ListaCargaEntrega _listaGrid = gridDetalle.ObtenerListaDatos();
            if (_listaGrid.Where(f => f.SeleccionadoGrid).ToList().Count > 0)
            {
                string sep = ",";
                ids = string.Join(sep, _listaGrid.Select(f => f.ComprobanteId));
            }
            else
            {
                gridDetalle.FuenteDatos = new ListaCargaEntrega();
            }

            new AjaxRequest
            {
                Uri = "Ventas/ObtenerFacturasCargaEntrega",
                Params = new Dictionary<string, object>
                {
                   {"ids", ids},
                    {"idEmpresa", cboEmpresas.SelectedId},
                    {"idSucursal", cboSucursales.SelectedId},
                    {"entregarPorNuestraCuenta", _entregarPorNuestraCuenta},
                    {"filtro", filtro}
                },
                AjaxResponse = (s, a) =>
                {
                    busy_carga_entrega.IsBusy = false;
                    if (filtro == "")
                    {
                        if ((ListaCargaEntrega)gridDetalle.FuenteDatos == null)
                        {
                            gridDetalle.FuenteDatos = new ListaCargaEntrega();
                        }
                        // This local list shadows the _list field used for routes.
                        ListaCargaEntrega _list = (ListaCargaEntrega)JsonManager.ConvertJsonToObject(typeof(ListaCargaEntrega), a.Result);
                        foreach (Core.CargaEntrega _item in _list)
                        {
                            _item.CargaTotal = true;
                            ((ListaCargaEntrega)gridDetalle.FuenteDatos).Add(_item);
                        }
                        gridDetalle.IniciarGrid(true, false, new EventHandler((ss, aa) =>
                        {

                            if (callback != null)
                            {
                                callback(_list, new EventArgs());
                            }
                        }));
                        // Runs right after IniciarGrid starts, without waiting for its callback.
                        CambiarTitulo();
                    }
                    else
                    {
                        if (callback != null)
                        {
                            var _lt = (ListaCargaEntrega)JsonManager.ConvertJsonToObject(typeof(ListaCargaEntrega), a.Result);
                            callback(_lt, new EventArgs());
                        }
                    }
                }
            }.Request();
        }
        #endregion
        /// <summary>
        /// Saves the tab header text once and then writes it with the grid count, for example
        /// "Carga(12)". Because the original is kept, repeated refreshes do not pile up counts.
        /// </summary>
        void CambiarTitulo()
        {
            int _total = ((ListaCargaEntrega)gridDetalle.FuenteDatos).Count;

            Grid grdHeader = (Grid)_tabItemActual.Header;

            IList<DependencyObject> childs = Tools.ObtenerHijos(grdHeader);
            if (childs != null)
            {
                foreach (DependencyObject child in childs)
                {
                    if (child.GetType().Equals(typeof(TextBlock)))
                    {
                        TextBlock txtBlock = (TextBlock)child;
                        if (txtBlock != null)
                        {
                            if (string.IsNullOrEmpty(_textoOriginal))
                                _textoOriginal = txtBlock.Text;

                            txtBlock.Text = string.Format("{0}({1})", _textoOriginal, _total);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a transfer, branch 0 is sent. Each vehicle goes into the combo with an Extra
        /// "capacity odometer driverId helperId" (0 when missing), which the vehicle selection
        /// handler splits.
        /// </summary>
        void ObtenerVehiculos(EventHandler cb = null, bool esTraspaso = false)
        {
            busy_carga_entrega.IsBusy = true;
            var _cv = new AjaxRequest
            {
                Uri = "Ventas/ObtenerListaVehiculosCargaEntrega",
                Params = new Dictionary<string, object>
                {
                   {"idEmpresa", cboEmpresas.SelectedId},
                    {"idSucursal", (esTraspaso)?0:cboSucursales.SelectedId}
                },
                AjaxResponse = (s, a) =>
                {
                    busy_carga_entrega.IsBusy = false;
                    _vehiculos = (ListaVehiculo)JsonManager.ConvertJsonToObject(typeof(ListaVehiculo), a.Result);
                    cboVehiculo.ItemsSource = new ListaConsultaGenerica();

                    foreach (Vehiculo _item in _vehiculos)
                    {
                        AgregarItemCombo(cboVehiculo, _item.Id, _item.Clave, _item.Nombre, _item.Capacidad + " " + _item.Odometro + " " + ((_item.Chofer == null) ? 0 : _item.Chofer.Id) + " " + ((_item.Ayudante == null) ? 0 : _item.Ayudante.Id));
                    }
                    if (_vehiculos.Count == 0)
                        CajaAlerta.Mostrar("Debe contrar con almenos un Vehículo para poder cargar", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Ninguno);
                    // Client mode selects id 11 first, then replaces it with the configured client
                    // vehicle when one exists, or warns when none is set.
                    if (_entregarPorNuestraCuenta == 0)
                    {
                        cboVehiculo.SelectedId = 11;
                        if (_configuracion != null)
                        {
                            if (_configuracion.VehiculoCliente == null)
                                CajaAlerta.Mostrar("Debe definir el vehiculos para cliente en las configuraciones.", enumTipoAlerta.Atencion, enumTipoSecuenciaBotones.Ninguno);
                            else
                                cboVehiculo.SelectedId = _configuracion.VehiculoCliente.Id;
                        }

                    }
                    if (cb != null)
                    {
                        cb(new object(), new EventArgs());
                    }
                }
            };

            _cv.Request();
        }

        /// <summary>
        /// Deletes the preloads for the company, branch and mode, then refreshes invoices and loads
        /// once the message is acknowledged.
        /// </summary>
        private void EliminarPrecargas()
        {
            busy_carga_entrega.IsBusy = true;

            var _cv = new AjaxRequest
            {
                Uri = "Ventas/EliminarPrecargasVehiculo",
                Params = new Dictionary<string, object>
                {
                   {"idEmpresa", cboEmpresas.SelectedId},
                    {"idSucursal", cboSucursales.SelectedId},
                    {"entregarPorNuestraCuenta", _entregarPorNuestraCuenta}
                },
                AjaxResponse = (s, a) =>
                {
                    busy_carga_entrega.IsBusy = false;
                    CajaAlerta.Mostrar("Precargas Eliminadas se actualizaran las cargas", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Ninguno, (aa, ss) =>
                        {
                            actualizarFacturas();
                        });
                }
            };

            _cv.Request();
        }
        /// <summary>
        /// Replaces _cargasVehiculos and binds it to the tree. The observation and delete handlers
        /// search this same list.
        /// </summary>
        private void ObtenerCargasVehiculo(EventHandler callback = null)
        {
            busy_carga_entrega.IsBusy = true;
            var _cv = new AjaxRequest
            {
                Uri = "Ventas/ObtenerCargasVehiculo",
                Params = new Dictionary<string, object>
                {
                   {"idEmpresa", cboEmpresas.SelectedId},
                    {"idSucursal", cboSucursales.SelectedId},
                    {"entregarPorNuestraCuenta", _entregarPorNuestraCuenta}
                },
                AjaxResponse = (s, a) =>
                {
                    busy_carga_entrega.IsBusy = false;
                    _cargasVehiculos = (ListaCargaVehiculo)JsonManager.ConvertJsonToObject(typeof(ListaCargaVehiculo), a.Result);
                    TreeCargando.ItemsSource = _cargasVehiculos;
                    if (callback != null)
                    {
                        callback(s, a);
                    }
                }
            };

            _cv.Request();
        }
        #region Eventos combos
        /// <summary>
        /// Reloads branches filtered by the selected company. The callback fires only after that
        /// reload, so the caller can then set a branch that exists.
        /// </summary>
        private void cboEmpresa_DespuesSeleccion(EventHandler callback = null)
        {
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, new EventHandler((s, a) =>
            {
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            }), null, "0");
        }

        #endregion
        /// <summary>
        /// Creates the combo's list on first use and adds an item. The clave is stored both as text
        /// and as a number.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, int clave, string nombre, string extra)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica
            {
                Id = id,
                Clave = clave.ToString(),
                ClaveNumero = clave,
                ClaveNombre = nombre,
                Nombre = nombre,
                Extra = extra
            });
        }

        #region FILTROS
        private void btnBuscarFactura_Loaded(object sender, RoutedEventArgs e)
        {
        }
        #endregion
        #endregion
    }
}

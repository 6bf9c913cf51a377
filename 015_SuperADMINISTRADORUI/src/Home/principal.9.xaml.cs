/*
 * Loads the dashboard panels of the Principal page from the server. Each method posts to a named
 * route through AjaxRequest, turns the JSON reply into a list type with JsonManager, and either
 * assigns it to a grid's FuenteDatos or stores a configuration object in a field. Most panels load
 * only when a permission flag in _permisosUsuario is set, and some also require tabPanelGlobal to
 * show a given tab. The pending-documents search and the sales-interface import keep polling by
 * rescheduling themselves on one-shot timers of four and two minutes. The vehicle alert searches
 * run as a chain in which each reply starts the next request, and a helper builds a WCF basic HTTP
 * binding.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using System.Windows.Threading;

using Lite.Library;
using Lite.ExcelLibrary.SpreadSheet;
using Lite.ExcelLibrary.CompoundDocumentFormat;

using Microsoft.Maps.MapControl;
using Microsoft.Maps.MapControl.Common;

using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Model;
using VelleLio.Silverlight.Base;

using SuperADMINISTRADOR.UI.Core;


using VelleLio.SuperCALCULADORA;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class Principal : Page
    {



        #region Ordenes de Trabajo Proximo Servicio
        /// <summary>
        /// Fills gridOrdenes with the work orders due for their next service. The route takes no
        /// parameters, and unlike most methods here the reply is not checked for being empty.
        /// </summary>
        public void CargarOrdenesDeTrabajo()
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Produccion/ObtenerOrdenesProximoServicio",
                AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                {
                    // The reply goes straight to ConvertJsonToObject, so whatever the server
                    // returns, empty or not, is parsed and becomes the grid's source.
                    ListaOrdeDeTrabajoImprimir oo = (ListaOrdeDeTrabajoImprimir)JsonManager.ConvertJsonToObject(typeof(ListaOrdeDeTrabajoImprimir), aa.Result);
                    gridOrdenes.TipoEntidadCaptura = typeof(OrdeDeTrabajoImprimir);
                    gridOrdenes.TipoEntidadCapturaLista = typeof(ListaOrdeDeTrabajoImprimir);
                    gridOrdenes.FuenteDatos = oo;
                }
            };
            request.Request();
        }
        #endregion


        #region Configuracion Pedidos vigentes

        /// <summary>
        /// Looks up the configuration for invoicing current orders for the session's company and
        /// branch. A non-empty reply replaces _config, while an empty reply clears it and shows
        /// txtSinConfig. After any reply, _config is therefore null exactly when that notice is
        /// visible.
        /// </summary>
        private void BuscarConfiguracion()
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Home/ObtenerConfiguracionFacturarPedidosVigentes",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", _datosConexion.idEmpresa },
                    { "idSucursal", _datosConexion.idSucursal },
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    if (!String.IsNullOrEmpty(a.Result))
                    {
                        _config = (ConfiguracionPedidosVigentes)JsonManager.ConvertJsonToObject(typeof(ConfiguracionPedidosVigentes), a.Result);
                        // The red-mark threshold changes only on a non-empty reply. An empty reply
                        // leaves _numeroHorasColocarRojo at its previous value even though _config
                        // becomes null.
                        _numeroHorasColocarRojo = _config.HoraMinimaMarcarRojo;
                        txtSinConfig.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        _config = null;
                        txtSinConfig.Visibility = Visibility.Visible;
                    }
                }
            };
            request.Request();
        }

        #endregion



        #region Configuracion Monitor Documentos de Venta

        /// <summary>
        /// Loads the sales-document monitor configuration for the session's company and branch into
        /// _configMonitor, which is null when the reply is empty.
        /// </summary>
        private void BuscarConfiguracionMonitordeVentas()
        {
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Home/ObtenerConfiguracionMonitordeDoctosdeVenta",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", _datosConexion.idEmpresa },
                    { "idSucursal", _datosConexion.idSucursal },
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The flag is cleared on every reply, empty or not, before the configuration
                    // is replaced.
                    _ConfigurarMonitorVentasAbierto = false;
                    if (!String.IsNullOrEmpty(a.Result))
                    {
                        _configMonitor = (ConfiguraciondeMonitorDocumentosdeVentas)JsonManager.ConvertJsonToObject(typeof(ConfiguraciondeMonitorDocumentosdeVentas), a.Result);
                    }
                    else
                    {
                        _configMonitor = null;
                    }
                }
            };
            request.Request();
        }

        #endregion



        #region  Construtor de binding

        /// <summary>
        /// Builds a BasicHttpBinding named ValidarSesionEndpoint with the security mode the caller
        /// passes, for example Transport for an HTTPS endpoint or None for plain HTTP.
        /// </summary>
        private System.ServiceModel.BasicHttpBinding obtenerBasicHttpBinding(BasicHttpSecurityMode typeSecurity)
        {
            BasicHttpBinding httpBinding = new BasicHttpBinding();
            httpBinding.Name = "ValidarSesionEndpoint";
            // All four timeouts are 30 minutes, so opening, sending, receiving or closing can wait
            // up to half an hour before failing.
            httpBinding.CloseTimeout = new TimeSpan(0, 30, 0);
            httpBinding.OpenTimeout = new TimeSpan(0, 30, 0);
            httpBinding.ReceiveTimeout = new TimeSpan(0, 30, 0);
            httpBinding.SendTimeout = new TimeSpan(0, 30, 0);
            // Buffer size and maximum message size are both 65536 bytes (64 KB). In Buffered
            // transfer mode the two limits are kept equal, and a message larger than 64 KB is
            // refused rather than read.
            httpBinding.MaxBufferSize = 65536;
            httpBinding.MaxReceivedMessageSize = 65536;
            httpBinding.TextEncoding = System.Text.Encoding.UTF8;
            httpBinding.TransferMode = System.ServiceModel.TransferMode.Buffered;
            httpBinding.Security.Mode = typeSecurity;
            return httpBinding;
        }

        #endregion



        #region  Comprobantes Pendientes

        /// <summary>
        /// Searches the purchase documents pending delivery, but only while tab index 2 is
        /// selected, and keeps polling every four minutes when activarTimer is true. The three
        /// filter arguments are sent as given, and the filter text boxes, the all-states check and
        /// the date range add further filters.
        /// </summary>
        private void ActivarBusquedaComprobantesPendientes(bool activarTimer = true,
            bool filtroUsuarioSesion = false, bool filtroSucursalSesion = false, string tiposComprobantes = "")
        {
            // When another tab is showing, no request is made but the timer is still rearmed. This
            // keeps polling alive so the grid refreshes at the first tick after the user returns
            // to tab 2.
            if (tabPanelGlobal.SelectedIndex == 2)
            {
                grdCompPendientes.TipoEntidadCaptura = typeof(OrdenCompraPendienteSurtir);
                grdCompPendientes.TipoEntidadCapturaLista = typeof(ListaOrdenCompraPendienteSurtir);
                try
                {
                    // The busy indicator stays on until the reply arrives, and the callback
                    // switches it off first.
                    busy_compras.IsBusy = true;
                    // Every filter travels as text. A missing date is sent as an empty string, and
                    // a set date as eight digits in yyyyMMdd form (day 5 of month 3 gives
                    // yyyy0305). IsChecked on the nullable check box prints True, False, or an
                    // empty string when it is indeterminate.
                    AjaxRequest request = new AjaxRequest
                    {
                        Uri = "Configuracion/ObtenerComprobantesPendientesSurtir",
                        Params = new Dictionary<string, object>
                    {
                        { "idEmpresa", _datosConexion.idEmpresa },
                        { "idSucursal", _datosConexion.idSucursal },
                        { "filtroUsuarioSesion",filtroUsuarioSesion},
                        { "filtroSucursalSesion", filtroSucursalSesion},
                        { "tiposComprobanteParaCompPend", tiposComprobantes},
                        { "empresas",txtFiltEmpresa.Text},
                        { "sucursales",  txtFiltSucursal.Text},
                        { "tiposCompobantes",   txtFiltTC.Text},
                        { "series",    txtFiltSerie.Text},
                        { "folios",      txtFiltFolio.Text},
                        { "proveedores", txtFiltProveedor.Text},
                        { "TodosEstados",  chkFiltroTodosEstados.IsChecked.ToString()},
                        { "FechaInicio", txtFechaInicio.Fecha == null?"":txtFechaInicio.Fecha.Value.ToString("yyyyMMdd")},
                        { "FechaFin", txtFechaFin.Fecha == null?"":txtFechaFin.Fecha.Value.ToString("yyyyMMdd")},
                    },
                        AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            busy_compras.IsBusy = false;
                            // obtenerEstatusCompPendGen runs on every reply, before the list is
                            // parsed and whether or not the grid is replaced.
                            obtenerEstatusCompPendGen();
                            // An empty reply leaves the grid showing the previous results.
                            if (!String.IsNullOrEmpty(aa.Result))
                            {
                                ListaOrdenCompraPendienteSurtir compphs = (ListaOrdenCompraPendienteSurtir)JsonManager.ConvertJsonToObject(typeof(ListaOrdenCompraPendienteSurtir), aa.Result);
                                grdCompPendientes.FuenteDatos = compphs;
                            }

                            if (activarTimer)
                            {
                                // 240000 ms is four minutes. The rescheduled call takes its
                                // filters from _permisosUsuario and PermisosUsuario instead of
                                // this call's arguments, and it passes activarTimer true, so once
                                // started the chain keeps repeating.
                                int milisegundos = 240000;
                                Tools.TimerUnaSolaVez(milisegundos, delegate(object _ss, EventArgs _aa)
                                {
                                    ActivarBusquedaComprobantesPendientes(true, _permisosUsuario.ComprobantesPendPorUsuarioSesion,
                                        _permisosUsuario.ComprobantesPendPorSucursalSesion, PermisosUsuario.TiposComprobanteParaCompPend);
                                });
                            }
                        }
                    };
                    request.Request();
                }
                catch
                {
                    // The error is logged with the page name. Because the timer is only rearmed
                    // inside the reply callback, a failure here ends the polling chain.
                    App.LogError("Error al buscar Comprobantes Pendientes", "Principal.cs");
                }
            }
            else
            {
                if (activarTimer)
                {
                    // Uses the same four-minute interval and permission-based arguments as the
                    // reply path, so the poll continues while the tab is hidden.
                    int milisegundos = 240000;
                    Tools.TimerUnaSolaVez(milisegundos, delegate(object _ss, EventArgs _aa)
                    {
                        ActivarBusquedaComprobantesPendientes(true, _permisosUsuario.ComprobantesPendPorUsuarioSesion,
                            _permisosUsuario.ComprobantesPendPorSucursalSesion, PermisosUsuario.TiposComprobanteParaCompPend);
                    });
                }
            }
        }

        #endregion

        #region Busqueda Servicios Vehiculos

        /// <summary>
        /// Starts the vehicle alert chain. With MostrarTableroAlertaVehiculo set and tab 3
        /// selected, it loads service alerts into grdServiciosVehiculos, and its reply starts the
        /// licence search, which leads on to plates, insurance and circulation cards. Each link
        /// checks the permission and the tab again, so leaving tab 3 stops the remaining links.
        /// </summary>
        private void ActivarBusquedaServiciosVehiculos()
        {
            if (_permisosUsuario.MostrarTableroAlertaVehiculo && tabPanelGlobal.SelectedIndex == 3)
            {
                grdSegurosVehiculos.TipoEntidadCaptura = typeof(AlertasMantenimientoVehiculos);
                grdSegurosVehiculos.TipoEntidadCapturaLista = typeof(ListaAlertasMantenimientoVehiculos);

                grdServiciosVehiculos.ActivarBusy();
                try
                {
                    AjaxRequest request = new AjaxRequest
                    {
                        Uri = "Configuracion/ObtenerAlertasMantenimientoServiciosVehiculos",
                        Params = new Dictionary<string, object>
                    {
                        { "idEmpresa", _datosConexion.idEmpresa },
                        { "idSucursal", _datosConexion.idSucursal },
                    },
                        AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            grdServiciosVehiculos.DesActivarBusy();
                            // The licence search starts on every reply, even an empty one, before
                            // this grid's data is set.
                            ActivarBusquedaLicenciaPersonal();
                            if (!String.IsNullOrEmpty(aa.Result))
                            {
                                ListaAlertasMantenimientoVehiculos compphs = (ListaAlertasMantenimientoVehiculos)JsonManager.ConvertJsonToObject(typeof(ListaAlertasMantenimientoVehiculos), aa.Result);
                                grdServiciosVehiculos.FuenteDatos = compphs;
                            }
                        }
                    };
                    request.Request();
                }
                catch
                {
                    App.LogError("Error al buscar los Servicios de Vehículos", "Principal.cs");
                }
            }
        }

        #endregion


        #region Promesas de Pago Clientes

        /// <summary>
        /// Loads customer payment promises when MostrarPromesasPagosCliente is set.
        /// MostrarPromesasPagosPorUsuario is sent as the filter limiting them to the session user,
        /// and no tab check is made here.
        /// </summary>
        private void ActivarBusquedaPromesasPagosCliente()
        {
            if (_permisosUsuario.MostrarPromesasPagosCliente)
            {
                gridPromesas.TipoEntidadCaptura = typeof(PromesasPagoClienteTab);
                gridPromesas.TipoEntidadCapturaLista = typeof(ListaPromesasPagoClienteTab);

                try
                {
                    AjaxRequest request = new AjaxRequest
                    {
                        Uri = "Configuracion/ObtenerPromesasPagosCliente",
                        Params = new Dictionary<string, object>
                        {
                            { "idEmpresa", _datosConexion.idEmpresa },
                            { "idSucursal", _datosConexion.idSucursal },
                            { "filtroUsuarioSesion", _permisosUsuario.MostrarPromesasPagosPorUsuario},
                        },
                        AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            if (!String.IsNullOrEmpty(aa.Result))
                            {
                                // A non-empty reply switches the tab panel to index 5 before the
                                // grid is filled. An empty reply changes neither the tab nor the
                                // grid.
                                tabPanelGlobal.SelectedIndex = 5;
                                ListaPromesasPagoClienteTab compphs = (ListaPromesasPagoClienteTab)JsonManager.ConvertJsonToObject(typeof(ListaPromesasPagoClienteTab), aa.Result);
                                gridPromesas.FuenteDatos = new ListaPromesasPagoClienteTab();
                                gridPromesas.FuenteDatos = compphs;
                            }
                        }
                    };
                    request.Request();
                }
                catch
                {
                    App.LogError("Error al buscar las Promesas de Pago de Clientes", "Principal.cs");
                }
            }
        }

        #endregion

        #region Monitor de Documentos en Proceso

        private void ActivarMonitordeDocumentosEnOperacion()
        {
        }
        #endregion



        #region Monitor de Documentos de Venta

        /// <summary>
        /// Loads the sales documents in process for the chosen date range, series and document
        /// filters, but only when MostrarMonitorDocumentosVentas is set.
        /// </summary>
        private void ActivarMonitordeDocumentosdeVenta()
        {
            if (_permisosUsuario.MostrarMonitorDocumentosVentas)
            {
                gridRegistros.TipoEntidadCaptura = typeof(VentasMonitordeDocumentosEnProceso);
                gridRegistros.TipoEntidadCapturaLista = typeof(ListaVentasMonitordeDocumentosEnProceso);

                // Each of the three filters is 0 when neither box of its pair is checked, 1 for
                // the "Con" box and 2 for the "Sin" box. The "Sin" test comes second, so if both
                // boxes of a pair are checked it wins and the value sent is 2.
                int filtroOC = 0;
                int filtroRemision = 0;
                int filtroFacturas = 0;

                if (chkConOC.IsChecked)
                    filtroOC = 1;
                if (chkSinOC.IsChecked)
                    filtroOC = 2;
                if (chkConRem.IsChecked)
                    filtroRemision = 1;
                if (chkSinRem.IsChecked)
                    filtroRemision = 2;
                if (chkConFac.IsChecked)
                    filtroFacturas = 1;
                if (chkSinFac.IsChecked)
                    filtroFacturas = 2;

                // tiposdocprin starts at 1 and each checked box overwrites it, so the last box
                // tested wins. This gives the precedence SinOC 7, SinFac 6, SinRem 5, ConFac 4,
                // ConRem 3, ConOC 2; for example, with chkConOC and chkConFac checked the value
                // sent is 4.
                int tiposdocprin = 1;
                if (chkConOC.IsChecked)
                    tiposdocprin = 2;
                if (chkConRem.IsChecked)
                    tiposdocprin = 3;
                if (chkConFac.IsChecked)
                    tiposdocprin = 4;
                if (chkSinRem.IsChecked)
                    tiposdocprin = 5;
                if (chkSinFac.IsChecked)
                    tiposdocprin = 6;
                if (chkSinOC.IsChecked)
                    tiposdocprin = 7;

                try
                {
                    // Both dates are read through Fecha.Value and sent as yyyyMMdd. An empty date
                    // picker therefore throws while the parameters are built, and the catch below
                    // logs it without sending any request.
                    AjaxRequest request = new AjaxRequest
                    {
                        Uri = "Ventas/ObtenerMonitordeDocumentosdeVenta",
                        Params = new Dictionary<string, object>
                        {
                            { "fechaDesde", fechaDesde.Fecha.Value.ToString("yyyyMMdd")},
                            { "fechaHasta", fechaHasta.Fecha.Value.ToString("yyyyMMdd")},
                            { "idEmpresa", _datosConexion.idEmpresa },
                            { "idSucursal", _datosConexion.idSucursal},
                            { "idUsuarioSesion", DatosConexion.idUsuario},
                            { "filtroDocumento", tiposdocprin},
                            { "filtroSerie", txtFiltroSerie.Text},
                            { "ordenCompra", filtroOC},
                            { "remision", filtroRemision},
                            { "facturas", filtroFacturas},
                        },
                        AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            if (!String.IsNullOrEmpty(aa.Result))
                            {
                                // On a non-empty reply the panel passes through tab indexes 5 and
                                // 6 and ends with index 7 selected before the grid is filled.
                                tabPanelGlobal.SelectedIndex = 5;
                                tabPanelGlobal.SelectedIndex = 6;
                                tabPanelGlobal.SelectedIndex = 7;
                                ListaVentasMonitordeDocumentosEnProceso compphs = (ListaVentasMonitordeDocumentosEnProceso)JsonManager.ConvertJsonToObject(typeof(ListaVentasMonitordeDocumentosEnProceso), aa.Result);
                                gridRegistros.FuenteDatos = new ListaVentasMonitordeDocumentosEnProceso();
                                gridRegistros.FuenteDatos = compphs;
                            }
                        }
                    };
                    request.Request();
                }
                catch
                {
                    App.LogError("Error al consultar los documentos en proceso", "Principal.cs");
                }
            }
        }

        #endregion



        #region Alertas Mantenimiento Vehículos

        //seguro Vigencia
        private void ActivarBusquedaSeguroVehiculos()
        {
            // Fourth link of the vehicle chain, started by the plate search. It loads insurance
            // alerts into grdSegurosVehiculos and, on every reply, starts the circulation card
            // search.
            if (_permisosUsuario.MostrarTableroAlertaVehiculo && tabPanelGlobal.SelectedIndex == 3)
            {
                grdSegurosVehiculos.TipoEntidadCaptura = typeof(AlertasMantenimientoVehiculos);
                grdSegurosVehiculos.TipoEntidadCapturaLista = typeof(ListaAlertasMantenimientoVehiculos);

                grdSegurosVehiculos.ActivarBusy();
                try
                {
                    AjaxRequest request = new AjaxRequest
                    {
                        Uri = "Configuracion/ObtenerAlertasMantenimientoSeguroVehiculos",
                        Params = new Dictionary<string, object>
                    {
                        { "idEmpresa", _datosConexion.idEmpresa },
                        { "idSucursal", _datosConexion.idSucursal },
                    },
                        AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            grdSegurosVehiculos.DesActivarBusy();
                            ActivarBusquedaTarjetaCirculacionVehiculos();
                            if (!String.IsNullOrEmpty(aa.Result))
                            {
                                // Unlike the other alert routes, this reply is a ServerResult
                                // whose message holds the list as Base64-encoded JSON. The message
                                // is decoded with EncryptionHelper.Base64Decode and only then
                                // parsed into the list type.
                                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                                ListaAlertasMantenimientoVehiculos compphs = (ListaAlertasMantenimientoVehiculos)JsonManager.ConvertJsonToObject(typeof(ListaAlertasMantenimientoVehiculos), VelleLio.Base.Security.EncryptionHelper.Base64Decode(result.message));
                                grdSegurosVehiculos.FuenteDatos = compphs;
                            }
                        }
                    };
                    request.Request();
                }
                catch
                {
                    App.LogError("Error al buscar Seguros de Vehículos", "Principal.cs");
                }
            }
        }

        //placa vehiculo
        private void ActivarBusquedaPlacaVehiculos()
        {
            // Third link of the vehicle chain, started by the licence search, which loads plate
            // alerts into grdAlertaPlacaVehiculos.
            if (_permisosUsuario.MostrarTableroAlertaVehiculo && tabPanelGlobal.SelectedIndex == 3)
            {
                grdAlertaMantVehiculos.TipoEntidadCaptura = typeof(AlertasMantenimientoVehiculos);
                grdAlertaMantVehiculos.TipoEntidadCapturaLista = typeof(ListaAlertasMantenimientoVehiculos);

                grdAlertaPlacaVehiculos.ActivarBusy();
                try
                {
                    AjaxRequest request = new AjaxRequest
                    {
                        Uri = "Configuracion/ObtenerAlertasMantenimientoPlacaVehiculos",
                        Params = new Dictionary<string, object>
                    {
                        { "idEmpresa", _datosConexion.idEmpresa },
                        { "idSucursal", _datosConexion.idSucursal },
                    },
                        AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            grdAlertaPlacaVehiculos.DesActivarBusy();
                            if (!String.IsNullOrEmpty(aa.Result))
                            {
                                // The insurance search starts only when this reply is non-empty,
                                // so an empty plate result ends the chain before insurance and
                                // circulation cards are loaded.
                                ActivarBusquedaSeguroVehiculos();
                                ListaAlertasMantenimientoVehiculos compphs = (ListaAlertasMantenimientoVehiculos)JsonManager.ConvertJsonToObject(typeof(ListaAlertasMantenimientoVehiculos), aa.Result);
                                grdAlertaPlacaVehiculos.FuenteDatos = compphs;
                            }
                        }
                    };
                    request.Request();
                }
                catch
                {
                    App.LogError("Error al buscar las placas de vehículos", "Principal.cs");
                }
            }
        }

        //tarjeta cirlculacion
        private void ActivarBusquedaTarjetaCirculacionVehiculos()
        {
            // Last link of the vehicle chain, started by the insurance search. It loads
            // circulation card alerts into grdAlertaTarjetaCirculacion and starts nothing further.
            if (_permisosUsuario.MostrarTableroAlertaVehiculo && tabPanelGlobal.SelectedIndex == 3)
            {
                grdAlertaMantVehiculos.TipoEntidadCaptura = typeof(AlertasMantenimientoVehiculos);
                grdAlertaMantVehiculos.TipoEntidadCapturaLista = typeof(ListaAlertasMantenimientoVehiculos);

                grdAlertaTarjetaCirculacion.ActivarBusy();
                try
                {
                    AjaxRequest request = new AjaxRequest
                    {
                        Uri = "Configuracion/ObtenerAlertasTarjetaCirculacionVehiculos",
                        Params = new Dictionary<string, object>
                    {
                        { "idEmpresa", _datosConexion.idEmpresa },
                        { "idSucursal", _datosConexion.idSucursal },
                    },
                        AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            grdAlertaTarjetaCirculacion.DesActivarBusy();
                            if (!String.IsNullOrEmpty(aa.Result))
                            {
                                ListaAlertasMantenimientoVehiculos compphs = (ListaAlertasMantenimientoVehiculos)JsonManager.ConvertJsonToObject(typeof(ListaAlertasMantenimientoVehiculos), aa.Result);
                                grdAlertaTarjetaCirculacion.FuenteDatos = compphs;
                            }
                        }
                    };
                    request.Request();
                }
                catch
                {
                    App.LogError("Error al buscar Tarjetas de Circulación", "Principal.cs");
                }
            }
        }

        //licencia personal
        private void ActivarBusquedaLicenciaPersonal()
        {
            // Second link of the vehicle chain, started by the service alerts search, which loads
            // personal licence alerts into grdAlertaMantVehiculos.
            if (_permisosUsuario.MostrarTableroAlertaVehiculo && tabPanelGlobal.SelectedIndex == 3)
            {
                grdAlertaMantVehiculos.TipoEntidadCaptura = typeof(AlertasMantenimientoVehiculos);
                grdAlertaMantVehiculos.TipoEntidadCapturaLista = typeof(ListaAlertasMantenimientoVehiculos);

                grdAlertaMantVehiculos.ActivarBusy();
                try
                {
                    AjaxRequest request = new AjaxRequest
                    {
                        Uri = "Configuracion/ObtenerAlertasMantenimientoVehiculosLicencia",
                        Params = new Dictionary<string, object>
                    {
                        { "idEmpresa", _datosConexion.idEmpresa },
                        { "idSucursal", _datosConexion.idSucursal },
                    },
                        AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            grdAlertaMantVehiculos.DesActivarBusy();
                            if (!String.IsNullOrEmpty(aa.Result))
                            {
                                // As with plates, the next search starts only on a non-empty
                                // reply, so an empty licence result stops the chain here.
                                ActivarBusquedaPlacaVehiculos();
                                ListaAlertasMantenimientoVehiculos compphs = (ListaAlertasMantenimientoVehiculos)JsonManager.ConvertJsonToObject(typeof(ListaAlertasMantenimientoVehiculos), aa.Result);
                                grdAlertaMantVehiculos.FuenteDatos = compphs;
                            }
                        }
                    };
                    request.Request();
                }
                catch
                {
                    App.LogError("Error al buscar Licencias del  personal", "Principal.cs");
                }
            }
        }

        #endregion



        #region Ventas Interfaz
        /// <summary>
        /// Imports sales from the external interface so their inventory outputs can be processed,
        /// but only while bdrOrdenesePendientes is visible. When activarTimer is true it repeats
        /// every two minutes.
        /// </summary>
        private void ActivarBusquedayCargadeVentasDesdeInterfaz(bool activarTimer = true, bool filtroUsuarioSesion = false)
        {
            if (bdrOrdenesePendientes.Visibility == Visibility.Visible)
            {
                try
                {
                    // Both dates are sent as empty strings, and no company, branch or user
                    // parameters are included.
                    AjaxRequest request = new AjaxRequest
                    {
                        Uri = "Inventarios/ObtenerVentasDesdeInterfazParaProcesarSalidas",
                        Params = new Dictionary<string, object> {
                        { "fechaInicial", ""},
                        { "fechaFinal", ""},  
                    },
                        AjaxResponse = delegate(object ss, UploadStringCompletedEventArgs aa)
                        {
                            // A reply containing "success:" is shown unchanged in an information
                            // alert. Any other reply is read as fields split on '~': the first
                            // holds the folios to mark as processed and the second, if present,
                            // the codes without a link reference. For example, "A~B" sends "A" to
                            // MarcarVentasenInterfazProcesadas and shows an alert about "B".
                            if (aa.Result.IndexOf("success:") < 0)
                            {
                                string[] result = aa.Result.Split('~');
                                // Split always returns at least one element, so the marking
                                // request is sent on every such reply, even when the folio field
                                // is empty.
                                if (result.Length >= 1)
                                {
                                    string listaFolios = result.GetValue(0).ToString();
                                    AjaxRequest request1 = new AjaxRequest
                                    {
                                        Uri = "Inventarios/MarcarVentasenInterfazProcesadas",
                                        Params = new Dictionary<string, object> { 
                                    { "listaFolios", listaFolios} 
                                },
                                        AjaxResponse = delegate(object sss, UploadStringCompletedEventArgs aaa)
                                        {
                                            string resultado = aaa.Result;
                                        },
                                    };
                                    request1.Request();
                                }
                                if (result.Length >= 2)
                                {

                                    string codigosNoRelacionados = result.GetValue(1).ToString();
                                    // An empty second field shows no alert.
                                    if (!String.IsNullOrEmpty(codigosNoRelacionados))
                                    {
                                        CajaAlerta.Mostrar("Codigos que no tienen referencia de enlace : \n"
                                             + codigosNoRelacionados, enumTipoAlerta.INFORMATION);
                                    }
                                }

                            }
                            else
                            {
                                CajaAlerta.Mostrar(aa.Result, enumTipoAlerta.INFORMATION);
                            }
                            if (activarTimer)
                            {
                                // 120000 ms is two minutes. The rescheduled call passes
                                // activarTimer true together with the interface permission, so the
                                // import keeps repeating.
                                int milisegundos = 120000;
                                Tools.TimerUnaSolaVez(milisegundos, delegate(object _ss, EventArgs _aa)
                                {
                                    ActivarBusquedayCargadeVentasDesdeInterfaz(true, _permisosUsuario.TienePermisoAInterfazVentas);
                                });
                            }

                        }
                    };
                    request.Request();
                }
                catch
                {
                    // The error is logged, and since the timer is rearmed only in the reply
                    // callback, a failure here stops the repetition.
                    App.LogError("Error al Cargar ventas desde Interfaz", "Principal.cs");
                }
            }
            else
            {
                // While the border is hidden only the timer is rearmed, so the import runs at the
                // first tick after the border becomes visible.
                if (activarTimer)
                {
                    int milisegundos = 120000;
                    Tools.TimerUnaSolaVez(milisegundos, delegate(object _ss, EventArgs _aa)
                    {
                        ActivarBusquedayCargadeVentasDesdeInterfaz(true, _permisosUsuario.TienePermisoAInterfazVentas);
                    });
                }
            }
        }

        #endregion





    }
}

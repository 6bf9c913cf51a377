/*
 * Runs a monitor of sales documents in progress, filtered by date range, series and customer zone;
 * each row can link up to three documents, numbered 1 to 3 in the data, which the grid prompts
 * call the order, the fulfilment order and the invoice. Iniciar stores the host Principal and asks
 * the server for the monitor configuration; when one comes back,
 * ActivarMonitordeDocumentosEnOperacion queries the rows and binds them to gridPedidos. Filter
 * edits, the refresh button, re-loading the control and closing the configuration or fulfilment
 * popups all re-run that query. Grid clicks open linked documents through the host's AbrirPantalla
 * or gate per-row check boxes, and the batch button hands the checked rows to a fulfilment popup.
 * While _configMonitor is null, grid fulfilment and row selection are refused.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Base;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlMonitorPOSF : UserControl
    {
        /// <summary>
        /// Monitor configuration for the current company and branch; null until the server returns
        /// one, and reset to null on an empty reply.
        /// </summary>
        ConfiguraciondeMonitorDocumentosdeVentas _configMonitor;
        /// <summary>
        /// Host screen, set only by Iniciar; the popup button, the refresh paths and the lost-focus
        /// handlers all read it.
        /// </summary>
        Principal _principal;
        /// <summary>
        /// Set by the first Loaded event, so only later Loaded events trigger a refresh.
        /// </summary>
        bool _load=false;
        /// <summary>
        /// True once Iniciar has run, so a later Loaded event may query the server.
        /// </summary>
        bool _iniciar;
        /// <summary>
        /// Guards against opening the configuration popup twice; cleared when the popup closes and
        /// again when the configuration reply arrives.
        /// </summary>
        bool _ConfigurarMonitorVentasAbierto;

        public ctrlMonitorPOSF()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(CtrlMonitorPedidosOrdendeServicioFacturas_Loaded);
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            btnRefrescarRegistrosPOSF.Boton_Click += (_s, _a) =>
            {
                ActivarMonitordeDocumentosEnOperacion();
            };

            // Both dates start at the current date, so the first query covers today only.
            fechaDesdePOSF.Fecha = DateTime.Now;
            fechaDesdePOSF.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(fechaDesdePOSF_ctrlFecha_KeyDown);
            fechaDesdePOSF.LostFocus += new RoutedEventHandler(fechaDesdePOSF_LostFocus);
            fechaHastaPOSF.Fecha = DateTime.Now;
            fechaHastaPOSF.ctrlFecha_KeyDown += new EventHandler<KeyEventArgs>(fechaHastaPOSF_ctrlFecha_KeyDown);
            fechaHastaPOSF.LostFocus += new RoutedEventHandler(fechaHastaPOSF_LostFocus);
            txtFiltroSeriePOSF.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFiltroSeriePOSF_CajaTexto_KeyDown);
            txtFiltroSeriePOSF.LostFocus += new RoutedEventHandler(txtFiltroSeriePOSF_LostFocus);

           
            // Opens the configuration popup for the session's company and branch, then reloads the
            // configuration when it closes; that reload also refreshes the grid if a configuration
            // is returned.
            btnConfigurarMonitordeDocumentosPOSF.MouseLeftButtonUp += (s, a) =>
            {
                if (!_ConfigurarMonitorVentasAbierto)
                {
                    PopupConfigurarMonitordeDocumentosdeVenta popup = new PopupConfigurarMonitordeDocumentosdeVenta(_principal._datosConexion.idEmpresa, _principal._datosConexion.idSucursal);
                    popup.Closed += (ss, aa) =>
                    {
                        _ConfigurarMonitorVentasAbierto = false;
                        BuscarConfiguracionMonitordeVentas();
                    };
                    popup.Show();
                }
                _ConfigurarMonitorVentasAbierto = true;
            };

            gridPedidos.CeldaCheckClic += new EventHandler(gridPedidos_CeldaCheckClic);
            gridPedidos.HipervinculoCeldaClic += new EventHandler(gridPedidos_HipervinculoCeldaClic);

            txtFiltroZonaCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s,a)=>{ sbg.FiltrarBusqueda(a.Key, typeof(Grupo), txtFiltroZonaCliente); });
            // Marks the press handled so ancestor elements do not also process it; the action
            // itself runs on button release.
            btnOrdendeSurtidoBatch.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => {
                a.Handled = true;
            });
            btnOrdendeSurtidoBatch.MouseLeftButtonUp += (s,a)=>{
                OrdendeSurtidoBatch();
            };
            
            btnFacturarBatch.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) => {
                a.Handled = true;
            });
            btnFacturarBatch.MouseLeftButtonUp += (s, a) =>
            {
                FacturarBatch();
            };
        }
        
        /// <summary>
        /// The first Loaded event only records that the control has loaded, because the first query
        /// comes from the configuration reply started by Iniciar. Any later Loaded event refreshes
        /// the grid, but only after Iniciar has run.
        /// </summary>
        void CtrlMonitorPedidosOrdendeServicioFacturas_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_load)
            {
                _load = true;
            }
            else
            {
                if (_iniciar)
                {
                    ActivarMonitordeDocumentosEnOperacion();
                }
            }
          
        }

        /// <summary>
        /// The sender is an object array holding the clicked row and column. The row here is
        /// one-based, so row 1 reads lista[0]. Columns 4, 98 and 99 offer to open documents 1, 2
        /// and 3 in consultation mode. Column 12 shows the row's products, and column 14 offers to
        /// start a fulfilment order from document 1. Any other column selects the row. Column 14
        /// and the default case both stop with a notice while no configuration is loaded.
        /// </summary>
        void gridPedidos_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            int Renglon =(int) ((object[])sender)[0];
            int Columna = (int)((object[])sender)[1];
            ListaVentasMonitordeDocumentosEnProceso lista = gridPedidos.ObtenerListaDatos();
            VentasMonitordeDocumentosEnProceso dato = lista[Renglon -1];
            RecetaFacturar cotizacionVer = new RecetaFacturar();
            FacturaPedidoVigente facturaRemision = new FacturaPedidoVigente();
            string msg="";
            switch (Columna)
            {
                #region
                case 4://Pedido
                    cotizacionVer.IdTipoComprobante = dato.IdTipoComprobante1;
                    cotizacionVer.Serie = dato.SerieDocumento1;
                    cotizacionVer.Folio = dato.FolioDocumento1;
                    cotizacionVer.IdTipoComprobante = dato.IdTipoComprobante1;
                    cotizacionVer.IdEmpresa = dato.IdEmpresa;
                    cotizacionVer.IdSucursal = dato.IdSucursal;
                    cotizacionVer.EsConsulta = true;
                    msg = "¿Desea ver o editar el Pedido?";
                    CajaAlerta.Mostrar(msg, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar_cancelar, (_s, _a) =>
                    {
                        if (((enumTipoBotonAlerta)_s).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            // Runs only if the user picks Aceptar, passing the filled
                            // RecetaFacturar as the last argument so the sales screen opens that
                            // existing document.
                            _principal.AbrirPantalla("Emitir Comprobantes de VENTAS", null, null, "", false, true, null, 0, 1, false, 0, null, null, cotizacionVer);
                        }
                    });
                    break;
                #endregion
                #region
                case 12:
                    ctrlMonitorPOSFProductos popup = new ctrlMonitorPOSFProductos(dato);
                    popup.Show();
                    break;
                #endregion
                #region
                case 13: 
                    break;
                #endregion
                #region

                // The source is document 1 of the row, while the company, branch, document type
                // and series of the document to create come from the monitor configuration rather
                // than the row.
                case 14://Ordenes de Surtido
                    if (_configMonitor == null)
                    {
                        CajaAlerta.Mostrar("Para poder Generar Orden de Surtido/Facturar, primero debe configurar dicho proceso.", enumTipoAlerta.Informacion);
                        return;
                    }

                    facturaRemision.IdTipoComprobante = dato.IdTipoComprobante1;
                    facturaRemision.Serie = dato.SerieDocumento1;
                    facturaRemision.Folio = dato.FolioDocumento1;
                    facturaRemision.FechaEmision = dato.FechaDocumento1;
                    facturaRemision.IdEmpresa = _configMonitor.IdEmpresa;
                    facturaRemision.IdSucursal = _configMonitor.IdSucursal;
                    facturaRemision.IdTipoComprobanteFactura = _configMonitor.IdTipoComprobante;
                    facturaRemision.SerieFactura = _configMonitor.Serie;
                    msg = "¿Desea Generar Orden de Surtido del Pedido?";
                    // Null series are replaced by empty strings before the data is passed to the
                    // sales screen.
                    if (facturaRemision.Serie == null)
                        facturaRemision.Serie = "";
                    if (facturaRemision.SerieFactura == null)
                        facturaRemision.SerieFactura = "";
                    CajaAlerta.Mostrar(msg, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar_cancelar, (_s, _a) =>
                    {
                        if (((enumTipoBotonAlerta)_s).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            _principal.AbrirPantalla("Emitir Comprobantes de VENTAS", null, null, "", false, true, facturaRemision);
                        }
                    });
                    break;
                #endregion
                #region
                case 98:
                    cotizacionVer.IdTipoComprobante = dato.IdTipoComprobante2;
                    cotizacionVer.Serie = dato.SerieDocumento2;
                    cotizacionVer.Folio = dato.FolioDocumento2;
                    cotizacionVer.IdTipoComprobante = dato.IdTipoComprobante2;
                    cotizacionVer.IdEmpresa = dato.IdEmpresa;
                    cotizacionVer.IdSucursal = dato.IdSucursal;
                    cotizacionVer.EsConsulta = true;
                    msg = "Desea ver la  Orden de Surtido ?";
                    CajaAlerta.Mostrar(msg, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar_cancelar, (_s, _a) =>
                    {
                        if (((enumTipoBotonAlerta)_s).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            _principal.AbrirPantalla("Emitir Comprobantes de VENTAS", null, null, "", false, true, null, 0, 1, false, 0, null, null, cotizacionVer);
                        }
                    });
                    break;
                #endregion
                #region
                case 99:
                    cotizacionVer.IdTipoComprobante = dato.IdTipoComprobante3;
                    cotizacionVer.Serie = dato.SerieDocumento3;
                    cotizacionVer.Folio = dato.FolioDocumento3;
                    cotizacionVer.IdTipoComprobante = dato.IdTipoComprobante3;
                    cotizacionVer.IdEmpresa = dato.IdEmpresa;
                    cotizacionVer.IdSucursal = dato.IdSucursal;
                    cotizacionVer.EsConsulta = true;
                    msg = "Desea ver la Factura ?";
                    CajaAlerta.Mostrar(msg, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar_cancelar, (_s, _a) =>
                    {
                        if (((enumTipoBotonAlerta)_s).Equals(enumTipoBotonAlerta.Aceptar))
                        {
                            _principal.AbrirPantalla("Emitir Comprobantes de VENTAS", null, null, "", false, true, null, 0, 1, false, 0, null, null, cotizacionVer);
                        }
                    });
                    break;
                #endregion
                #region

                default:
                    if (_configMonitor == null)
                    {
                        CajaAlerta.Mostrar("Para poder Generar Orden de Surtido/Facturar, primero debe configurar dicho proceso.", enumTipoAlerta.Informacion);
                        return;
                    }
                    // Selects the clicked row in the grid; the boolean flags are passed to the
                    // grid as they stand.
                    gridPedidos.SeleccionarRenglon(Renglon, false, false, false, false, true);
                    break;
                #endregion
            }
        }

        #region FiltrosFecha
        /// <summary>
        /// The export title embeds both filter dates as dd/MMM/yyyy and reads Fecha.Value, so both
        /// date controls must hold a value.
        /// </summary>
        void btnExportarPOSF_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            gridPedidos.Exportar("Monitor de Documentos de Operaciones en Proceso del  "
                                        + fechaDesdePOSF.Fecha.Value.ToString("dd/MMM/yyyy") + " al "
                                        + fechaHastaPOSF.Fecha.Value.ToString("dd/MMM/yyyy"));
        }
        /// <summary>
        /// Tab from the series filter moves focus to the refresh button; the filter itself is
        /// applied by the lost-focus handler below.
        /// </summary>
        void txtFiltroSeriePOSF_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                btnRefrescarRegistrosPOSF.Foco();
            }
        }
        void fechaHastaPOSF_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Tab from the start date jumps to the end date.
        /// </summary>
        void fechaDesdePOSF_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Tab)
            {
                fechaHastaPOSF.Foco();
            }

        }
        /// <summary>
        /// Leaving any filter field re-runs the server query with the current filter values.
        /// </summary>
        void fechaDesdePOSF_LostFocus(object sender, RoutedEventArgs e)
        {
            ActivarMonitordeDocumentosEnOperacion();
        }
        void fechaHastaPOSF_LostFocus(object sender, RoutedEventArgs e)
        {
            ActivarMonitordeDocumentosEnOperacion();
        }
        void txtFiltroSeriePOSF_LostFocus(object sender, RoutedEventArgs e)
        {
            ActivarMonitordeDocumentosEnOperacion();
        }
        #endregion

        /// <summary>
        /// The sender is an object array holding the row, the column and the clicked CajaCheck. The
        /// row is used directly as the list index. Invalid ticks are undone on both the data item
        /// and the check box.
        /// </summary>
        void gridPedidos_CeldaCheckClic(object sender, EventArgs e)
        {
            int renglon = (int)((object[])sender)[0];
            int columna = (int)((object[])sender)[1];
            ListaVentasMonitordeDocumentosEnProceso lista = gridPedidos.ObtenerListaDatos();
            VentasMonitordeDocumentosEnProceso dato = lista[renglon];
            // Column 13 (GenerarDocu) is refused if document 3 already exists (series set or folio
            // non-zero) or if document 2 is incomplete (series empty or folio zero). Example:
            // document 2 with series A and folio 5, and document 3 with no series and folio 0,
            // keeps the tick.
            if (columna == 13)
            {
                if ( (!string.IsNullOrEmpty(dato.SerieDocumento3) || (dato.FolioDocumento3 != 0)) || (string.IsNullOrEmpty(dato.SerieDocumento2) || (dato.FolioDocumento2 ==0)))
                {
                    dato.GenerarDocu = false;
                    ((CajaCheck)((object[])sender)[2]).IsChecked = false;
                }
            }
            // Column 8 (GenerarOS) is kept only when document 2 is absent, meaning empty series
            // and folio 0, and document 1 has both a series and a non-zero folio; every other case
            // clears the tick.
            if (columna == 8)
            {
                if ((string.IsNullOrEmpty(dato.SerieDocumento2) && (dato.FolioDocumento2 == 0)) && ((!string.IsNullOrEmpty(dato.SerieDocumento1)) && (dato.FolioDocumento1 != 0)))
                { }
                else {
                    dato.GenerarOS = false;
                    ((CajaCheck)((object[])sender)[2]).IsChecked = false;
                }
            }
        }
       
        /// <summary>
        /// Must be called before the user interacts with the control, since most handlers read
        /// _principal. The grid is first filled by the configuration reply, not here.
        /// </summary>
        public void Iniciar(Principal Principal)
        {
            _principal = Principal;
            BuscarConfiguracionMonitordeVentas();
            _iniciar = true;
        }

        /// <summary>
        /// Requests the monitor configuration for the session's company and branch. A non-empty
        /// reply is parsed into _configMonitor and triggers a grid refresh. An empty reply clears
        /// _configMonitor and leaves the grid unchanged.
        /// </summary>
        void BuscarConfiguracionMonitordeVentas()
        {
            new AjaxRequest
            {
                Uri = "Home/ObtenerConfiguracionMonitordeDoctosdeVenta",
                Params =
                {
                        {"idEmpresa",_principal._datosConexion.idEmpresa},
                        {"idSucursal",_principal._datosConexion.idSucursal}
                },
                AjaxResponse = (s, a) =>
                {
                    _ConfigurarMonitorVentasAbierto = false;
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        _configMonitor = null;
                        _configMonitor = (ConfiguraciondeMonitorDocumentosdeVentas)JsonManager.ConvertJsonToObject(typeof(ConfiguraciondeMonitorDocumentosdeVentas), a.Result);
                        ActivarMonitordeDocumentosEnOperacion();
                    }
                    else
                    {
                        _configMonitor = null;
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Does nothing unless the user holds the MostrarMonitorDocumentosdeOperacionenProceso
        /// permission. Otherwise it sets the grid's entity and list types, then sends the filters.
        /// Dates go as yyyyMMdd, so 5 March 2024 is sent as 20240305. The grid is replaced only
        /// when the reply is non-empty; an empty reply keeps the previous rows.
        /// </summary>
        void ActivarMonitordeDocumentosEnOperacion()
        {
            if (_principal.PermisosUsuario.MostrarMonitorDocumentosdeOperacionenProceso)
            {
                gridPedidos.TipoEntidadCaptura = typeof(VentasMonitordeDocumentosEnProceso);
                gridPedidos.TipoEntidadCapturaLista = typeof(ListaVentasMonitordeDocumentosEnProceso);
                // These filter values are fixed here and are always sent as 0, 0, 0 and 1.
                int ordenCompra = 0;
                int remision = 0;
                int facturas = 0;
                int filtroDoctos = 1;
                try
                {
                    new AjaxRequest
                    {
                        Uri = "Ventas/ObtenerMonitordeDocumentosdeVenta",
                        Params =
                    {
                        {"fechaDesde",fechaDesdePOSF.Fecha.Value.ToString("yyyyMMdd") },
                        {"fechaHasta",fechaHastaPOSF.Fecha.Value.ToString("yyyyMMdd") },
                        {"idEmpresa",_principal._datosConexion.idEmpresa},
                        {"idSucursal",_principal._datosConexion.idSucursal},
                        {"idUsuarioSesion",_principal.DatosConexion.idUsuario},
                        {"filtroDocumento",filtroDoctos},
                        {"filtroSerie",txtFiltroSeriePOSF.Text},
                        {"ordenCompra",ordenCompra},
                        {"remision",remision},
                        {"facturas",facturas},
                        {"zonaCliente",txtFiltroZonaCliente.Text},
                    },
                        AjaxResponse = (ss, aa) =>
                        {
                            if (!string.IsNullOrEmpty(aa.Result))
                            {
                                ListaVentasMonitordeDocumentosEnProceso lista = (ListaVentasMonitordeDocumentosEnProceso)JsonManager.ConvertJsonToObject(typeof(ListaVentasMonitordeDocumentosEnProceso), aa.Result);
                                gridPedidos.FuenteDatos = new ListaVentasMonitordeDocumentosEnProceso();
                                gridPedidos.FuenteDatos = lista;
                            }
                        }
                    }.Request();

                }
                catch { App.LogError("Error al consultar los documentos en proceso", "Principal"); }
            }
         }

        /// <summary>
        /// Takes the rows bound to the grid and keeps those with GenerarOS ticked and a non-empty
        /// Remisionar. With none left it shows a notice; otherwise it opens the fulfilment popup
        /// with those rows and refreshes the grid when the popup closes.
        /// </summary>
        void OrdendeSurtidoBatch()
        {
            List<VentasMonitordeDocumentosEnProceso> LDocumentos = ((ListaVentasMonitordeDocumentosEnProceso)gridPedidos.FuenteDatos).ToList<VentasMonitordeDocumentosEnProceso>();
            LDocumentos = LDocumentos.Where(f => f.GenerarOS == true).ToList<VentasMonitordeDocumentosEnProceso>();
            LDocumentos = LDocumentos.Where(f => !string.IsNullOrEmpty(f.Remisionar)).ToList<VentasMonitordeDocumentosEnProceso>();
            if (LDocumentos.Count == 0)
            {
                CajaAlerta.Mostrar("Debe Seleccionar al menos un comprobante listo para generar.", enumTipoAlerta.Informacion);
            }
            else
            {
                ctrlMonitorPOSFSurtirPedido popup = new ctrlMonitorPOSFSurtirPedido(LDocumentos);
                    popup.Closed += (s, a) =>
                    {
                        ActivarMonitordeDocumentosEnOperacion();
                    };
                popup.Show();
            }
            
        }
        
        /// <summary>
        /// Picks the rows with GenerarDocu ticked and a non-empty Facturar, and shows a notice when
        /// none qualify.
        /// </summary>
        void FacturarBatch()
        {
            List<VentasMonitordeDocumentosEnProceso> LDocumentos = ((ListaVentasMonitordeDocumentosEnProceso)gridPedidos.FuenteDatos).ToList<VentasMonitordeDocumentosEnProceso>();
            LDocumentos = LDocumentos.Where(f => f.GenerarDocu == true).ToList<VentasMonitordeDocumentosEnProceso>();
            LDocumentos = LDocumentos.Where(f => !string.IsNullOrEmpty(f.Facturar)).ToList<VentasMonitordeDocumentosEnProceso>();
            if (LDocumentos.Count == 0)
            {
                CajaAlerta.Mostrar("Debe Seleccionar al menos un comprobante listo para generar.", enumTipoAlerta.Informacion);
            }
        }
    }
}

/*
 * Collects filters for a report over sales document details (tblDocumentosVentasEmitidosDetalle),
 * sends them to the server as one ordered string array, and then opens the report viewer. The
 * first Loaded event wires the toolbar, fills the combo lists and hooks up the predefined-filter
 * control. When the line filter control finishes loading, the last values saved in isolated
 * storage become the DataContext of LayoutRoot_Fuente, and the line selections are pushed back
 * into that control. The rptPendientesPorSurtir held in that DataContext is shared by the restore,
 * the predefined save and load, and Imprimir, which writes it back to the same storage file after
 * each successful request.
 */
using System;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using System.Linq;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PedidosRemisionesPorSurtir : PaginaBase
    {
        /// <summary>
        /// Runs the key-driven lookups for the filter boxes; each box's handler passes the catalog
        /// type it searches.
        /// </summary>
        ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

        /// <summary>
        /// Isolated-storage file name. CargarUltimoTeclado reads it and the Imprimir response
        /// handler writes it, so both must use this same constant.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "ImpresionPendientesSurtir";

        /// <summary>
        /// _cargo makes the Loaded setup run once, because each further run would attach the button
        /// handlers again and fire Imprimir several times per click. _imprimiendo blocks a new
        /// print request until the current one's response arrives.
        /// </summary>
        bool _cargo, _imprimiendo;

        public PedidosRemisionesPorSurtir()
        {
            // Required to initialize variables
            InitializeComponent();

            Loaded += PedidosRemisionesPorSurtir_Loaded;

            // Restoring is deferred to this event because SeleccionarFiltrosDeLineas writes into
            // the line control's inner combo and text boxes.
            txtFiltroLineas.TerminoCargar += new System.EventHandler(txtFiltroLineas_TerminoCargar);

            // Each lambda forwards the pressed key together with the entity type, so one shared
            // service can search a different catalog for each box.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);

            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante);
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor);
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente);
            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo);
            
            // After a predefined set is loaded, line filters are re-applied only when the
            // DataContext's exact runtime type is rptPendientesPorSurtir. A subclass instance
            // would not match this check.
            ctrlPredefinidoImp.DespuesCargarPredefinido += (s,e) => { if (((System.Windows.FrameworkElement)LayoutRoot_Fuente).DataContext.GetType() == typeof(rptPendientesPorSurtir)) { SeleccionarFiltrosDeLineas(); } };
            // The line selections live in txtFiltroLineas and not in the DataContext. They are
            // copied in first so the saved predefined set includes them.
            ctrlPredefinidoImp.AntesGuardarPredefinido += (s, e) => { GrabarLineasTemporal(); };

        }

        private void txtFiltroLineas_TerminoCargar(object sender, System.EventArgs e)
        {
            // Order matters: CargarUltimoTeclado sets the DataContext that
            // SeleccionarFiltrosDeLineas then reads.
            CargarUltimoTeclado();
            SeleccionarFiltrosDeLineas();
            
        }

        /// <summary>
        /// Pushes IdNivel and Linea1..Linea4 from the DataContext back into txtFiltroLineas. It is
        /// the inverse of GrabarLineasTemporal.
        /// </summary>
        private void SeleccionarFiltrosDeLineas()
        {
            // Assumes the DataContext already holds a rptPendientesPorSurtir, as
            // CargarUltimoTeclado or the predefined load leaves it.
            rptPendientesPorSurtir COT = (rptPendientesPorSurtir)LayoutRoot_Fuente.DataContext;
            // The level is selected at once, while the line texts are written later by a one-shot
            // 500 ms timer.
            txtFiltroLineas.cboLineas.SelectedId = COT.IdNivel;
            Tools.TimerUnaSolaVez(500, (ss, aa) =>
            {
                // Only non-empty saved lines are enabled and filled. A null or empty line leaves
                // its box in whatever state the control already has.
                if (!string.IsNullOrEmpty(COT.Linea1))
                {
                    txtFiltroLineas.txtFiltroLinea1.IsEnabled = true;
                    txtFiltroLineas.txtFiltroLinea1.Text = COT.Linea1;
                }
                if (!string.IsNullOrEmpty(COT.Linea2))
                {
                    txtFiltroLineas.txtFiltroLinea2.IsEnabled = true;
                    txtFiltroLineas.txtFiltroLinea2.Text = COT.Linea2;
                }
                if (!string.IsNullOrEmpty(COT.Linea3))
                {
                    txtFiltroLineas.txtFiltroLinea3.IsEnabled = true;
                    txtFiltroLineas.txtFiltroLinea3.Text = COT.Linea3;
                }
                if (!string.IsNullOrEmpty(COT.Linea4))
                {
                    txtFiltroLineas.txtFiltroLinea4.IsEnabled = true;
                    txtFiltroLineas.txtFiltroLinea4.Text = COT.Linea4;
                }
            });
        }

        /// <summary>
        /// Looks up the enclosing PaginaBase on every access. Inside this class the name refers to
        /// this property, not to the base type.
        /// </summary>
        PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); } }

        void PedidosRemisionesPorSurtir_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_cargo)
            {                
                // Hides the Otro3 button and shows the Imprimir button on the shared button bar.
                PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Otro3, false);
                PaginaBase.ObtenerBarraBotones().MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Imprimir, true);
                PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) => Imprimir();
                PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += (s, a) => 
                {
                    PopupConfiguracionComprobantesPendientesporSurtir app = new PopupConfiguracionComprobantesPendientesporSurtir();
                    app.Show();
                };
                // Both the bar button and the parent page's print event call Imprimir. The
                // _imprimiendo flag keeps a second call from starting another request while one is
                // pending.
                PaginaBase.btnImprimir_onClick += (s, a) => Imprimir();
                // Moving forward past the line filter control, the last field, starts printing.
                txtFiltroLineas.OnControlAdelante += (s, a) => Imprimir();

                // Together with ControlSiguiente below, this places the date field between
                // cboEstado and cboResguardo in keyboard navigation.
                txtFechaSinSurtir.ControlAnterior = cboEstado;
                // Estado Id 2 shows the date field and the column checkbox and sets the date to
                // now. Ids 1 and 3 hide both and set the date to null, so Imprimir sends an empty
                // date.
                cboEstado.ElementoSeleccionado += (s, a) => 
                {
                    txtFechaSinSurtir.Visibility = (cboEstado.SelectedId == 2 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed);

                    if (cboEstado.SelectedId == 2)
                    {
                        txtFechaSinSurtir.Fecha = DateTime.Now;
                    }
                    else
                    {
                        txtFechaSinSurtir.Fecha = null;
                    }

                    chkMostColum.Visibility = (cboEstado.SelectedId == 2 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed);

                };
                txtFechaSinSurtir.ControlSiguiente = cboResguardo;
                // Fills the combos before focus moves into the form.
                CargarConfiguracion();
                PaginaBase.CajaTotalRegistros.Text = "";
                // Focus is set after an 800 ms delay.
                txtNombreReporte.Foco(800);
                _cargo = true;
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.AyudaPagina = "Ayuda02-19Ventas-Pedidos-FacturasxSurtir.htm";
                }
                //Predefinido
                ctrlPredefinidoImp.NombrePantalla = "PedidosRemisionesPorSurtir";
                // The predefined control gets the same root and the same type as this page, so it
                // saves and loads the same DataContext object.
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptPendientesPorSurtir);
                
            }
        }

        /// <summary>
        /// Builds the four option lists. Their Ids are sent to the server as numbers (Estado 1-3,
        /// Contenido 1-4, Resguardo 1-3, TipoEntrega 1-3), so changing an Id changes the report
        /// request.
        /// </summary>
        public void CargarConfiguracion()
        {
            // Both ends of the date range start at today.
            txtFechaInicio.Fecha = txtFechaFin.Fecha = DateTime.Today;
            ListaConsultaGenerica lstEstado = new ListaConsultaGenerica();
            lstEstado.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "Surtido",
                Nombre = "Surtido",
                ClaveNombre = "Surtido"
            });
            lstEstado.Add(new ConsultaGenerica()
            {
                Id = 2,
                Clave = "Sin surtir",
                Nombre = "Sin surtir",
                ClaveNombre = "Sin surtir"
            });
            lstEstado.Add(new ConsultaGenerica()
            {
                Id = 3,
                Clave = "Todos",
                Nombre = "Todos",
                ClaveNombre = "Todos"
            });
            cboEstado.ItemsSource = lstEstado;
            cboEstado.SelectedId = 1;
            ListaConsultaGenerica lstContenido = new ListaConsultaGenerica();
            lstContenido.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "A Detalle",
                Nombre = "A Detalle",
                ClaveNombre = "A Detalle"
            });
            lstContenido.Add(new ConsultaGenerica()
            {
                Id = 2,
                Clave = "A Detalle con Costos",
                Nombre = "A Detalle con Costos",
                ClaveNombre = "A Detalle con Costos"
            });
            lstContenido.Add(new ConsultaGenerica()
            {
                Id = 3,
                Clave = "A Totales Por Cliente",
                Nombre = "A Totales Por Cliente",
                ClaveNombre = "A Totales Por Cliente"
            });
            lstContenido.Add(new ConsultaGenerica()
            {
                Id = 4,
                Clave = "A Totales Por Artículo",
                Nombre = "A Totales Por Artículo",
                ClaveNombre = "A Totales Por Artículo"
            });
            cboContenido.ItemsSource = lstContenido;
            cboContenido.SelectedId = 1;
            ListaConsultaGenerica lstResguardos = new ListaConsultaGenerica();
            lstResguardos.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "Solo Resguardos",
                Nombre = "Solo Resguardos",
                ClaveNombre = "Solo Resguardos"
            });
            lstResguardos.Add(new ConsultaGenerica()
            {
                Id = 2,
                Clave = "Sin Resguardos",
                Nombre = "Sin Resguardos",
                ClaveNombre = "Sin Resguardos"
            });
            lstResguardos.Add(new ConsultaGenerica()
            {
                Id = 3,
                Clave = "Todos",
                Nombre = "Todos",
                ClaveNombre = "Todos"
            });
            cboResguardo.ItemsSource = lstResguardos;
            cboResguardo.SelectedId = 1;


            ListaConsultaGenerica lstTipoEntrega = new ListaConsultaGenerica();
            lstTipoEntrega.Add(new ConsultaGenerica()
            {
                Id = 1,
                Clave = "Entrega por nuestra cuenta",
                Nombre = "Entrega por nuestra cuenta",
                ClaveNombre = "Entrega por nuestra cuenta"
            });
            lstTipoEntrega.Add(new ConsultaGenerica()
            {
                Id = 2,
                Clave = "Se lo lleva el Cliente",
                Nombre = "Se lo lleva el Cliente",
                ClaveNombre = "Se lo lleva el Cliente"
            });
            lstTipoEntrega.Add(new ConsultaGenerica()
            {
                Id = 3,
                Clave = "Todos",
                Nombre = "Todos",
                ClaveNombre = "Todos"
            });
            // Unlike the other three combos, no initial selection is set here for cboTipoEntrega.
            cboTipoEntrega.ItemsSource = lstTipoEntrega;
        }

        private void CargarUltimoTeclado()
        {
            string jsonCofiguracionPrevia = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            object ent = null;

            // A non-empty stored text is deserialized into the DataContext. Otherwise a fresh
            // object with defaults is used.
            if (jsonCofiguracionPrevia != "")
            {
                ent = (rptPendientesPorSurtir)JsonManager.ConvertJsonToObject(typeof(rptPendientesPorSurtir), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                LayoutRoot_Fuente.DataContext = ent;

                // Keeps the date field's visibility consistent with the restored Estado, mirroring
                // the cboEstado handler.
                txtFechaSinSurtir.Visibility = (((rptPendientesPorSurtir)ent).Estado == 2 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed);
            }
            else
            {
                // These defaults apply only when nothing was saved. Estado 2 and TipoResguardo 3
                // here differ from the combo defaults set in CargarConfiguracion.
                LayoutRoot_Fuente.DataContext = new rptPendientesPorSurtir()
                {
                    Titulo = "PENDIENTES POR SURTIR",
                    Contenido = 1,
                    Estado = 2,
                    TipoComprobante = "10,30",
                    TipoResguardo = 3,
                    FechaInicio = DateTime.Today,
                    FechaFin = DateTime.Today
                };
            }
            
        }

        void Imprimir()
        {
            // A hidden date is cleared, so the single-date period below and the date parameter are
            // skipped.
            if (txtFechaSinSurtir.Visibility == System.Windows.Visibility.Collapsed)
            {
                txtFechaSinSurtir.Fecha = null;
            }
            if (!_imprimiendo)
            {
                _imprimiendo = true;

                string filtrosMostrar = string.Empty;
                string filtrosProcedure = string.Empty;
                string detalleFiltros = string.Empty;

                // The controls whose values ObtenerFiltros turns into the display text and the
                // procedure filter.
                var controles = new List<object>();

                //Línea 1
                controles.Add(txtFiltroEmpresa);
                controles.Add(txtFiltroSucursal);
                controles.Add(txtFiltroTipoComprobante);
                controles.Add(txtFiltroVendedor);

                //Línea 2
                controles.Add(txtFiltroCliente);
                controles.Add(txtFiltroSerie);
                controles.Add(txtFiltroFolio);

                //Línea 3
                controles.Add(txtFiltroArticulo);

                ServiciosImpresionGenerica _serviciosImp = new ServiciosImpresionGenerica();
                
                if (cboResguardo.SelectedId == 0)
                {
                    cboResguardo.SelectedId = 3;
                }

                _serviciosImp.ObtenerFiltros(out filtrosMostrar, out filtrosProcedure, "tblDocumentosVentasEmitidosDetalle", "", "", controles, false);

                string entidadesAUnir = "";

                entidadesAUnir = entidadesAUnir.Replace("from   where  ", " ");

                // The default period covers the start and end dates. When a date is set in
                // txtFechaSinSurtir, a one-day period built from that date replaces it, with "
                // DEL" rewritten as " AL".
                string periodo = _serviciosImp.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0, false);


                if (txtFechaSinSurtir.Fecha != null)
                {
                    periodo = _serviciosImp.ObtenerRangoFechas(txtFechaSinSurtir.Fecha, txtFechaSinSurtir.Fecha, 0, false);
                    periodo = periodo.Replace(" DEL", " AL");
                }

                // Removes the table clause so only the conditions remain. The longer form with
                // "where" must go first: removing the shorter form first would leave a stray
                // "where".
                filtrosProcedure = filtrosProcedure.Replace("from tblDocumentosVentasEmitidosDetalle where", "");
                filtrosProcedure = filtrosProcedure.Replace("from tblDocumentosVentasEmitidosDetalle", "");
                // The server reads these entries by position, so the order must not change. Dates
                // use yyyyMMdd. Nullable check states become "true", "false", or "" when null. The
                // line filter's Text entries 0-3 are sent separately.
                string[] parametros = 
                                {
                                    filtrosProcedure,
                                    txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"),
                                    txtFechaFin.Fecha.Value.ToString("yyyyMMdd"),
                                    cboContenido.SelectedId.ToString(),
                                    txtNombreReporte.Text  + " " + periodo,
                                    chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower(),                                   
                                    "1",
                                    cboEstado.SelectedId.ToString(),
                                    chkSaltoHojaVendedor.IsChecked.ToString().ToLower(),
                                    chkTipo.IsChecked.ToString().ToLower(),
                                    cboResguardo.SelectedId.ToString(),
                                    entidadesAUnir,
                                    txtFechaSinSurtir.Fecha != null ? txtFechaSinSurtir.Fecha.Value.ToString("yyyyMMdd") : "",
                                    txtFiltroLineas.Text[0],
                                    txtFiltroLineas.Text[1],
                                    txtFiltroLineas.Text[2],
                                    txtFiltroLineas.Text[3],
                                    chkMostColum.IsChecked.ToString().ToLower(),
                                    chkFechaAlSurtimiento.IsChecked.ToString().ToLower(),

                                    //Para la configuración
                                    txtFiltroLineas.Text[0] + "~" + txtFiltroLineas.Text[1] + "~" + txtFiltroLineas.Text[2] + "~" + txtFiltroLineas.Text[3] + "~" + txtFiltroLineas.Text[4] + "~",
                                    txtFiltroLineas.cboLineas.Text,
                                    cboTipoEntrega.SelectedId.ToString()
                                };

                // Stays busy until the response handler clears it.
                busy_pendientes_surtir.IsBusy = true;
                AjaxRequest ajax = new AjaxRequest()
                {
                    Uri = "Ventas/GuardarParametrosComprobantesPendientesSurtir",
                    Params = new Dictionary<string, object>() 
                    { 
                        { "parametros", parametros }
                    },
                    AjaxResponse = (s, a) =>
                    {
                        // On the response: line selections go into the DataContext, the whole
                        // object is saved as JSON for the next visit, the viewer opens, and
                        // printing is unlocked.
                        busy_pendientes_surtir.IsBusy = false;
                        GrabarLineasTemporal();
                        // This runs after GrabarLineasTemporal, so the stored JSON includes the
                        // current line selections.
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext), _nombreArchivoUltimosTecleados);
                        Tools.AbrirVisualizadorReporte(true);
                        _imprimiendo = false;

                    }
                };
                ajax.Request();
            }
        }

        /// <summary>
        /// Copies the level and the four line texts from txtFiltroLineas into the DataContext. It
        /// runs before a predefined save and before the last values are stored.
        /// </summary>
        private void GrabarLineasTemporal()
        {
            ((rptPendientesPorSurtir)LayoutRoot_Fuente.DataContext).IdNivel = txtFiltroLineas.cboLineas.SelectedId;
            ((rptPendientesPorSurtir)LayoutRoot_Fuente.DataContext).Linea1 = txtFiltroLineas.txtFiltroLinea1.Text;
            ((rptPendientesPorSurtir)LayoutRoot_Fuente.DataContext).Linea2 = txtFiltroLineas.txtFiltroLinea2.Text;
            ((rptPendientesPorSurtir)LayoutRoot_Fuente.DataContext).Linea3 = txtFiltroLineas.txtFiltroLinea3.Text;
            ((rptPendientesPorSurtir)LayoutRoot_Fuente.DataContext).Linea4 = txtFiltroLineas.txtFiltroLinea4.Text;
        }

    }
}

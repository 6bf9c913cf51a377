/*
 * Builds the filter screen for the "Listado de Traspasos" report family and sends the chosen
 * parameters to the server before opening the report viewer. The constructor wires each filter box
 * to a shared generic search service, keeps the empresa/sucursal checkboxes consistent, and
 * rejects inverted date ranges. On load, combos are filled and the last-used parameters are
 * restored from isolated storage into the DataContext of LayoutRoot_Fuente. MetodoImprimir later
 * reads that same object, adds a where clause and date range, posts it, and saves it back to
 * storage when the response arrives. The _imprimiendo flag keeps print requests from overlapping.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Net;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Inventario {
    public partial class ListadoTraspasos : PaginaBase {
        #region CAMPOS..............
            /// <summary>
            /// Isolated-storage file that holds the JSON of the last printed parameters;
            /// MetodoImprimir writes it and CargarUltimosTecleados reads it.
            /// </summary>
            string _nombreArchivoUltimosTecleados = "ListadoTraspasos_rptListadoTraspasos.txt";
            /// <summary>
            /// Set at the start of MetodoImprimir and cleared only in the request's response
            /// handler, so print calls made while a request is pending are ignored.
            /// </summary>
            bool _imprimiendo;
        #endregion
        public ListadoTraspasos() {
            InitializeComponent();
            _imprimiendo = false;
            // One search service instance is captured by every filter handler below and shared
            // among them.
            ServiciosBusquedaGenerica servBusquedaGenerica = new ServiciosBusquedaGenerica();
            this.Loaded += new RoutedEventHandler(ListadoTraspasos_Loaded);
            // Each key press forwards the key, the catalog type to search, the target box and the
            // field to match ("Clave" here) to FiltrarBusqueda.
            txtFiltroEmpresaOrigen.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a) {
                servBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresaOrigen, true, null, "Clave");
            });
            txtFiltroSucursalOrigen.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a) {
                servBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursalOrigen, true, null, "Clave");
            });
            txtFiltroEmpresaDestino.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a) {
                servBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresaDestino, true, null, "Clave");
            });
            txtFiltroSucursalDestino.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a) {
                servBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursalDestino, true, null, "Clave");
            });
            txtFiltroSerie.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a) {
                // Unlike the other filters, the serie box passes false, an empty callback, and
                // matches on "Serie" instead of "Clave".
                servBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SerieFolioDocumento), txtFiltroSerie, false, delegate(object aa, EventArgs ss) {
                }, "Serie");
            });
            txtFiltroArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a) {
                servBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true, null, "Clave");
            });
            txtFiltroCategoriaArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a) {
                servBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(CategoriaArticulo), txtFiltroCategoriaArticulo, true, null, "Clave");
            });
           txtFiltroTipoArticulo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a) {
                servBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(TipoArticulo), txtFiltroTipoArticulo, true, null, "Clave");
            });
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object s, KeyEventArgs a) {
                servBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora, true, null, "Clave");
            });
            
            // Advancing past the last filter box prints, the same as the toolbar print button.
            txtFiltroUsuarioElabora.OnControlAdelante += new EventHandler(delegate(object s, EventArgs a) {
                MetodoImprimir();
            });
            // Both combos recompute the title with the current ordering id, so changing either one
            // keeps txtNombreReporte in step with the other.
            cboTipoReporte.ElementoSeleccionado += new EventHandler(delegate(object s, EventArgs a){ DefineTituloReporte(cboOrdenadoPrimeroPor.SelectedId); });
            cboOrdenadoPrimeroPor.ElementoSeleccionado += new EventHandler(delegate(object s, EventArgs a) { DefineTituloReporte(cboOrdenadoPrimeroPor.SelectedId); });
            
            // Focus moves chkEmpresa, then chkSucursal, then cboOrdenadoPrimeroPor.
            this.chkEmpresa.ControlSiguiente = this.chkSucursal;
            // Unchecking empresa also unchecks sucursal, and checking sucursal forces empresa on,
            // so sucursal is never checked alone.
            this.chkEmpresa.Click += new EventHandler(delegate(object s, EventArgs a) { if (!chkEmpresa.IsChecked) { chkSucursal.IsChecked = false; } });
            this.chkSucursal.ControlSiguiente = this.cboOrdenadoPrimeroPor;
            this.chkSucursal.Click += new EventHandler(delegate(object s, EventArgs a) { if (chkSucursal.IsChecked) { chkEmpresa.IsChecked = true; } });

            // The check runs only when both dates are set; if desde is later, the alert's accept
            // clears desde and refocuses it so the user picks again.
            cfFechaDesde.FechaSeleccionada += new EventHandler(delegate(object s, EventArgs a) {
                if (cfFechaDesde.Fecha != null && cfFechaHasta.Fecha != null){
                    if((DateTime)cfFechaDesde.Fecha > (DateTime)cfFechaHasta.Fecha){
                        string Mensage = "La fecha de Inicio no puede ser mayor a la fecha Fin";
                        enumTipoAlerta TipoAlerta = enumTipoAlerta.Informacion;
                        enumTipoSecuenciaBotones SecuenciaBotones = enumTipoSecuenciaBotones._Aceptar;
                        EventHandler OkDelegate = new EventHandler(delegate(object ss, EventArgs aa) {
                            cfFechaDesde.Fecha = null;
                            cfFechaDesde.Foco(100);
                        });

                        CajaAlerta.Mostrar(Mensage, TipoAlerta, SecuenciaBotones, OkDelegate);
                    }
                }
            });

            // Mirror of the desde check: a hasta earlier than desde is cleared and refocused after
            // the alert is accepted.
            cfFechaHasta.FechaSeleccionada += new EventHandler(delegate(object s, EventArgs a) {
                if (cfFechaDesde.Fecha != null && cfFechaHasta.Fecha != null){
                    if((DateTime)cfFechaHasta.Fecha < (DateTime)cfFechaDesde.Fecha){
                        string Mensage = "La fecha Fin no puede ser menor a la fecha de Inicio";
                        enumTipoAlerta TipoAlerta = enumTipoAlerta.Informacion;
                        enumTipoSecuenciaBotones SecuenciaBotones = enumTipoSecuenciaBotones._Aceptar;
                        EventHandler OkDelegate = new EventHandler(delegate(object ss, EventArgs aa) {
                            cfFechaHasta.Fecha = null;
                            cfFechaHasta.Foco(100);
                        });

                        CajaAlerta.Mostrar(Mensage, TipoAlerta, SecuenciaBotones, OkDelegate);
                    }
                }
            });
        }

        /// <summary>
        /// Combos are filled before the stored parameters become the DataContext, and the print
        /// handler is hooked onto the parent page found through the PaginaBase property.
        /// </summary>
        void ListadoTraspasos_Loaded(object sender, RoutedEventArgs e) {
            CargarCombos();
            CargarUltimosTecleados();

            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
            PaginaBase.EsCatalogo = false;
            PaginaBase.Titulo = "Listado de Traspasos";
            PaginaBase.AyudaPagina = "Ayuda04-14Inventarios-Listado-Traspasos-Requisiciones.htm";
			
			// Gives the predefined-print control the screen name, the layout whose DataContext
			// carries the parameters, and the parameter type rptListadoTraspasosUT.
			ctrlPredefinidoImp.NombrePantalla = "ListadoTraspaso";
			ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
			ctrlPredefinidoImp.TipoUI = typeof(rptListadoTraspasosUT);

            this.txtNombreReporte.Foco(150);
        }
        private void cboOrdenadoPrimeroPor_ElementoSeleccionado(object sender, EventArgs e) {

        }
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e) {
            MetodoImprimir();
        }
        /// <summary>
        /// Builds "Listado de {0}" from cboTipoReporte and the ordering id; for example type 3 with
        /// ordenado 2 gives "Listado de Entradas de Traspasos por Categoría". Type 3 with ordenado
        /// 3 or 4, or a type outside 1 to 3, leaves QueSon empty and yields "Listado de ".
        /// </summary>
        private void DefineTituloReporte(int ordenado = 0){
            string QueSon = string.Empty;
            switch (cboTipoReporte.SelectedId)
            {
                case 1:
                    QueSon = "Traspasos";
                    break;
                case 2:
                    QueSon = "Requisiciones";
                    break;
                case 3:
                switch (ordenado){
                        case 1:
                            QueSon = "Salidas de Traspasos por Categoría";
                            break;
                        case 2:
                            QueSon = "Entradas de Traspasos por Categoría";
                            break;
                   }
                 break;
            }

            this.txtNombreReporte.Text = string.Format("Listado de {0}", QueSon);
        }
        /// <summary>
        /// Collects the filter controls, turns them into a where expression, stores it with the
        /// date range in the DataContext object, and posts that object as JSON; the viewer opens
        /// only after the server replies.
        /// </summary>
        private void MetodoImprimir() {
            string strFiltrosAplicados = string.Empty;
            string strFiltrosRptInv = string.Empty;
            string strWhere = string.Empty;
            string Ordenar = string.Empty;

            if (!_imprimiendo) {
                _imprimiendo = true;

                IList<object> listaFiltros = new List<object>();
                listaFiltros.Add(txtFiltroEmpresaOrigen);
                listaFiltros.Add(txtFiltroSucursalOrigen);
                listaFiltros.Add(txtFiltroEmpresaDestino);
                listaFiltros.Add(txtFiltroSucursalDestino);

                listaFiltros.Add(txtFiltroSerie);
                listaFiltros.Add(txtFiltroFolio);
                if (cboTipoTraspaso.SelectedId != 3)
                    listaFiltros.Add(cboTipoTraspaso);

                listaFiltros.Add(txtFiltroArticulo);
                listaFiltros.Add(txtFiltroCategoriaArticulo);
                listaFiltros.Add(txtFiltroTipoArticulo);
                listaFiltros.Add(txtFiltroUsuarioElabora);
                if (cboEstadoTraspaso.SelectedId != 3)
                    listaFiltros.Add(cboEstadoTraspaso);
                
                ServiciosImpresionGenerica servImp = new ServiciosImpresionGenerica();
                // Produces the where text in strFiltrosRptInv using the alias "vd" for the filter
                // controls in listaFiltros.
                servImp.ObtenerFiltros(out strFiltrosRptInv, out strFiltrosAplicados, "rptListaTraspasos", string.Empty, string.Empty, listaFiltros, true, "vd", string.Empty,false);
                // The combo text comes out as a literal comparison; these replacements rewrite it
                // into real conditions, for example choosing "En Transito" turns the text test
                // into SeHizoEntradaMercanciaTraspaso = false. The search strings must match the
                // emitted text exactly or the literal comparison stays in the query.
                strFiltrosRptInv = strFiltrosRptInv.Replace("vd.Venta.SeEntregoMercancia = 'Entregados'", " vd.Venta.SeHizoEntradaMercanciaTraspaso = true ");
                strFiltrosRptInv = strFiltrosRptInv.Replace("vd.Venta.SeEntregoMercancia = 'En Transito'", " vd.Venta.SeHizoEntradaMercanciaTraspaso = false ");
                strFiltrosRptInv = strFiltrosRptInv.Replace("vd.Venta.FechaCancelacion = 'Cancelados'", " vd.Venta.FechaCancelacion is not null ");
                strFiltrosRptInv = strFiltrosRptInv.Replace("vd.Venta.FechaCancelacion = 'Vigentes'", "  vd.Venta.FechaCancelacion is null ");
                
                // The cast relies on CargarUltimosTecleados having set an rptListadoTraspasosUT as
                // the DataContext at load.
                rptListadoTraspasosUT _rpt = (rptListadoTraspasosUT)LayoutRoot_Fuente.DataContext;
                _rpt.StrWhere = strFiltrosRptInv;
                // Date range is taken from the two pickers, already kept in order by the
                // FechaSeleccionada handlers.
                _rpt.RangoFechas = servImp.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

                // The busy indicator stays on until the response handler turns it off.
                busy_comisiones_ventas.IsBusy = true;
                AjaxRequest _ajaxRequest = new AjaxRequest();
                _ajaxRequest.Uri = "Inventarios/GuardarParametrosListadoTraspasos";
                // The whole parameter object, including StrWhere and RangoFechas, travels as JSON
                // under the key "objParametros".
                _ajaxRequest.Params = new Dictionary<string, object>() { { "objParametros", JsonManager.ConvertObjectToJSON(_rpt) } };
                // Runs when the upload completes: it releases the print guard, hides the busy
                // indicator, opens the viewer, then saves the same parameters so the next load
                // restores them.
                _ajaxRequest.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a) {
                    _imprimiendo = false;
                    busy_comisiones_ventas.IsBusy = false;

                    Tools.AbrirVisualizadorReporte(true);
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);

                });
                _ajaxRequest.Request();
            }
        }

        /// <summary>
        /// Each combo gets a fresh ListaConsultaGenerica whose items number their Id from 1 and
        /// repeat one text in Clave, Nombre and ClaveNombre.
        /// </summary>
        private void CargarCombos() {
            ListaConsultaGenerica lst = new ListaConsultaGenerica();
            lst.Add(new ConsultaGenerica() {
                Id = 1,Clave = "A totales",Nombre = "A totales",ClaveNombre = "A totales"}
            );
            lst.Add(new ConsultaGenerica() {Id = 2,Clave = "A detalle",Nombre = "A detalle",ClaveNombre = "A detalle"
            }
            );
            cboContenido.ItemsSource = lst;

            lst = new ListaConsultaGenerica();
            lst.Add(new ConsultaGenerica() {
                Id = 1, Clave = "Empresa/Sucursal Origen - Empresa/Sucursal Destino", Nombre = "Empresa/Sucursal Origen - Empresa/Sucursal Destino", ClaveNombre = "Empresa/Sucursal Origen - Empresa/Sucursal Destino"}
            );
            lst.Add(new ConsultaGenerica() {Id = 2, Clave = "Empresa/Sucursal Destino - Empresa/Sucursal Origen", Nombre = "Empresa/Sucursal Destino - Empresa/Sucursal Origen", ClaveNombre = "Empresa/Sucursal Destino - Empresa/Sucursal Origen"}
            );
            lst.Add(new ConsultaGenerica() { Id = 3, Clave = "Empresa/Sucursal Origen - Folio Origen", Nombre = "Empresa/Sucursal Origen - Folio Origen", ClaveNombre = "Empresa/Sucursal Origen - Folio Origen" }
            );
            lst.Add(new ConsultaGenerica() { Id = 4, Clave = "Empresa/Sucursal Destino - Folio Destino", Nombre = "Empresa/Sucursal Destino - Folio Destino", ClaveNombre = "Empresa/Sucursal Destino - Folio Destino" }
            );
            cboOrdenadoPrimeroPor.ItemsSource = lst;
            
            lst = new ListaConsultaGenerica();
            lst.Add(new ConsultaGenerica() {Id = 1,
                Clave = "Serie - Folio - Código Artículo",
                Nombre = "Serie - Folio - Código Artículo",
                ClaveNombre = "Serie - Folio - Código Artículo"}
            );
            cboOrdenadoDespuesPor.ItemsSource = lst;

            lst = new ListaConsultaGenerica();
            // These Clave texts are the ones MetodoImprimir searches for when it rewrites the
            // where clause.
            lst.Add(new ConsultaGenerica() { Id = 1, Clave = "Entregados", Nombre = "Entregados", ClaveNombre = "Entregados" });
            lst.Add(new ConsultaGenerica() { Id = 2, Clave = "En Transito", Nombre = "En Transito", ClaveNombre = "En Transito" });
            lst.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboTipoTraspaso.ItemsSource = lst;

            lst = new ListaConsultaGenerica();
            // "Vigentes" and "Cancelados" are also matched verbatim by the replacements in
            // MetodoImprimir; Id 3 matches the Cancelado default of 3 in CargarUltimosTecleados.
            lst.Add(new ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            lst.Add(new ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            lst.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoTraspaso.ItemsSource = lst;
            cboEstadoTraspaso.SelectedId = 3;

            lst = new ListaConsultaGenerica();
            lst.Add(new ConsultaGenerica() { Id = 1, Clave = "Listado de Traspasos", Nombre = "Listado de Traspasos", ClaveNombre = "Listado de Traspasos" });
            lst.Add(new ConsultaGenerica() { Id = 2, Clave = "Listado de Requisiciones", Nombre = "Listado de Requisiciones", ClaveNombre = "Listado de Requisiciones" });
            lst.Add(new ConsultaGenerica() { Id = 3, Clave = "Listado de Traspasos por Categoría", Nombre = "Listado de Traspasos por Categoría", ClaveNombre = "Listado de Traspasos por Categoría" });
            cboTipoReporte.ItemsSource = lst;
            // Report type 1 matches TipoReporte = 1 in the default parameters.
            cboTipoReporte.SelectedId = 1;
        }

        /// <summary>
        /// Defaults are set as the DataContext first, so the screen is bound even when no saved
        /// file exists or it fails to deserialize.
        /// </summary>
        private void CargarUltimosTecleados() {
            string _strUltimoTecleo = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptListadoTraspasosUT _fil = new rptListadoTraspasosUT() {
                NombreReporte = "Listado de Traspasos",
                TipoReporte = 1,
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now,
                Contenido = 2,
                OrdenadoPor = 1,
                OrdenadoDespuesPor = 1,
                Estado = 3,
                Cancelado = 3
            };

            LayoutRoot_Fuente.DataContext = _fil;
            // Only non-blank stored text is deserialized; a null result leaves the defaults bound.
            if(_strUltimoTecleo.Trim() != string.Empty){
                _fil = (rptListadoTraspasosUT)JsonManager.ConvertJsonToObject(typeof(rptListadoTraspasosUT), _strUltimoTecleo);
                if (_fil != null){
                    if (_fil.Estado == 0)
                        _fil.Estado = 3;

                    if (_fil.Cancelado == 0)
                        _fil.Cancelado = 3;

                    if (_fil.TipoReporte == 0)
                        _fil.TipoReporte = 1;
                    LayoutRoot_Fuente.DataContext = _fil;
                }
            }
        }
        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia on every access; the
        /// property name hides the type name inside this class, so PaginaBase.Titulo and the like
        /// refer to that parent page.
        /// </summary>
        private PaginaBase PaginaBase {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }
    }
}

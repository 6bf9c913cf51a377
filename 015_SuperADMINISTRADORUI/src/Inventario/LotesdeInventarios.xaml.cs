/*
 * Runs a Silverlight page for looking up inventory lots and showing each lot's movement history
 * and quantity totals. The Loaded handler runs once and sets up the persistence control ctrlAP,
 * the button bar, the key handlers and the article capture mask, then loads a first lot. A lot can
 * be chosen by lot identifier plus Enter, by numeric id plus Enter, by an F2 search, or from the
 * lot popup opened from an article key. Each of these paths sets ctrlAP.Entidad and
 * LayoutRoot_Fuente.DataContext before calling CargarDetalle. CargarDetalle requests the movements
 * for the id shown in txtUID and fills the grid and the total labels through
 * ColocarTotalesLotesDetalle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Cajas;
using SuperADMINISTRADOR.UI.Ventas;
using ExcelLibrary.SpreadSheet;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Clientes;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Comunes;
using SuperADMINISTRADOR.UI.Compras;
using SuperADMINISTRADOR.UI.Estados_de_Cuenta;
using SuperADMINISTRADOR.UI.Inventario;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class LotesdeInventarios : PaginaBase
    {
        #region Propiedades

        /// <summary>
        /// Finds the enclosing page through AdministradorPersistencia.ObtenerPadre on every access;
        /// the result is not cached, so each use repeats the lookup.
        /// </summary>
        PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); } }
        /// <summary>
        /// Used by ObtenerPermisoUsuario to read the connected user's id.
        /// </summary>
        SuperADMINISTRADOR.UI.Home.Principal Principal { get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); } }

        /// <summary>
        /// Silverlight can raise Loaded more than once for the same element, so this flag keeps the
        /// one-time setup in LotesdeInventario_Loaded from running again.
        /// </summary>
        bool _isLoaded = false;
        /// <summary>
        /// Both flags are written only by ObtenerPermisoUsuario, from the first and fourth fields
        /// of its pipe-separated response.
        /// </summary>
        bool _tienePermiso = false;
        bool _consolidado = false;
        bool _esSeleccionGrid = false;
        bool _isLostFocus = false;
        /// <summary>
        /// Used by poplotes_CerrarListaLotes to undo the bar state when the popup closes without a
        /// selection.
        /// </summary>
        BarraBotones Barra { get { return PaginaBase.ObtenerBarraBotones(); } }
        ListaLotesdeInventario _listaLotesdeInvantarioNavegar = new ListaLotesdeInventario();
        bool entroAqui = false;
        /// <summary>
        /// Stays empty until the callback registered in the Loaded handler delivers the mask, so an
        /// Enter pressed earlier formats the key with the empty value.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Reset on every key press in the article box and set on the first search callback, so one
        /// F2 press opens at most one lot popup even if FiltrarBusqueda calls back more than once.
        /// </summary>
        bool _fueF2 = false;
        #endregion

        #region Constructors
        public LotesdeInventarios()
        {
            InitializeComponent();
            
            // Gives the grid an empty list so it has a source before the first lot's movements
            // arrive.
            grdKardex.FuenteDatos = new ListaLotesMovimientosDetalle();
            this.Loaded += new RoutedEventHandler(LotesdeInventario_Loaded);

            // A single search service instance is captured by the key handler and reused on every
            // key press in the article box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            this.txtArticuloLote.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                _fueF2 = false;

                if (a.Key == Key.F2)
                {
                    // The F2 search filters articles by "Clave". When it returns, it opens the lot
                    // popup for the current lot's company and branch with the text now in the
                    // article box.
                    sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtArticuloLote, false, (_d, _a) =>
                    {
                        if (!_fueF2)
                        {
                            _fueF2 = true;
                            var entidad = (LotesdeInventario)ctrlAP.Entidad;

                            var tipoSaldo = Produccion.enumTipoSaldo.ConSaldo;

                            if (chkMostrarSoloLotesconSaldo.IsChecked == true) tipoSaldo = Produccion.enumTipoSaldo.ConSaldo;
                            else tipoSaldo = Produccion.enumTipoSaldo.Todos;

                            var pop = new Produccion.PopupCapturaSalidaLotes(entidad.Empresa.Id, entidad.Sucursal.Id, 0,
                                                                                txtArticuloLote.Text.Trim(), tipoSaldo, true, 0, true);
                            pop.CerrarListaLotes += new EventHandler(poplotes_CerrarListaLotes);
                            pop.Show();
                        }
                    }, "Clave");
                }
                if (a.Key == Key.Enter)
                {
                    entroAqui = true;
                    // Enter first rebuilds the typed article key with the capture mask and writes
                    // it back to the box, so the popup searches with the formatted key.
                    string clave = Servicios.ServiciosArticulo.ArmarClaveFromMascara(txtArticuloLote.Valor.ToString(),_mascaraCapturaClave);
                    txtArticuloLote.Text = clave;

                    var entidad = (LotesdeInventario)ctrlAP.Entidad;

                    var tipoSaldo = Produccion.enumTipoSaldo.ConSaldo;

                    if (chkMostrarSoloLotesconSaldo.IsChecked == true) tipoSaldo = Produccion.enumTipoSaldo.ConSaldo;
                    else tipoSaldo = Produccion.enumTipoSaldo.Todos;

                    // The popup opens only when a lot is already loaded (Id not 0), because the
                    // company and branch fallbacks below read from that lot.
                    if (entidad != null && entidad.Id != 0)
                    {
                        int idEmpresa = cboEmpresa.SelectedId;
                        int idSucursal = cboSucursal.SelectedId;

                        // A combo with no selection (SelectedId 0) falls back to the loaded lot's
                        // own company or branch.
                        if (idEmpresa == 0) idEmpresa = entidad.Empresa.Id;
                        if (idSucursal == 0) idSucursal = entidad.Sucursal.Id;

                        Produccion.PopupCapturaSalidaLotes pop = new Produccion.PopupCapturaSalidaLotes(idEmpresa, idSucursal, 0,
                                                                        txtArticuloLote.Text.Trim(), tipoSaldo, true, 0, true);
                        pop.CerrarListaLotes += new EventHandler(poplotes_CerrarListaLotes);
                        pop.Show();
                    }
                }
            });
        }

        
        #endregion

        #region Events

        void LotesdeInventario_Loaded(object sender, RoutedEventArgs e)
        {

            if (!_isLoaded)
            {
                InicializarAP();

                // The button bar is taken from the page found by starting at txtNumero, not from
                // the Barra property.
                var paginaBase = (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this.txtNumero);
                var barra = paginaBase.ObtenerBarraBotones();

                PaginaBase.MostrarBotonImprimir = false;

                PaginaBase.OcultarImprimir();

                PaginaBase.AyudaPagina = "Ayuda04-08-1Inventarios-ConsultaLOTES.htm";

                grdKardex.TipoEntidadCaptura = typeof(LotesMovimientosDetalle);
                grdKardex.TipoEntidadCapturaLista = typeof(ListaLotesMovimientosDetalle);

                this.lblLotesdelArticulo.Hipervinculo_onClick += new EventHandler(lblLotesdelArticulo_Hipervinculo_onClick);

                // Marking the press as handled keeps it from bubbling to parent elements; the
                // export itself runs on button up.
                this.btnExportar.MouseLeftButtonDown += new MouseButtonEventHandler((s, a) =>
                {
                    a.Handled = true;
                });

                this.btnExportar.MouseLeftButtonUp += new MouseButtonEventHandler(btnExportar_MouseLeftButtonUp);

                // The bar hides modify, delete, print, help, webcam and export and shows only
                // Grabar, so the page works as a lookup.
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Modificar, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Eliminar, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.NoPermitirNuevo, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Grabar, true);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Imprimir, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Ayuda, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Webcam, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Exportar, false);

                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                
                // After a form request completes, RequestManager_FormComplete resets the page and
                // loads the first lot again.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                this.txtLote.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtLote_CajaTexto_KeyDown);
                this.txtUID.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtUID_CajaTexto_KeyDown);
                txtLote.LostFocus += new RoutedEventHandler(txtLote_LostFocus);

                busy_estado_cuenta.IsBusy = false;

                // The mask arrives as the sender of the callback and is stored in its string form.
                EventHandler eh = (send, args) =>
                {
                    _mascaraCapturaClave = send.ToString();
                };

                ServiciosArticulo.ObtenerMascaraCapturaClave(eh);

                // InicializaListaLotes, called next, replaces this DataContext with an empty
                // LotesdeInventario.
                LayoutRoot_Fuente.DataContext = new LotesdeInventarios();

                InicializaListaLotes();

                _isLoaded = true;
            }

        }

        /// <summary>
        /// Enter in the id box searches by numeric id instead of by identifier.
        /// </summary>
        void txtUID_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                BuscarLotedeInventarioporIdentificador(true);
            }
        }

        void txtLote_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the lot popup for the loaded lot's article and inventory account, with the saldo
        /// filter taken from the checkbox. With no lot loaded (null or Id 0) nothing happens.
        /// </summary>
        void lblLotesdelArticulo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            var entidad = (LotesdeInventario)ctrlAP.Entidad;

            var tipoSaldo = Produccion.enumTipoSaldo.ConSaldo;

            if (chkMostrarSoloLotesconSaldo.IsChecked == true) tipoSaldo = Produccion.enumTipoSaldo.ConSaldo;
            else tipoSaldo = Produccion.enumTipoSaldo.Todos;

            if (entidad != null && entidad.Id != 0)
            {
                var pop = new Produccion.PopupCapturaSalidaLotes(entidad.Empresa.Id, entidad.Sucursal.Id, entidad.CuentaInventario.Clave,
                    entidad.Articulo.Clave, tipoSaldo, true, 0, true);
                pop.CerrarListaLotes += new EventHandler(poplotes_CerrarListaLotes);
                pop.Show();
            }
        }

        /// <summary>
        /// The popup reports its result as the sender. For a non-empty list, the first lot becomes
        /// the current entity and its detail is loaded. An empty list changes nothing. A null
        /// sender undoes the button bar.
        /// </summary>
        void poplotes_CerrarListaLotes(object sender, EventArgs e)
        {
            entroAqui = true;

            if (sender != null)
            {
                var lote = (ListaLotesdeInventario)sender;

                if (lote.Count > 0)
                {
                    ctrlAP.Entidad = lote[0];
                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    CargarDetalle();
                }
            }
            else
            {
                Barra.Deshacer();
            }
        }

        void btnExportar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The export title embeds the lot identifier text, e.g. "Listado de Movimientos del
            // Lote : [ A-17 ]".
            grdKardex.Exportar("Listado de Movimientos del Lote : [ " + this.txtLote.Text + " ]");
        }

        void tcLotesdeInventario_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        void grdAcumulados_RenglonClic(object sender, EventArgs e)
        {
            var renglon = (int)sender;
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {

        }

        #endregion

        #region Métodos

        void txtFecha_ctrlFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Enter) || e.Key.Equals(Key.Down))
            {
            }
            else if (e.Key.Equals(Key.Tab))
            {
            }
        }

        /// <summary>
        /// F2 opens a generic search over lots by "Identificador". A picked lot becomes the entity
        /// and its movements load. Focus goes back to the lot box whether or not anything was
        /// picked.
        /// </summary>
        void txtLote_CajaTexto_KeyDown(object a, KeyEventArgs e)
        {
            if (e.Key == Key.F2) // Presiono: F2
            {
                string mensaje = "Debe de indicar una clave de Artículo válida.";
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                sbg.FiltrarBusqueda(e.Key, typeof(LotesdeInventario), this.txtLote, false, (s, args) =>
                {
                    if (s != null)
                    {
                        _esSeleccionGrid = true;
                        ctrlAP.Entidad = (LotesdeInventario)s;
                        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;

                        CargarDetalle();
                    }
                    this.txtLote.Foco(0);
                }, "Identificador");
            }
            else if (e.Key == Key.Enter) // Boton considerado como ACEPTAR
            {
                BuscarLotedeInventarioporIdentificador();
            }
        }


        void tcKardex_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        void btnEnviar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Navigation is cancelled while the company changes. If the text differs from the previous
        /// value, the branch combo reloads filtered by the new company id, and the reload callback
        /// turns navigation back on and focuses the branch. Otherwise only the branch gets focus
        /// and navigation stays cancelled.
        /// </summary>
        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboEmpresa.CancelarNavegacion = true;
            if (cboEmpresa.ValorAnterior.ToString() != cboEmpresa.Text)
                cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, delegate(object s, EventArgs a)
                {
                    cboEmpresa.CancelarNavegacion = false;
                    cboSucursal.Foco();
                });
            else
            {
                cboSucursal.Foco();
                
            }
        }

        #endregion

        #region Métodos Generales

        void InicializaListaLotes()
        {
            // A blank lot is bound first so the fields have a source while ctrlAP.ObtenerEntidad
            // runs a key search with 0 and an empty key.
            LayoutRoot_Fuente.DataContext = new LotesdeInventario();
            ctrlAP.Entidad = LayoutRoot_Fuente.DataContext;

            ctrlAP.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.BusquedaClave, 0, "", busy_estado_cuenta, delegate(object ssss, EventArgs aaaa)
            {
                // If the search leaves the entity with Id 0, there are no lots, so a warning is
                // shown and focus returns to the lot box once it closes. The record count is
                // refreshed in either case.
                if (((LotesdeInventario)((AdministradorPersistencia)ssss).Entidad).Id == 0)
                {
                    string mensaje = "No hay Lotes de Inventario que consultar.";
                    VelleLio.Silverlight.Controls.enumTipoAlerta tipoAlerta = VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia;
                    VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones tipoSecuenciaBotones = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Default;

                    VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(mensaje, tipoAlerta, tipoSecuenciaBotones, delegate(object oo, EventArgs pp) { txtLote.Foco(); });
                }
                ctrlAP.TotalRegistros();
            });
        }


        /// <summary>
        /// Clears the busy indicator, refreshes the count and reloads the first lot, so the page
        /// returns to its initial state after each completed form request.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_estado_cuenta.IsBusy = false;
            ctrlAP.TotalRegistros();
            LayoutRoot_Fuente.DataContext = new LotesdeInventarios();

            InicializaListaLotes();
        }

        /// <summary>
        /// Sets up ctrlAP to persist LotesdeInventario entities with "Identificador" as the key
        /// property and txtLote as both the key control and the focus control.
        /// </summary>
        void InicializarAP()
        {
            this.ctrlAP.Busy = this.busy_estado_cuenta;
            this.ctrlAP.TipoEntidad = typeof(LotesdeInventario);
            this.ctrlAP.TipoEntidadLista = typeof(ListaLotesdeInventario);

            this.ctrlAP.ControlFoco = "txtLote";
            this.ctrlAP.PropiedadClave = "Identificador";

            this.ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);

            this.ctrlAP.ControlClave = "txtLote";

            this.ctrlAP.ResultadoClaveSiguiente += new EventHandler((s, a) => this.txtLote.Foco(0));
            this.ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            // Generic search results are shown under the "Inventarios-Lotes" search definition.
            this.ctrlAP.ResultadoBusquedaGenerica += new EventHandler((s, a) => { ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Inventarios-Lotes"); });
        }

        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Descripcion comes back with double quotes encoded as "_comilla_", so this restores
            // them before binding; e.g. "Tubo 3_comilla_" becomes "Tubo 3\"".
            if (((LotesdeInventario)ctrlAP.Entidad).Descripcion != null)
            {
                ((LotesdeInventario)ctrlAP.Entidad).Descripcion = ((LotesdeInventario)ctrlAP.Entidad).Descripcion.Replace("_comilla_", "\"");
            }

            LayoutRoot_Fuente.DataContext = (LotesdeInventario)ctrlAP.Entidad;
            var barra = PaginaBase.ObtenerBarraBotones();
            
            // The bar leaves edit mode before the detail loads.
            barra.ModificarBarra(false);
            CargarDetalle();
        }

        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Pinta los totales en los controles correspondientes
        /// </summary>
        /// <param name="lista">Contiene la lista de LotesMovimientoDetalle que se solicito a la capa core </param>
        void ColocarTotalesLotesDetalle(List<LotesMovimientosDetalle> lista)
        {
            // The quantity totals come from the first row's Lote and are not summed from the rows.
            // For example, original 100, entries 20 and exits 35 give a current balance of 85,
            // shown as "85.00". The format groups thousands and shows two to six decimals, e.g.
            // 1234.5 becomes "1,234.50".
            if (lista.Count > 0)
            {
                decimal saldoInicial = 0; decimal entradaTotal = 0; decimal salidaTotal = 0;

                saldoInicial = lista[0].Lote.CantidadOriginal;
                entradaTotal = lista[0].Lote.CantidadEnEntradas;
                salidaTotal = lista[0].Lote.CantidadEnSalidas;

                lblTotalSaldoAnteriorAuxiliar.Text = saldoInicial.ToString("#,##0.00####");
                lblTotalEntradasAuxiliar.Text = entradaTotal.ToString("#,##0.00####");
                lblTotalSalidasAuxiliar.Text = salidaTotal.ToString("#,##0.00####");
                lblSaldoActualAuxiliar.Text = (saldoInicial + entradaTotal - salidaTotal).ToString("#,##0.00####");
                
                // When every row has a MovimientoInventarioDetalle, rows are classed by concept
                // key: 100 or less counts as an entry, above 100 as an exit. Otherwise the rows'
                // "E"/"S" flag is used. Rows with Cantidad 0 are not counted either way, so keys
                // 5, 120 and 130 with non-zero quantities give 1 entry and 2 exits.
                if (lista.Where(p=>p.MovimientoInventarioDetalle == null).Count() == 0)
                {
                    lblNumeroEntradas.Text = lista.Where(p => p.Cantidad != 0 && p.MovimientoInventarioDetalle.ConceptoEntradaSalida.Clave <= 100).Count().ToString();
                    lblNumeroSalidas.Text = lista.Where(p => p.Cantidad != 0 && p.MovimientoInventarioDetalle.ConceptoEntradaSalida .Clave > 100).Count().ToString();
                }
                else
                {
                    lblNumeroEntradas.Text = lista.Where(p => p.Cantidad != 0 && p.EsEntradaSalida == "E").Count().ToString();
                    lblNumeroSalidas.Text = lista.Where(p => p.Cantidad != 0 && p.EsEntradaSalida == "S").Count().ToString();
                }


            }
            else
            {
                // An empty movement list blanks all six labels rather than showing zeros.
                lblTotalSaldoAnteriorAuxiliar.Text = string.Empty;
                lblTotalEntradasAuxiliar.Text = string.Empty;
                lblTotalSalidasAuxiliar.Text = string.Empty;
                lblSaldoActualAuxiliar.Text = string.Empty;
                lblNumeroEntradas.Text = string.Empty;
                lblNumeroSalidas.Text = string.Empty;
            }
        }

        /// <summary>
        /// Verifica si el usuario tiene permiso de consolidado
        /// </summary>
        /// <param name="callback">Se ejecuta cuando la peticion es completada</param>
        void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>() { { "idUsuario", Principal.DatosConexion.idUsuario } },
                AjaxResponse = (s, a) =>
                {
                    // The reply is pipe-separated text: field 0 is parsed as the general
                    // permission and field 3 as the consolidated permission. The callback then
                    // runs with a null sender.
                    string[] response = a.Result.Split('|');
                    _tienePermiso = bool.Parse(response[0]);

                    _consolidado = bool.Parse(response[3]);

                    callback(null, new EventArgs());
                }
            }.Request();
        }

        void ObtenerRutasReportes(EventHandler cb)
        {
        }

        void ObtenerConfiguracionPorEmpresaSucursal(EventHandler cb)
        {
            string mensaje = "";
            string aNombreDe = "";

            new AjaxRequest()
            {
                // Requests the global configuration for company 1 and branch 1. Only two fields
                // are kept; either one stays an empty string if absent. Both are passed back as
                // the sender, as an object array in the order message then name.
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>() { { "idEmp", 1 }, { "idSuc", 1 } },
                AjaxResponse = (s, a) =>
                {
                    var lista = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);

                    foreach (var item in lista)
                    {
                        if (item.Campo == "DiversosLotesdeInventarioHTML") mensaje = item.Valor;
                        if (item.Campo == "DiversosLotesdeInventarioANombreDe") aNombreDe = item.Valor;
                    }
                    cb(new object[] { mensaje, aNombreDe }, new EventArgs());
                }
            }.Request();
        }

        void CargarDetalle(bool esNavegacion = false, bool esLoaded = false, EventHandler cb = null, bool CliPro = false)
        {
            var entidad = (LotesdeInventario)ctrlAP.Entidad;

            new AjaxRequest()
            {
                // The lot id is parsed from txtUID, so the binding must already show the new lot's
                // id; every caller sets DataContext before calling this.
                Uri = "Inventarios/ObtenerDetalledeMovimientosPorLote",
                Params = new Dictionary<string, object>() { { "idLote", int.Parse(txtUID.Valor.ToString()) } },
                AjaxResponse = (s, a) =>
                {
                    // An empty reply empties the grid but leaves the total labels as they were.
                    // The busy indicator is cleared in both branches.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var listaDetalle = (List<LotesMovimientosDetalle>)JsonManager.ConvertJsonToObject(typeof(List<LotesMovimientosDetalle>), a.Result);
                        grdKardex.FuenteDatos = listaDetalle;

                        ColocarTotalesLotesDetalle(listaDetalle);
                    }
                    else
                    {
                        grdKardex.FuenteDatos = new List<LotesMovimientosDetalle>();
                    }

                    busy_estado_cuenta.IsBusy = false;
                }
            }.Request();
        }

        void BuscarLotedeInventarioporIdentificador(bool porUID = false)
        {
            // The current lot is saved before the request so the boxes can be restored if nothing
            // is found.
            var loteActual = (LotesdeInventario)ctrlAP.Entidad;

            busy_estado_cuenta.IsBusy = true;

            txtLote.CancelarNavegacion = true;

            string parametro = "identificador";
            string valor = txtLote.Valor;
            string uri = "Inventarios/BuscarLotedeInventarioporIdentificador";

            // Searching by id uses a different endpoint and sends the txtUID value under "id";
            // otherwise the txtLote value goes under "identificador".
            if (porUID)
            {
                uri = "Inventarios/BuscarLotedeInventarioporId";
                parametro = "id";
                valor = txtUID.Valor;
            }

            new AjaxRequest()
            {
                Uri = uri,
                Params = new Dictionary<string, object>() { { parametro, valor } },

                AjaxResponse = (s, a) =>
                {
                    busy_estado_cuenta.IsBusy = false;
                    

                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var lista = (List<LotesdeInventario>)JsonManager.ConvertJsonToObject(typeof(List<LotesdeInventario>), a.Result);

                        // A non-empty reply holding an empty list changes nothing beyond clearing
                        // the busy indicator.
                        if (lista.Count > 0)
                        {
                            var loteInventario = lista[0];
                            ctrlAP.Entidad = loteInventario;
                            // IdAnterior records the loaded lot's id in ctrlAP alongside the
                            // entity.
                            ctrlAP.IdAnterior = loteInventario.Id;
                            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            

                            ctrlAP.TotalRegistros();

                            _isLostFocus = false;

                            CargarDetalle();
                            var barra = PaginaBase.ObtenerBarraBotones();

                            this.txtLote.Foco();
                            this.ctrlAP.OcultarNuevo();
                        }
                    }

                    else
                    {
                        string mensaje = "No se encontro LOTE con los datos Indicados";
                        VelleLio.Silverlight.Controls.enumTipoAlerta tipoAlerta = VelleLio.Silverlight.Controls.enumTipoAlerta.Advertencia;
                        VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones tipoSecuenciaBotones = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Default;

                        // After the not-found alert closes, a one-second one-shot timer puts the
                        // previous lot's id back into txtUID and the current entity's identifier
                        // back into txtLote, so the boxes match the lot still shown.
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(mensaje, tipoAlerta, tipoSecuenciaBotones, delegate(object y, EventArgs x)
                        {
                            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000,new EventHandler((p, k) =>
                                {
                                    
                                    this.txtUID.Valor = loteActual.Id.ToString();
                                    this.txtUID.Text = loteActual.Id.ToString();

                                    this.txtLote.Valor = ((LotesdeInventario)ctrlAP.Entidad).Identificador;
                                    this.txtLote.Text = ((LotesdeInventario)ctrlAP.Entidad).Identificador;
                                }));
                        });

                        _isLostFocus = false;

                        this.txtLote.Foco(0);
                    }
                }
            }.Request(RequestManager: RequestManager);

        }


        /// <summary>
        /// Behaves like cboEmpresa_ElementoSeleccionado when the company text changed. When it did
        /// not, navigation stays cancelled and focus does not move.
        /// </summary>
        void cboEmpresa_ElementoSeleccionado_1(object sender, EventArgs e)
        {
            cboEmpresa.CancelarNavegacion = true;
            if (cboEmpresa.ValorAnterior.ToString() != cboEmpresa.Text)
                cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, delegate(object s, EventArgs a)
                {
                    cboEmpresa.CancelarNavegacion = false;
                    cboSucursal.Foco();
                });

        }

        #endregion

    }
}

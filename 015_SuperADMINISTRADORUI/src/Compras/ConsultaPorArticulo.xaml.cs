/*
 * Looks up one article by key for a chosen company and branch and shows its details, price lists,
 * purchase history, costs and stock per warehouse. On load the page fetches the key mask, trims
 * the host toolbar and asks for the user's permissions; the no-cost permission hides every cost
 * control. When the host form completes, session data fills the company and branch combos, and
 * choosing a branch calls BuscarOpcionesEspeciales, which turns a pipe-separated reply into column
 * widths and flags. A key typed with a navigation key, picked from the catalog or chosen in the F2
 * search runs BuscarArticuloServicio, which chains requests: article, price lists, purchases,
 * costs, then stock per warehouse. The flags set by the configuration and permission replies are
 * only read when later replies are shown, so they apply only to lookups made after those replies
 * arrive.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Input;
using System.Collections;
using System.ServiceModel;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ConsultaPorArticulo : PaginaBase
    {
        /// <summary>
        /// Walks the parent chain again on every access rather than caching the result; the as-cast
        /// gives null when the found parent is not a PaginaBase.
        /// </summary>
        private PaginaBase PaginaBase { get { return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "") as PaginaBase; } }
        /// <summary>
        /// Host page that supplies the session data in DatosConexion and opens other screens by
        /// name.
        /// </summary>
        private Principal PaginaPrincipal { get { return AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "") as Principal; } }
        /// <summary>
        /// Capture mask for article keys, filled when ObtenerMascaraCapturaClave replies; until
        /// then ArmarClaveFromMascara gets an empty mask.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Set by Escape so the same key event skips the lookup; reset at the end of every key
        /// event.
        /// </summary>
        private bool _isLostFocus;
        /// <summary>
        /// Global-cost setting from slot 7 of the configuration reply; ObtenerCostoGlobal only
        /// requests the global cost when this is true.
        /// </summary>
        private bool _costoGlobal;
        /// <summary>
        /// Set from slot 8 of the permission reply; when true, cost controls are collapsed and the
        /// global cost is never made visible.
        /// </summary>
        private bool _noUsarCosto;
        /// <summary>
        /// Slot 0 of the configuration reply; decides whether price-list columns 7 to 10 get width
        /// 75 or 0.
        /// </summary>
        private bool _MostrarColumnaPrecioConDescuento;
        /// <summary>
        /// Slot 1 of the configuration reply; picks UltimoCosto instead of CostoCompra for the
        /// last-purchase cost box.
        /// </summary>
        private bool _CostoUltCompProrrateado;
        /// <summary>
        /// Slot 2 of the configuration reply; picks CostoListaPrecio instead of UltimoCosto for the
        /// replacement cost box.
        /// </summary>
        private bool _UsarCostoDeListaPrecio;
        /// <summary>
        /// Id of the last article found, read by the purchases-by-supplier popup.
        /// </summary>
        private long idart;
        /// <summary>
        /// Session company and branch, set in RequestManager_FormComplete and sent to the generic
        /// search and the cost request.
        /// </summary>
        int idEmpresaSesion;
        int idSucursalSesion;

        /// <summary>
        /// Account id from slot 3 of the configuration reply, passed to the generic article search.
        /// </summary>
        int idcuentaparaExistencia;

        /// <summary>
        /// Only wires events here; the rest of setup waits for Loaded because it needs the parent
        /// page, which is reached through the visual tree.
        /// </summary>
        public ConsultaPorArticulo()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(ListaDePrecio_Loaded);

            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            cboEmpresas.Hipervinculo_onClick += new EventHandler(cboEmpresas_Hipervinculo_onClick);
            cboSucursales.Hipervinculo_onClick += new EventHandler(cboSucursales_Hipervinculo_onClick);

            txtClave.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtClave_CajaTexto_KeyDown);

            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            txtClave.CajaTexto_SeleccionListaCatalogo += new EventHandler(txtClave_CajaTexto_SeleccionListaCatalogo);
        }
        /// <summary>
        /// True while a lookup started from a catalog pick is pending, so the key handler does not
        /// start a second one; cleared when the article reply arrives.
        /// </summary>
        bool _buscaLista;
        /// <summary>
        /// The sender arrives as an object array and element 1 is taken as the chosen key.
        /// </summary>
        void txtClave_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
        {
            _buscaLista = true;
            txtClave.Text = ((object[])sender)[1].ToString();
            BuscarArticuloServicio();
        }
        /// <summary>
        /// Loads the configuration for the new company and branch with an empty callback, then
        /// points the key box catalog at that pair and reloads it.
        /// </summary>
        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            BuscarOpcionesEspeciales(cboEmpresas.SelectedId, cboSucursales.SelectedId, (aaa, sss) => { });
            txtClave.IdEmpresa = cboEmpresas.SelectedId;
            txtClave.IdSucursal = cboSucursales.SelectedId;
            txtClave.CargarCatalogo(null);
        }

        #region Evento
        /// <summary>
        /// Registers for the host form's completion, which fills the combos, then starts the mask
        /// request, sets up the toolbar and asks for permissions.
        /// </summary>
        void ListaDePrecio_Loaded(object sender, RoutedEventArgs e)
        {
            if(PaginaBase != null)
            {
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                PaginaBase.AyudaPagina = "Ayuda02-17-3Ventas-ConsultaporArticulo.htm";
            }
            // The busy indicator covers only the mask request.
            busy_cuentaCXC.IsBusy = true;
            ServiciosArticulo.ObtenerMascaraCapturaClave( (mascara, aa) => {
                busy_cuentaCXC.IsBusy = false;
                _mascaraCapturaClave = mascara.ToString();
            });
            InicializarAP();
            gridListaPrecio.TipoEntidadCaptura = typeof(MantenimientoDetalleDeListaDePrecio);
            gridListaPrecio.TipoEntidadCapturaLista = typeof(ListaMantenimientoDetalleDeListaDePrecio);
            // The callback runs after the permission reply has set _noUsarCosto.
            ObtenerPermisoUsuario((ss, ee) => {
                if(_noUsarCosto)
                {
                    gridExistenciaAlmacen.TipoEntidadCaptura = typeof(ExistenciaArticuloCompra);
                    gridExistenciaAlmacen.TipoEntidadCapturaLista = typeof(IList<ExistenciaArticuloCompra>);
                    // Removes the fifth column (index 4) from the stock grid before rebuilding it,
                    // and the following lines collapse the purchases tree and every cost box.
                    gridExistenciaAlmacen.Columnas.RemoveAt(4);
                    gridExistenciaAlmacen.IniciarGrid();
                    TreeCompras.Visibility = System.Windows.Visibility.Collapsed;
                    txtCostoPromedio.Visibility = System.Windows.Visibility.Collapsed;
                    txtCostoReposicion.Visibility = System.Windows.Visibility.Collapsed;
                    txtCostoUltCompra.Visibility = System.Windows.Visibility.Collapsed;
                    txtFechaUltCompra.Visibility = System.Windows.Visibility.Collapsed;
                    txtCostoGlobal.Visibility = System.Windows.Visibility.Collapsed;
                    lblAyudaCosto.Visibility = System.Windows.Visibility.Collapsed;
                    brdCompras.Visibility = System.Windows.Visibility.Collapsed;
                    txtUbicacion.Visibility = System.Windows.Visibility.Collapsed;
                    ctrlGrid2.Visibility = System.Windows.Visibility.Collapsed;
                }
                
            });
            // Clears the host's record counter and hides its print button, since this page shows
            // no record list.
            PaginaBase.CajaTotalRegistros.Text = "";
            PaginaBase.MostrarBotonImprimir = false;
        }

        /// <summary>
        /// Opens the configuration popup for the currently selected company and branch.
        /// </summary>
        void ConsultaPorArticulo_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            var popup = new PopupConsultaPorArtConfiguracion(cboEmpresas.SelectedId, cboSucursales.SelectedId);
            popup.Show();
        }

        void MantenimientoListaDePrecio_btnNuevo_onClickNormal(object sender, EventArgs e)
        {
            var popUp = new ListaMantenimientoDetalleDeListaDePrecio();
        }

        #endregion
        #region Combo
        /// <summary>
        /// A zero id means no company is selected, so branches are only reloaded for a real
        /// company; with company 3 the filter ends in "Empresa.Id=3".
        /// </summary>
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            if(cboEmpresas.SelectedId != 0)
                cboSucursales.Recargar("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null and entidad.Empresa.Id="+cboEmpresas.SelectedId,
                    (s, a) => {
                        // When the company has exactly one branch it is selected at once, its
                        // configuration is loaded and focus moves to the key box.
                        if(((ListaConsultaGenerica)cboSucursales.ItemsSource).Count() == 1)
                        {
                            cboSucursales.SeleccionarPrimerItem();
                            cboSucursales.SelectedId = ((ListaConsultaGenerica)cboSucursales.ItemsSource)[0].Id;
                            BuscarOpcionesEspeciales(cboEmpresas.SelectedId, cboSucursales.SelectedId, (aaa, sss) => { });
                            txtClave.Foco(1);
                        }
                    });
           
        }

        /// <summary>
        /// Opens the companies screen through the host page.
        /// </summary>
        void cboEmpresas_Hipervinculo_onClick(object sender, EventArgs e)
        {
           PaginaPrincipal.AbrirPantalla("Empresas");
        }

        void cboSucursales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Sucursales");
        }
        #endregion
        #region Obtener Busqueda
        /// <summary>
        /// Opens the generic SQL article search seeded with the current key, session company and
        /// branch and the configured account; a pick writes the key and runs the lookup, and the
        /// other callback refocuses the box with Foco(250).
        /// </summary>
        private void ObtenerBusquedaArticulos(CajaTexto txtArticulo)
        {
            ServiciosArticulo.BusquedaGenericaSQL(
                (a, s) =>
                {
                    txtArticulo.Text = ((ArticuloServicio)a).Clave;
                    BuscarArticuloServicio();
                },
                (sa, saa) => { txtArticulo.Foco(250); }, "", true, txtClave.Valor, true,idEmpresaSesion,idSucursalSesion, idcuentaparaExistencia);
        }
        #endregion
        #region Claves
        /// <summary>
        /// F2 opens the search, Escape suppresses the lookup for this event, and any other
        /// navigation-next key looks the key up.
        /// </summary>
        private void txtClave_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            ServiciosBusquedaGenerica _busquedas = new ServiciosBusquedaGenerica();
            //al presionar F2
            if (e.Key.Equals(Key.F2))
            {
                ObtenerBusquedaArticulos(txtClave);
            }
            //al presionar Escape
            if (e.Key.Equals(Key.Escape))
            {
                _isLostFocus = true;
            }

            // The lookup runs only if Escape was not pressed, the key counts as navigation-next
            // for Tools, no catalog pick is pending and the catalog dropdown is closed.
            if (!_isLostFocus && Tools.teclaNavegacionSiguiente(e) && !_buscaLista && !txtClave.IsOpen)
            {
                // The typed key is rebuilt through the mask and written to both Text and Valor, so
                // the value sent to the server matches what is shown.
                string claveArmada = ServiciosArticulo.ArmarClaveFromMascara(txtClave.Valor.ToString(), _mascaraCapturaClave);
                txtClave.Text = claveArmada;
                txtClave.Valor = claveArmada;
                BuscarArticuloServicio();
            }

            // Reset so the next key event is judged on its own.
            _isLostFocus = false;
        }
        #endregion
        #region Listas de Precio
        /// <summary>
        /// Returns detached copies: each detail is cloned by a JSON round trip, its Id set to 0 and
        /// its ListaDePrecio replaced by a new empty one; an empty list gives an empty result, and
        /// input that is not a List of details makes the cast throw InvalidCastException.
        /// </summary>
        public List<MantenimientoDetalleDeListaDePrecio> obtenerDetalle(dynamic detalle)
        {
            List<MantenimientoDetalleDeListaDePrecio> lit = new List<MantenimientoDetalleDeListaDePrecio>();
            List<MantenimientoDetalleDeListaDePrecio> litRet = new List<MantenimientoDetalleDeListaDePrecio>();
            lit = (List<MantenimientoDetalleDeListaDePrecio>)detalle;

            for (int i = 0; i < lit.Count; i++)
            {
                string json = "";
                json = JsonManager.ConvertObjectToJSON(lit[i]);
                MantenimientoDetalleDeListaDePrecio ben = new MantenimientoDetalleDeListaDePrecio();
                ben = (MantenimientoDetalleDeListaDePrecio)JsonManager.ConvertJsonToObject(typeof(MantenimientoDetalleDeListaDePrecio), json);
                ben.Id = 0;
                ben.ListaDePrecio = new ListaDePrecio();
                litRet.Add(ben);

            }
            return litRet;
        }

        /// <summary>
        /// Posts the serialized details to the price-list save action with the copy flag; on any
        /// reply the button bar leaves edit mode, and the reply text is not read.
        /// </summary>
        void GrabarMantenimientoListaPrecio(string strDetalle, int idListaPrecio,bool esCopia = false)
        {
        
            AjaxRequest aj = new AjaxRequest()
            {
                Uri = "Compras/GuardarListaDePrecio",
                Params = new Dictionary<string, object>(){
                                {"idListaPrecio", idListaPrecio},                            
                                {"detalles" , strDetalle},
                                {"esCopia", esCopia },
                },

                AjaxResponse = (se, ar) =>
                {
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                }
            };
            aj.Request();
        }
        #endregion
        #region Opcion Lista de Precio

        /// <summary>
        /// Hooks the AP control to the shared busy indicator and the detail types, and routes its
        /// generic-search result to the standard search window.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_cuentaCXC;
            ctrlAP.TipoEntidad = typeof(MantenimientoDetalleDeListaDePrecio);
            ctrlAP.TipoEntidadLista = typeof(ListaMantenimientoDetalleDeListaDePrecio);
            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) =>
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Mantenimiento de Lista de Precio", "");
            };
            ctrlAP.ControlValidarDuplicado = "txtNombre";


            // Hides every toolbar button except Configuration, which stays visible and is wired to
            // the configuration popup.
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnNuevo, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnEliminar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnGrabar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnBuscarGenerico, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnImprimir, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnCerrar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnBuscar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnExportar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnImportar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnCancelar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnEditar, false);
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnConfiguracion, true);
            PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += new EventHandler(ConsultaPorArticulo_btnConfiguracion_onClick);
            PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += new EventHandler(MantenimientoListaDePrecio_btnNuevo_onClickNormal);
        }
        #endregion
        #region Metodos
        /// <summary>
        /// Copies the session company and branch into the fields and key box and loads the catalog
        /// before filling the combos.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            idEmpresaSesion = this.PaginaPrincipal.DatosConexion.idEmpresa;
            idSucursalSesion = this.PaginaPrincipal.DatosConexion.idSucursal;
            txtClave.IdEmpresa = idEmpresaSesion;
            txtClave.IdSucursal = idSucursalSesion;

            txtClave.CargarCatalogo(null);
            // With a single company it is selected and its branches loaded; a single branch is
            // then selected, its configuration loaded and the key box focused in the callback,
            // otherwise focus goes to the branch combo.
            if (cboEmpresas.Count == 1)
            {
                cboEmpresas.SelectedId = ((ListaConsultaGenerica)cboEmpresas.ItemsSource)[0].Id;
                cboSucursales.Recargar("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null and entidad.Empresa.Id=" + cboEmpresas.SelectedId,
                    (ss, ee) => {
                        if (cboSucursales.Count == 1)
                        {
                            cboSucursales.SelectedId = ((ListaConsultaGenerica)cboSucursales.ItemsSource)[0].Id;
                            BuscarOpcionesEspeciales(cboEmpresas.SelectedId, cboSucursales.SelectedId, (aaa, sss) => { txtClave.Foco(1); });
                            return;
                        }
                        cboSucursales.Foco(1);
                    });
                    // Focuses the branch combo as soon as the reload is started, separately from
                    // the focus set in the reload callback.
                    cboSucursales.Foco(1);
            }
            else
            {
                // With several companies the session company is selected and its branches loaded
                // the same way.
                cboEmpresas.SelectedId = idEmpresaSesion;
                cboSucursales.Recargar("entidad.CodigoCatalogoEmpresa = null and entidad.CodigoCatalogoSucursal = null and entidad.Empresa.Id=" + cboEmpresas.SelectedId,
                    (ss, ee) => {
                        if (cboSucursales.Count == 1)
                        {
                            cboSucursales.SelectedId = ((ListaConsultaGenerica)cboSucursales.ItemsSource)[0].Id;
                            BuscarOpcionesEspeciales(cboEmpresas.SelectedId, cboSucursales.SelectedId, (aaa, sss) => { txtClave.Foco(1); });
                            return;
                        }
                        cboSucursales.Foco(1);
                    });
            }
        }
        /// <summary>
        /// Opens the price-list screen through the host page.
        /// </summary>
        void cboListadePrecio_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Lista de Precio");
        }
        #endregion
        #region EXTRA
        /// <summary>
        /// The reply's message holds pipe-separated slots read as 0 to 2 flags, 3 account id, 4 to
        /// 6 stock column widths and 7 the global-cost flag, and each is parsed with bool.Parse,
        /// int.Parse or Double.Parse, which throw on bad text.
        /// </summary>
        private void BuscarOpcionesEspeciales(int idEmpresa, int idSucursal, EventHandler callback)
        {
            AjaxRequest aj = new AjaxRequest()
            {
                Uri = "Compras/ObtenerConfiguracionesConsultaArticuloSL",
                Params = new Dictionary<string, object>(){
                                {"iEmpresa", idEmpresa},
                                {"iSucursal", idSucursal }
                },

                AjaxResponse = (s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // For a message "true|false|true|12|150|0|80|true", discount columns get width
                    // 75, the prorated cost is off, the list-price cost is on, the account is 12,
                    // stock column 1 gets 150, column 2 keeps its width because 0 is not positive,
                    // column 0 gets 80 and the global cost is on.
                    string[] configs = result.message.Split('|');
                    _MostrarColumnaPrecioConDescuento = bool.Parse(configs[0]);
                    _CostoUltCompProrrateado = bool.Parse(configs[1]);
                    _UsarCostoDeListaPrecio = bool.Parse(configs[2]);
                    // Columns 7 to 10 of the price-list grid are hidden by zero width or shown at
                    // 75, and the grid is rebuilt either way so the widths take effect.
                    if( !_MostrarColumnaPrecioConDescuento )
                    {
                        gridListaPrecio.Columnas[7].Width = 0;
                        gridListaPrecio.Columnas[8].Width = 0;
                        gridListaPrecio.Columnas[9].Width = 0;
                        gridListaPrecio.Columnas[10].Width = 0;
                        gridListaPrecio.IniciarGrid(false, true);
                    }
                    else
                    {
                        gridListaPrecio.Columnas[7].Width = 75;
                        gridListaPrecio.Columnas[8].Width = 75;
                        gridListaPrecio.Columnas[9].Width = 75;
                        gridListaPrecio.Columnas[10].Width = 75;
                        gridListaPrecio.IniciarGrid(false, true);
                    }

                    if(configs[3] != null)
                    {
                       idcuentaparaExistencia = int.Parse(configs[3]);
                    }

                    // A width is applied only when positive; zero or a negative value keeps the
                    // designed width of that stock column.
                    if (configs[4] != null && Double.Parse(configs[4]) > 0)
                    {
                        gridExistenciaAlmacen.Columnas[1].Width = Double.Parse(configs[4]);
                    }

                    if (configs[5] != null && Double.Parse(configs[5]) > 0)
                    {
                        gridExistenciaAlmacen.Columnas[2].Width = Double.Parse(configs[5]);
                    }

                    if (configs[6] != null && Double.Parse(configs[6]) > 0)
                    {
                        gridExistenciaAlmacen.Columnas[0].Width = Double.Parse(configs[6]);
                    }

                    if(configs[7] != null)
                    {
                        _costoGlobal = bool.Parse(configs[7]);
                        // Shows the global cost only when the setting is on and the user may see
                        // costs; this branch never hides it.
                        if(_costoGlobal && !_noUsarCosto)
                        {
                            lblAyudaCosto.Visibility = txtCostoGlobal.Visibility = Visibility.Visible;
                        }
                    }

                    // The caller's callback runs only after every setting has been applied, so
                    // focus moves only once the grids are configured.
                    callback.Invoke(null, new EventArgs());
                }
            };
            aj.Request();
        }

        /// <summary>
        /// Splits the permission reply on '|' and reads slot 8 as the no-cost flag, shows or hides
        /// the global cost from that flag alone, then calls back.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            AjaxRequest aj = new AjaxRequest()
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>(){{"idUsuario", PaginaPrincipal.DatosConexion.idUsuario}},
                AjaxResponse = (s, a) =>
                {
                    string[] res = a.Result.Split('|');
                    _noUsarCosto = bool.Parse(res[8]);
                    // This makes the global cost visible whenever costs are allowed, whatever the
                    // global-cost setting says.
                    lblAyudaCosto.Visibility = txtCostoGlobal.Visibility = _noUsarCosto ? Visibility.Collapsed : Visibility.Visible;
                    callback.Invoke(null, new EventArgs());
                }
            };
            aj.Request();
        }
        #endregion
        #region Metodos que califican para MVVM
        /// <summary>
        /// Looks up the key for the selected company and branch and, when found, starts the chain
        /// of price lists, purchases, costs and stock.
        /// </summary>
        private void BuscarArticuloServicio()
        {
            
            txtClave.CancelarNavegacion = true;
            AjaxRequest aj = new AjaxRequest()
            {
                Uri = "Inventarios/BuscarArticuloPorEmpresaSucursalClaveSL",
                Params = new Dictionary<string, object>(){
                                {"clave", txtClave.Valor },
                                {"empresa", cboEmpresas.SelectedId},
                                {"sucursal", cboSucursales.SelectedId },
                                {"esCompleto", true}},
                AjaxResponse = (s, a) =>
                {
                    // Clears the pending flag and empties every field first, so an article that is
                    // not found leaves nothing from the previous one on screen.
                    _buscaLista = false;
                    LimpiarControles();
                    // A first slot of "false" or an empty reply means no article was found, and
                    // control falls to the generic search below with the current key; otherwise
                    // the whole reply is parsed as the article JSON.
                    if (a.Result.Split('|')[0] != "false")
                    {
                        if (a.Result.Split('|')[0] != "")
                        {
                            ArticuloServicio art = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), a.Result);
                            MostrarOcultarTextoBaja(art);
                            lblComercio.Visibility = art.SeUsaEnEcommerce ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                            lblUnidadMedida.Text = "Unidad Medida: " + art.UnidadMedidaUno.Nombre;
                            lblArticuloNom.Text = art.Nombre;
                            txtClave.Text = art.Clave;
                            if (art.CodigosExtras != null)
                                txtCodigoBarra.Text = art.CodigosExtras;
                            if (art.CodigoEspecialProveedor != null)
                                txtCodigoProveedor.Text = art.CodigoEspecialProveedor;
                            if (art.Localizacion != null)
                                txtUbicacion.Text = art.Localizacion;
                            // Maximo, Minimo and Reorden are written only when present, so missing
                            // values leave the boxes blank after the clear.
                            if (art.Maximo != null)
                            {
                                txtMaximo.Text = art.Maximo.ToString();
                            }
                            if (art.Minimo != null)
                            {
                                txtMinimo.Text = art.Minimo.ToString();
                            }
                            if (art.Reorden != null)
                            {
                                txtPuntoReorden.Text = art.Reorden.ToString();
                            }

                            // Stored for the purchases-by-supplier popup.
                            idart = art.Id;
                            // Requests the global cost separately from the chain; it does nothing
                            // unless the global-cost setting is on.
                            ObtenerCostoGlobal(art);
                            var j = JsonManager.ConvertObjectToJSON(art);
                            // Sends the article's transferred VAT rate, or an empty string when it
                            // has none, with the plural currency name; the message comes back as
                            // Base64-encoded JSON.
                            AjaxRequest aaj = new AjaxRequest()
                            {
                                Uri = "Compras/BuscarListasPrecioPorArticulo",
                                Params = new Dictionary<string, object>(){
                                {"idArticulo", art.Id },
                                {"ImpuestoArt", art.ImpuestoLista.IVATrasladado == null ? "" :art.ImpuestoLista.IVATrasladado.Tasa.ToString()},
                                {"moneda", art.MonedaDelPrecio.NombrePlural }},
                                AjaxResponse = (se, ar) =>
                                {
                                    ServerResult resultBusquedaListaPrecioPorArticulo = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), ar.Result);
                                    if (resultBusquedaListaPrecioPorArticulo.success)
                                    {
                                        List<MantenimientoDetalleDeListaDePrecio> listaPrecioPorArticulo = (List<MantenimientoDetalleDeListaDePrecio>)JsonManager.ConvertJsonToObject(typeof(List<MantenimientoDetalleDeListaDePrecio>), EncryptionHelper.Base64Decode(resultBusquedaListaPrecioPorArticulo.message));
                                        gridListaPrecio.FuenteDatos = listaPrecioPorArticulo;
                                    }

                                    // The purchase listing starts whether or not the price lists
                                    // loaded, so the rest of the chain always runs.
                                    ListadoComprasPorArticulo(art);
                                }
                            };
                            aaj.Request();
                            _isLostFocus = false;                            
                            // Returning here skips the fallback search that handles a key with no
                            // match.
                            return;
                        }
                    }
                    ObtenerBusquedaArticulos(txtClave);
                }
            };
            // Only this request goes through the page's RequestManager; the others in the chain
            // are sent without it.
            aj.Request(null, RequestManager);
        }

        /// <summary>
        /// Fills the purchases tree from the Base64-encoded JSON list in the reply, then requests
        /// costs even when the listing failed.
        /// </summary>
        private void ListadoComprasPorArticulo(ArticuloServicio art)
        {
            AjaxRequest aj = new AjaxRequest()
            {
                Uri = "Compras/BuscarComprasPorArticulo",
                Params = new Dictionary<string, object>(){{"idArticulo", art.Id},
                                                          {"idEmpresaSesion", cboEmpresas.SelectedId},
                                                          {"idSucursalSesion", cboSucursales.SelectedId}},
                AjaxResponse = (ss, aa) =>
                {
                    ServerResult resultListaComprasPorArticulo = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                    if (resultListaComprasPorArticulo.success)
                    {
                        List<CompraProveedor> listaComprasPorArticulo = (List<CompraProveedor>)JsonManager.ConvertJsonToObject(typeof(List<CompraProveedor>), EncryptionHelper.Base64Decode(resultListaComprasPorArticulo.message));
                        TreeCompras.ItemsSource = (listaComprasPorArticulo);
                    }

                    ObtenerCostosCompra(art);
                }
            };
            aj.Request();
        }

        /// <summary>
        /// Requests the article's costs for the selected company and branch with its inventory
        /// account and the session ids, then starts the stock request at once without waiting for
        /// the cost reply.
        /// </summary>
        private void ObtenerCostosCompra(ArticuloServicio r)
        {
            AjaxRequest aaj = new AjaxRequest()
            {
                Uri = "Compras/ObtenerCostosCompra",
                Params = new Dictionary<string, object>(){
                                {"idEmpresa", cboEmpresas.SelectedId},
                                {"idSucursal", cboSucursales.SelectedId },
                                {"idArticulo", r.Id },
                                {"claveArticulo", r.Clave },
                                {"idCuentaInv", r.CuentaSAInventario.Id  },
                                {"idEmpresaSesion", idEmpresaSesion  },
                                {"idSucursalSesion", idSucursalSesion  },
                                {"consultaPorArticulo", true  }},
                AjaxResponse = (sss, aaa) =>
                {
                    ServerResult rr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aaa.Result);
                    if (rr.success)
                    {
                        CompraCosto cc = (CompraCosto)JsonManager.ConvertJsonToObject(typeof(CompraCosto), EncryptionHelper.Base64Decode(rr.message));
                        // The replacement cost shows the list-price cost or the last cost by
                        // setting, each formatted "#,##0.00", so 1234.5 becomes "1,234.50".
                        if (_UsarCostoDeListaPrecio)
                        {
                            txtCostoReposicion.Text = cc.CostoListaPrecio.ToString("#,##0.00");
                        }
                        else
                        {
                            txtCostoReposicion.Text = cc.UltimoCosto.ToString("#,##0.00");
                        }

                        // With prorating on, the last-purchase box shows UltimoCosto, otherwise
                        // CostoCompra.
                        if (_CostoUltCompProrrateado)
                        {
                            txtCostoUltCompra.Text = cc.UltimoCosto.ToString("#,##0.00");
                        }
                        else
                        {
                            txtCostoUltCompra.Text = cc.CostoCompra.ToString("#,##0.00");
                        }
                        txtFechaUltCompra.Text = cc.FecUltComp.ToShortDateString();

                        // Stock keeps two to six decimals: 2.5 gives "2.50" and 0.1234567 gives
                        // "0.123457".
                        txtExistenciaGlobal.Text = cc.ExistenciaGlobal.ToString("0.00####");
                        txtPrecioPublico.Text = cc.PrecioPublico.ToString("#,##0.00");
                        txtFechaCambio.Text = cc.FechaCambio.ToShortDateString();
                        txtCostoPromedio.Text = cc.CostoPromedio.ToString("#,##0.00");
                    }
                }
            };
            aaj.Request();
            ExistenciaPorAlmacen(r.Id);
        }

        /// <summary>
        /// The service result is converted to text and parsed as a decimal before formatting, so a
        /// non-numeric result throws FormatException.
        /// </summary>
        private void ObtenerCostoGlobal( ArticuloServicio art )
        {
            if ( _costoGlobal )
            {
                ServiciosCompra.ObtenerCostoGlobalEmpresa( art.Empresa.Id, art.Id, art.CuentaSAInventario.Id, ( ss, aa ) =>
                {
                    txtCostoGlobal.Text = decimal.Parse( ss.ToString() ).ToString( "#,##0.00" );
                } );
            }
        }

        /// <summary>
        /// Blanks every text box and gives both grids fresh empty lists with their entity types
        /// reset, so earlier rows cannot remain.
        /// </summary>
        public void LimpiarControles()
        {
            
            lblArticuloNom.Text = "";
            txtCodigoProveedor.Text = "";
            txtCodigoBarra.Text = "";
            txtUbicacion.Text = "";
            lblUnidadMedida.Text = "";
            txtExistenciaGlobal.Text = "";
            txtMaximo.Text = "";
            txtMinimo.Text = "";
            txtPuntoReorden.Text = "";
            txtPrecioPublico.Text = "";
            txtFechaCambio.Text = "";
            txtCostoPromedio.Text = "";
            txtCostoReposicion.Text = "";
            txtCostoUltCompra.Text = "";
            txtFechaUltCompra.Text = "";
            txtCostoGlobal.Text = "";

            this.gridExistenciaAlmacen.TipoEntidadCaptura = typeof(ExistenciaArticuloCompra);
            this.gridExistenciaAlmacen.TipoEntidadCapturaLista = typeof(IList<ExistenciaArticuloCompra>);
            this.gridExistenciaAlmacen.FuenteDatos = new List<ExistenciaArticuloCompra>();

            this.gridListaPrecio.TipoEntidadCaptura = typeof(MantenimientoDetalleDeListaDePrecio);
            this.gridListaPrecio.TipoEntidadCapturaLista = typeof(List<MantenimientoDetalleDeListaDePrecio>);
            this.gridListaPrecio.FuenteDatos = new List<MantenimientoDetalleDeListaDePrecio>();

            TreeCompras.ItemsSource = null;
        }

        /// <summary>
        /// Inicia o detiene el aviso de baja segun si el articulo tiene fecha de baja
        /// </summary>
        /// <param name="art">Entidad de Articulo</param>
        private void MostrarOcultarTextoBaja(ArticuloServicio art)
        {
            if (art.InformacionGenerica.Baja != null)
            {
                txtBaja.IniciarAnimacion();
            }
            else
            {
                txtBaja.FinalizarAnimacion();
            }
        }

        /// <summary>
        /// Sends the key box text as idArticulo; the reply is a list of records separated by '|'
        /// whose fields are separated by '*'.
        /// </summary>
        private void ExistenciaPorAlmacen(long idArticulo )
        {
            AjaxRequest aaj = new AjaxRequest()
            {
                Uri = "Compras/ExistenciaSucursales",
                Params = new Dictionary<string, object>(){
                                {"idEmpresa", cboEmpresas.SelectedId},
                                {"idArticulo", txtClave.Text},
                                {"idSucursal", cboSucursales.SelectedId},
                                
                },
                AjaxResponse = (s, a) =>
                {
                    // An empty reply leaves the stock grid as LimpiarControles left it, that is
                    // empty.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        IList<ExistenciaArticuloCompra> ExistenciaAlmacen = new List<ExistenciaArticuloCompra>();
                        string[] almacenes = a.Result.Split('|');
                        decimal totalExistencia = 0;
                        for (int j = 0; j < almacenes.Length; j++)
                        {
                            // Fields 0 and 1 form the branch name, 2 and 3 the warehouse name, 4
                            // the quantity, 5 the company key and 7 the cost; "A*B*C*D*5*2*x*10.5"
                            // gives branch "A B", warehouse "C D", 5 units, company 2 and cost
                            // 10.5.
                            string[] us = almacenes[j].Split('*');
                            ExistenciaAlmacen = ExistenciaAlmacen.OrderBy(P => P.ClaveEmpresa).Cast<ExistenciaArticuloCompra>().ToList();
                            ExistenciaArticuloCompra existencia = new ExistenciaArticuloCompra();
                            existencia.NombreSucursal = us[0].ToString() + " " + us[1].ToString();
                            existencia.NombreAlmacen = us[2].ToString() + " " + us[3].ToString();
                            existencia.Existencia = decimal.Parse(us[4].ToString());
                            existencia.ClaveEmpresa = int.Parse(us[5]);
                            existencia.Costo = decimal.Parse(us[7].ToString());
                            // Warehouses with zero stock are left out of the grid and the total.
                            if (existencia.Existencia != 0)
                            {
                                ExistenciaAlmacen.Add(existencia);
                                totalExistencia += existencia.Existencia;
                            }
                            
                        }
                        this.gridExistenciaAlmacen.TipoEntidadCaptura = typeof(ExistenciaArticuloCompra);
                        this.gridExistenciaAlmacen.TipoEntidadCapturaLista = typeof(IList<ExistenciaArticuloCompra>);
                        this.gridExistenciaAlmacen.FuenteDatos = ExistenciaAlmacen;
                        
                    }
                }
            };
            aaj.Request();
        }
        #endregion

        private void txtCostoUltCompra_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// The clicked element's DataContext must be a CompraProveedor; its supplier id, the
        /// selected company and branch and the last article id open that supplier's purchase list
        /// for the article.
        /// </summary>
        private void StackPanel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            int prov = ( (CompraProveedor)( (FrameworkElement)sender ).DataContext ).Proveedor.Id;
            var popup = new PopupListaComprasPorProveedorArticulo( cboEmpresas.SelectedId, cboSucursales.SelectedId, this.idart, prov );
            popup.Show();
        }
    }
}

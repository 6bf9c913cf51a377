/*
 * Maintains a single inventory lot on a Silverlight page. It loads the lot through the ctrlAP
 * persistence control and lets the user find lots by identifier, by numeric id, through the
 * generic search or through article lot popups. It sends manual balance adjustments, balance
 * regeneration and identification edits to server endpoints with AjaxRequest. Every path that
 * brings in a lot sets ctrlAP.Entidad, rebinds LayoutRoot_Fuente.DataContext and refreshes cached
 * fields such as _saldoOriginal, which later requests and the adjustment check read. The Loaded
 * handler must run first: it configures ctrlAP, wires the buttons and key handlers once, requests
 * the key capture mask and loads the first lot.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI.Produccion;
using SuperADMINISTRADOR.UI.Servicios;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class MantenimientoLotesdeInventarios : VelleLio.Silverlight.Controls.PaginaBase
    {

        /// <summary>
        /// Looks up the enclosing PaginaBase on every read by walking up the element tree from this
        /// control with AdministradorPersistencia.ObtenerPadre, so nothing is cached between calls.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Enclosing Principal host, found the same way; its connection data supplies the branch
        /// for the article lot popup and the user id for the permission request.
        /// </summary>
        private Principal Principal
        {
            get { return (Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); }
        }

        /// <summary>
        /// Button bar of the enclosing page; its Deshacer is called when an adjustment is cancelled
        /// or a lot popup closes with a null sender.
        /// </summary>
        private BarraBotones Barra
        {
            get { return PaginaBase.ObtenerBarraBotones(); }
        }

        private ListaLotesdeInventario _listaLotesdeInvantarioNavegar = new ListaLotesdeInventario();
        /// <summary>
        /// Id of the current lot, set only in poplotes_CerrarListaLotes and
        /// ctrlAP_ResultadoBusqueda; regeneration and identification edits reload the lot by this
        /// id.
        /// </summary>
        int _idlote = 0;
        /// <summary>
        /// Company, branch and inventory account ids copied from the current lot at the same two
        /// places as _idlote; regeneration sends the company and branch ids from here rather than
        /// from the combo boxes.
        /// </summary>
        int _idEmpresaLote = 0;
        int _idSucursalLote = 0;
        int _idCuentaInventarioLote = 0;
        /// <summary>
        /// Capture mask for article keys, filled asynchronously by the callback registered in the
        /// Loaded handler; it stays empty until that callback runs, so an Enter pressed earlier
        /// formats the key with an empty mask.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;


        /// <summary>
        /// Guards the Loaded handler so the handler wiring runs once; without it a second Loaded
        /// event would attach every handler again and fire each action twice.
        /// </summary>
        bool _isLoaded;
        /// <summary>
        /// Both flags are filled by ObtenerPermisoUsuario from fields 0 and 3 of its pipe-separated
        /// reply.
        /// </summary>
        bool _tienePermiso = false;
        bool _consolidado = false;
        /// <summary>
        /// Set to true when a lot is picked from the F2 search grid on the lot box.
        /// </summary>
        bool _esSeleccionGrid = false;
        /// <summary>
        /// Reset to false after each lookup, adjustment or regeneration reply.
        /// </summary>
        bool _isLostFocus = false;

        /// <summary>
        /// Balance of the lot as last loaded; AplicarAjusteSaldoaLote sends it as the
        /// pre-adjustment "saldo" value.
        /// </summary>
        decimal _saldoOriginal = 0;
        /// <summary>
        /// Base quantity of the adjustment check, where original plus entries minus exits must
        /// equal the typed balance. It is refreshed by identifier lookup, popup selection, F2
        /// selection and search results, but not by BuscarLotedeInventarioporId or the adjustment
        /// reply, which leave the earlier value in place.
        /// </summary>
        decimal _cantidadOriginal = 0;

        public MantenimientoLotesdeInventarios()
        {

            InitializeComponent();
            // The remaining wiring waits for the Loaded handler, which relies on parent lookups
            // through the element tree.
            this.Loaded += new RoutedEventHandler(LotesdeInventario_Loaded);

            // One generic search service is shared by every keystroke in the article box.
            var sbg = new ServiciosBusquedaGenerica();
            // Each key in the article box goes to FiltrarBusqueda, which may open the article
            // search; Enter also formats the key through the mask and opens the lot popup.
            txtArticuloLote.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
            {
                // Selection callback of the article search: it opens the lot popup for the typed
                // article only when a saved lot (Id not 0) is loaded, using that lot's company,
                // the session branch, account 0 and balance type 0.
                sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtArticuloLote, false, delegate(object _d, EventArgs _a)
                {
                    var entidad = (LotesdeInventario)ctrlAP.Entidad;
                    enumTipoSaldo tipoSaldoArticulo = 0;
                    if (entidad != null && entidad.Id != 0)
                    {
                        var popupLotesArticulo = new PopupCapturaSalidaLotes(entidad.Empresa.Id,
                            ((ServerResult)Principal._datosConexion).sucursal,
                            0,
                            txtArticuloLote.Text.Trim(),
                            tipoSaldoArticulo, true, 0, true, "", "", null);
                        popupLotesArticulo.CerrarListaLotes += new EventHandler(poplotes_CerrarListaLotes);
                        popupLotesArticulo.Show();
                    }
                }, "Clave");
                if (a.Key == Key.Enter)
                {
                    // The raw value is passed through the capture mask first, and the formatted
                    // key replaces the box text before the popup uses it.
                    string claveObtener = ServiciosArticulo.ArmarClaveFromMascara(txtArticuloLote.Valor.ToString(), _mascaraCapturaClave);
                    txtArticuloLote.Text = claveObtener;
                    var loteActual = (LotesdeInventario)ctrlAP.Entidad;
                    enumTipoSaldo tipoSaldo = enumTipoSaldo.Todos;
                    if (loteActual == null || loteActual.Id != 0)
                    {
                        var popupLotes = new PopupCapturaSalidaLotes(cboEmpresa.SelectedId,
                            cboSucursal.SelectedId,
                            cboCuentaInventario.SelectedId,
                            claveObtener,
                            tipoSaldo, true, 0, true, "", "", null);
                        // Both article popups close through poplotes_CerrarListaLotes, which makes
                        // the first selected lot current.
                        popupLotes.CerrarListaLotes += new EventHandler(poplotes_CerrarListaLotes);
                        popupLotes.Show();
                    }
                }
            };
        }

        void LotesdeInventario_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_isLoaded)
            {
                // ctrlAP must be configured before InicializaListaLotes, at the end of this
                // handler, calls ObtenerEntidad.
                InicializarAP();
                // The bar used for the toolbar changes is found from the parent page of txtNumero.
                var paginaBase = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtNumero, "");
                var barra = paginaBase.ObtenerBarraBotones();
                // Printing and most toolbar buttons are hidden and Ayuda is kept; saving, adding
                // and deleting are done through this page's own buttons and requests instead of
                // the toolbar.
                PaginaBase.MostrarBotonImprimir = false;
                PaginaBase.OcultarImprimir();
                PaginaBase.AyudaPagina = "Ayuda04-08-2Inventarios-MmtoLOTES.htm";
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Exportar, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Preferencias, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.OtrasOpciones, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Ayuda, true);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Agregar, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Copiar, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Eliminar, false);
                barra.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Guardar, false);


                // Each image button marks MouseLeftButtonDown as handled so the press does not
                // bubble up to parent elements; the action itself runs on button release.
                btnEditarDatosLote.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
                {
                    a.Handled = true;
                });
                btnEditarDatosLote.MouseLeftButtonUp += new MouseButtonEventHandler(btnEditarDatosLote_MouseLeftButtonUp);

                btnInsertarLote.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
                {
                    a.Handled = true;
                });
                btnInsertarLote.MouseLeftButtonUp += new MouseButtonEventHandler(btnInsertarLote_MouseLeftButtonUp);

                btnRegenerarSaldos.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
                {
                    a.Handled = true;
                });
                btnRegenerarSaldos.MouseLeftButtonUp += new MouseButtonEventHandler(btnRegenerarSaldos_MouseLeftButtonUp);

                btnAplicarAjustes.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
                {
                    a.Handled = true;
                });
                btnAplicarAjustes.MouseLeftButtonUp += new MouseButtonEventHandler(btnAplicarAjustes_MouseLeftButtonUp);

                btnCancelarAjuste.MouseLeftButtonDown += new MouseButtonEventHandler(delegate(object s, MouseButtonEventArgs a)
                {
                    a.Handled = true;
                });
                btnCancelarAjuste.MouseLeftButtonUp += new MouseButtonEventHandler(btnCancelarAjuste_MouseLeftButtonUp);

                // Links the adjustment description and the apply button as each other's next and
                // previous control for keyboard navigation.
                txtDescripciondelAjuste.ControlSiguiente = btnAplicarAjustes;
                btnAplicarAjustes.ControlAnterior = txtDescripciondelAjuste;

                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);

                // Whenever the page's request manager reports FormComplete, the binding is reset
                // and the first lot is loaded again.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                txtLote.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtLote_CajaTexto_KeyDown);
                txtUID.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtUID_CajaTexto_KeyDown);
                txtLote.LostFocus += new RoutedEventHandler(txtLote_LostFocus);

                // Clears the busy indicator before the first request sets it again.
                busy_estado_cuenta.IsBusy = false;

                // The mask service delivers the mask as the sender object, which is stored as its
                // string form.
                EventHandler cb = delegate(object send, EventArgs args)
                {
                    _mascaraCapturaClave = send.ToString();
                };
                ServiciosArticulo.ObtenerMascaraCapturaClave(cb);


                // InicializaListaLotes, called next, replaces this context with an empty
                // LotesdeInventario at once.
                LayoutRoot_Fuente.DataContext = new SuperADMINISTRADOR.UI.Inventario.MantenimientoLotesdeInventarios();
                InicializaListaLotes();

                _isLoaded = true;
            }
        }

        /// <summary>
        /// Enter in the UID box looks the lot up by numeric id instead of by identifier.
        /// </summary>
        void txtUID_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                BuscarLotedeInventarioporIdentificador(true);
            }
        }

        /// <summary>
        /// Runs only when both UID and lot text are filled; the UID text goes through long.Parse,
        /// so non-numeric text throws a FormatException.
        /// </summary>
        void btnEditarDatosLote_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtUID.Text) && !string.IsNullOrEmpty(txtLote.Text))
            {
                // A null date is passed to the popup when no expiry date is set.
                DateTime? fecha = new DateTime?();

                if (txtFechadeCaducidad.Fecha != null)
                {
                    fecha = txtFechadeCaducidad.Fecha;
                }

                PopupEditarEncabezadodeLote eel = new PopupEditarEncabezadodeLote(long.Parse(txtUID.Text),txtLote.Text, fecha, txtDescripciondeLote.Text);
                eel.CerroVentana += new EventHandler(eel_CerroVentana);
                eel.Show();
            }
        }

        /// <summary>
        /// Same precondition as the edit button; the insert popup shares the edit popup's close
        /// handler.
        /// </summary>
        void btnInsertarLote_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtUID.Text) && !string.IsNullOrEmpty(txtLote.Text))
            {
                PopupInsertarLotesNoRegistrados pil = new PopupInsertarLotesNoRegistrados();
                pil.CerroVentana += new EventHandler(eel_CerroVentana);
                pil.Show();
            }
        }

        void eel_CerroVentana(object sender, EventArgs e)
        {
            if (sender != null)
            {
                object[] objetos = (object[])sender;
            }
        }

        /// <summary>
        /// Restores the default adjustment description and asks the button bar to undo pending
        /// edits.
        /// </summary>
        void btnCancelarAjuste_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            txtDescripciondelAjuste.Text = "Ajuste Manual de Saldo";
            Barra.Deshacer();
        }

        void btnAplicarAjustes_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            AplicarAjusteSaldoaLote();
        }

        void btnRegenerarSaldos_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            RecalcularSaldoaLote();
        }

        void txtLote_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the lot popup for the current lot's article, filtered by its company, branch,
        /// account key and article key; a null current lot or a null nested member throws a
        /// NullReferenceException here.
        /// </summary>
        private void lblLotesdelArticulo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            LotesdeInventario lot = (LotesdeInventario)ctrlAP.Entidad;
            enumTipoSaldo entidad = 0;
            var poplotes = new PopupCapturaSalidaLotes(lot.Empresa.Id, lot.Sucursal.Id, lot.CuentaInventario.Clave, lot.Articulo.Clave, entidad, true, 0, true,"","",null);
            poplotes.CerrarListaLotes += new EventHandler(poplotes_CerrarListaLotes);
            poplotes.Show();

        }

        /// <summary>
        /// The popup hands back a ListaLotesdeInventario as sender; a null sender means it closed
        /// without a choice, and pending edits are undone.
        /// </summary>
        void poplotes_CerrarListaLotes(object sender, EventArgs e)
        {

            if (sender != null)
            {

                ListaLotesdeInventario listaLotesdeInventario = (ListaLotesdeInventario)sender;
                // Only the first lot in the list is used; an empty list leaves the current lot and
                // cached fields unchanged.
                if (listaLotesdeInventario.Count > 0)
                {
                    ctrlAP.Entidad = (object)listaLotesdeInventario[0];
                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    _saldoOriginal = ((LotesdeInventario)ctrlAP.Entidad).Saldo;
                    _cantidadOriginal = ((LotesdeInventario)ctrlAP.Entidad).CantidadOriginal;
                    _idlote = ((LotesdeInventario)ctrlAP.Entidad).Id;
                    _idCuentaInventarioLote = ((LotesdeInventario)ctrlAP.Entidad).CuentaInventario.Id;
                    _idEmpresaLote = ((LotesdeInventario)ctrlAP.Entidad).Empresa.Id;
                    _idSucursalLote = ((LotesdeInventario)ctrlAP.Entidad).Sucursal.Id;
                    // Aligns the combo boxes with the loaded lot, so a later Enter in the article
                    // box filters the popup by this lot's company, branch and account.
                    cboEmpresa.SelectedId = _idEmpresaLote;
                    cboSucursal.SelectedId = _idSucursalLote;
                    cboCuentaInventario.SelectedId = _idCuentaInventarioLote;

                }
            }
            else
            {
                Barra.Deshacer();
            }


        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// F2 opens the generic lot search over the Identificador property; Enter looks the typed
        /// identifier up on the server.
        /// </summary>
        void txtLote_CajaTexto_KeyDown(object a, KeyEventArgs e)
        {
            if (e.Key == Key.F2)
            {
                string mensaje = string.Format("Debe de indicar una clave de Artículo válida.");
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                sbg.FiltrarBusqueda(e.Key, typeof(LotesdeInventario), txtLote, false, delegate(object s, EventArgs args)
                {
                    // A null s means the search closed without a choice; focus returns to the lot
                    // box in either case.
                    if (s != null)
                    {
                        _esSeleccionGrid = true;
                        ctrlAP.Entidad = (LotesdeInventario)s;
                        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                        _saldoOriginal = ((LotesdeInventario)ctrlAP.Entidad).Saldo;
                        _cantidadOriginal = ((LotesdeInventario)ctrlAP.Entidad).CantidadOriginal;
                    }

                    txtLote.Foco(0);



                }, "Identificador");
            }

            if (e.Key == Key.Enter)
            {
                BuscarLotedeInventarioporIdentificador();
            }
        }

        private void btnEnviar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Resets to an empty lot, shares that instance with ctrlAP, then asks ctrlAP for the
        /// entity by id 0. The callback treats a loaded entity whose Id is still 0 as having no
        /// lots and alerts the user.
        /// </summary>
        private void InicializaListaLotes()
        {
            LayoutRoot_Fuente.DataContext = new SuperADMINISTRADOR.UI.Core.LotesdeInventario();
            ctrlAP.Entidad = LayoutRoot_Fuente.DataContext;
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.PorId, 0, "", busy_estado_cuenta, delegate(object ssss, EventArgs aaaa)
            {
                if (((LotesdeInventario)((AdministradorPersistencia)ssss).Entidad).Id == 0)
                {
                    string mensaje = "No hay Lotes de Inventario que consultar";
                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, delegate(object oo, EventArgs pp)
                    {
                        txtLote.Foco(0);
                    });
                }

                // Refreshes the record count and caches the loaded balance whether or not a lot
                // was found.
                ctrlAP.TotalRegistros();
                _saldoOriginal = ((LotesdeInventario)ctrlAP.Entidad).Saldo;


            }, 0);
        }
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Clears the busy indicator and refreshes the count before rebuilding the binding and
            // reloading the first lot.
            busy_estado_cuenta.IsBusy = false;
            ctrlAP.TotalRegistros();
            LayoutRoot_Fuente.DataContext = new SuperADMINISTRADOR.UI.Inventario.MantenimientoLotesdeInventarios();
            InicializaListaLotes();
        }

        /// <summary>
        /// Configures ctrlAP before any lookup: busy indicator, entity and list types,
        /// Identificador as the key property bound to txtLote, the focus control and the search
        /// result events.
        /// </summary>
        private void InicializarAP()
        {
            ctrlAP.Busy = busy_estado_cuenta;
            ctrlAP.TipoEntidad = typeof(LotesdeInventario);
            ctrlAP.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaLotesdeInventario);
            ctrlAP.ControlFoco = "txtLote";
            ctrlAP.PropiedadClave = "Identificador";
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.ControlClave = "txtLote";
            // After ctrlAP resolves a next key, focus returns to the lot box.
            ctrlAP.ResultadoClaveSiguiente += delegate(object s, EventArgs a)
            {
                txtLote.Foco(0);
            };
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            // Generic search results are shown under the "Inventarios-Lotes" search category.
            ctrlAP.ResultadoBusquedaGenerica += delegate(object s, EventArgs a)
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Inventarios-Lotes");
            };
        }

        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Descriptions come back with double quotes encoded as the "_comilla_" token; they are
            // decoded before binding, and a null description is left as is.
            if (((LotesdeInventario)ctrlAP.Entidad).Descripcion != null)
                ((LotesdeInventario)ctrlAP.Entidad).Descripcion = ((LotesdeInventario)ctrlAP.Entidad).Descripcion.Replace("_comilla_", "\"");

            LayoutRoot_Fuente.DataContext = (LotesdeInventario)ctrlAP.Entidad;
            _saldoOriginal = ((LotesdeInventario)ctrlAP.Entidad).Saldo;
            _cantidadOriginal = ((LotesdeInventario)ctrlAP.Entidad).CantidadOriginal;
            // Caches the lot, account, company and branch ids that regeneration and identification
            // edits send.
            _idlote = ((LotesdeInventario)ctrlAP.Entidad).Id;
            _idCuentaInventarioLote = ((LotesdeInventario)ctrlAP.Entidad).CuentaInventario.Id;
            _idEmpresaLote = ((LotesdeInventario)ctrlAP.Entidad).Empresa.Id;
            _idSucursalLote = ((LotesdeInventario)ctrlAP.Entidad).Sucursal.Id;

            BarraBotones barra = PaginaBase.ObtenerBarraBotones();
            // Puts the button bar into its unmodified state for the freshly loaded lot.
            barra.ModificarBarra(false);
        }

        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
        }

        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object> { { "idUsuario", Principal.DatosConexion.idUsuario } },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The reply must hold at least four pipe-separated fields, each readable by
                    // bool.Parse; fewer fields throw IndexOutOfRangeException and other text
                    // throws FormatException. For example, "true|x|y|false" gives permission true
                    // and consolidated false.
                    var result = a.Result.Split('|');
                    _tienePermiso = bool.Parse(result[0]);
                    _consolidado = bool.Parse(result[3]);

                    // The callback runs with a null sender after both flags are set.
                    callback(null, new EventArgs());
                }
            }
            .Request();
        }

        private void ObtenerRutasReportes(System.EventHandler cb)
        {
        }

        private void ObtenerConfiguracionPorEmpresaSucursal(System.EventHandler cb)
        {

            var mensaje = "";
            var aNombreDe = "";

            new AjaxRequest()
            {
                // Requests the global configuration for fixed company 1 and branch 1, whatever lot
                // is loaded.
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object> { { "idEmp", 1 }, { "idSuc", 1 } },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ListaConfiguracionGlobal confGlobal = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);

                    // Scans every entry for the two field names; if a name appears twice the last
                    // value wins, and an absent name leaves its string empty.
                    foreach (var confg in confGlobal)
                    {
                        if (confg.Campo == "DiversosLotesdeInventarioHTML")
                        {
                            mensaje = confg.Valor;
                        }
                        if (confg.Campo == "DiversosLotesdeInventarioANombreDe")
                        {
                            aNombreDe = confg.Valor;
                        }
                    }

                    // Both values reach the callback as the sender, in the form object[] {
                    // mensaje, aNombreDe }.
                    cb(new object[] { mensaje, aNombreDe }, new EventArgs());
                }
            }
            .Request();
        }

        /// <summary>
        /// By default sends "identificador" with the lot box value to the identifier endpoint; with
        /// porUID set to true it sends "id" with the UID box value to the id endpoint. Both replies
        /// are read as a JSON list of lots.
        /// </summary>
        private void BuscarLotedeInventarioporIdentificador(bool porUID = false)
        {
            busy_estado_cuenta.IsBusy = true;
            // Shows the busy indicator and cancels the lot box's pending navigation while the
            // request runs.
            txtLote.CancelarNavegacion = true;
            var metodo = "identificador";
            var valor = txtLote.Valor;
            var urls = "Inventarios/BuscarLotedeInventarioporIdentificador";
            if (porUID)
            {
                urls = "Inventarios/BuscarLotedeInventarioporId";
                metodo = "id";
                valor = txtUID.Valor;
            
            }
            new AjaxRequest()
            {
                Uri = urls,
                Params = new Dictionary<string, object> { { metodo, valor } },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The busy indicator is cleared on every reply, whatever its contents.
                    busy_estado_cuenta.IsBusy = false;
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        List<LotesdeInventario> listaLotesdeInventarios = (List<LotesdeInventario>)JsonManager.ConvertJsonToObject(typeof(List<LotesdeInventario>), a.Result);
                        // The first lot in the list becomes current; an empty list leaves the
                        // current lot on screen.
                        if (listaLotesdeInventarios.Count > 0)
                        {
                            LotesdeInventario ajusteInventario =  listaLotesdeInventarios[0];
                            ctrlAP.Entidad = ajusteInventario;
                            ctrlAP.IdAnterior = ajusteInventario.Id;
                            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            _saldoOriginal = ((LotesdeInventario)ctrlAP.Entidad).Saldo;
                            _cantidadOriginal = ((LotesdeInventario)ctrlAP.Entidad).CantidadOriginal;
                            ctrlAP.TotalRegistros();
                            _isLostFocus = false;
                            PaginaBase.ObtenerBarraBotones();
                            txtLote.Foco(0);
                            ctrlAP.OcultarNuevo();
                        }
                    }
                    else
                    {
                        // An empty reply keeps the current lot and only returns focus to the lot
                        // box.
                        string identificador = txtLote.Text;
                        txtLote.Foco(0);
                        _isLostFocus = false;
                    }
                }
            }
            .Request(null, RequestManager);
        }

        /// <summary>
        /// Same flow as the identifier lookup but keyed by numeric id under the "Id" parameter.
        /// Regeneration and identification edits call it to reload the lot; it refreshes
        /// _saldoOriginal but not _cantidadOriginal.
        /// </summary>
        private void BuscarLotedeInventarioporId(int idLote)
        {
            busy_estado_cuenta.IsBusy = true;
            txtLote.CancelarNavegacion = true;
            new AjaxRequest()
            {
                Uri = "Inventarios/BuscarLotedeInventarioporId",
                Params = new Dictionary<string, object> { { "Id", idLote } },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_estado_cuenta.IsBusy = false;
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        List<LotesdeInventario> listaLotesdeInventarios = (List<LotesdeInventario>)JsonManager.ConvertJsonToObject(typeof(List<LotesdeInventario>), a.Result);
                        if (listaLotesdeInventarios.Count > 0)
                        {
                            LotesdeInventario ajusteInventario = listaLotesdeInventarios[0];
                            ctrlAP.Entidad = ajusteInventario;
                            ctrlAP.IdAnterior = ajusteInventario.Id;
                            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            _saldoOriginal = ((LotesdeInventario)ctrlAP.Entidad).Saldo;
                            ctrlAP.TotalRegistros();
                            _isLostFocus = false;
                            PaginaBase.ObtenerBarraBotones();
                            txtLote.Foco(0);
                            ctrlAP.OcultarNuevo();
                        }
                    }
                    else
                    {
                        string identificador = txtLote.Text;
                        txtLote.Foco(0);
                        _isLostFocus = false;
                    }
                }
            }
            .Request(null, RequestManager);
        }

        private void AplicarAjusteSaldoaLote()
        {
            decimal saldoActualizar = 0;
            decimal cantidadEntradas = 0;
            decimal cantidadSalidas = 0;

            // Empty boxes count as 0; non-empty text goes through decimal.Parse with the current
            // culture and throws on non-numeric input.
            if (!string.IsNullOrEmpty(txtSaldo.Text))
            {
                saldoActualizar = decimal.Parse(txtSaldo.Text);
            }
            if (!string.IsNullOrEmpty(txtCantidadEntradas.Text))
            {
                cantidadEntradas = decimal.Parse(txtCantidadEntradas.Text);
            }
            if (!string.IsNullOrEmpty(txtCantidadSalidas.Text))
            {
                cantidadSalidas = decimal.Parse(txtCantidadSalidas.Text);
            }


            // Example: with original quantity 100, entries 20 and exits 5 the balance must be 115;
            // a typed 110 shows the alert and sends nothing.
            if ((_cantidadOriginal + cantidadEntradas) - cantidadSalidas != saldoActualizar)
            {
                string mensaje = "No se puede aplicar el ajuste porque esta incorrecto, verifique por favor";
                CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Alerta);
                return;
            }


            busy_estado_cuenta.IsBusy = true;
            txtLote.CancelarNavegacion = true;
            // Sends the raw box texts for entries, exits and adjusted balance, plus the cached
            // _saldoOriginal as the balance before adjustment; the reply is one lot in JSON, which
            // replaces the current lot.
            new AjaxRequest()
            {
                Uri = "Inventarios/AplicarAjusteSaldoLote",
                Params = new Dictionary<string, object> {   { "idLote", ((LotesdeInventario)ctrlAP.Entidad).Id },
                                                            { "entradas", txtCantidadEntradas.Text }, 
                                                            { "salidas", txtCantidadSalidas.Text },
                                                            { "saldo", _saldoOriginal },
                                                            { "saldoAjustado", txtSaldo.Text},
                                                            {"razonAjuste", txtDescripciondelAjuste.Text}  },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_estado_cuenta.IsBusy = false;
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        LotesdeInventario lotesdeInventario= (LotesdeInventario)JsonManager.ConvertJsonToObject(typeof(LotesdeInventario), a.Result);
                        if (lotesdeInventario != null)
                        {
                            LotesdeInventario entidad = lotesdeInventario;
                            ctrlAP.Entidad = entidad;
                            // The new balance becomes the baseline for the next adjustment, while
                            // _cantidadOriginal keeps its value.
                            _saldoOriginal = ((LotesdeInventario)ctrlAP.Entidad).Saldo;
                            ctrlAP.IdAnterior = entidad.Id;
                            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            ctrlAP.TotalRegistros();
                            _isLostFocus = false;
                            PaginaBase.ObtenerBarraBotones();
                            txtLote.Foco(0);
                            ctrlAP.OcultarNuevo();
                        }
                    }
                    else
                    {
                        string identificador = txtLote.Text;
                        txtLote.Foco(0);
                        _isLostFocus = false;
                    }
                }
            }
            .Request(null, RequestManager);
        }
        /// <summary>
        /// Regenerates balances for the cached company and branch ids and the trimmed account,
        /// article and lot texts. A non-empty reply is shown with start and end clock times, and
        /// the lot is then reloaded by _idlote.
        /// </summary>
        private void RecalcularSaldoaLote()
        {
            // Start time is taken before the request so the alert shows how long processing took.
            var horaInicial = DateTime.Now.ToLongTimeString();
            busy_estado_cuenta.IsBusy = true;
            txtLote.CancelarNavegacion = true;
            new AjaxRequest()
            {
                Uri = "Inventarios/RegenerarSaldoslotes",
                Params = new Dictionary<string, object> { 
                                                            { "idEmpresa", _idEmpresaLote }, 
                                                            {"idSucursal", _idSucursalLote},
                                                            {"claveCuentaInventario", txtCuentaInventario.Text.Trim()},
                                                            {"claveArticulo", txtArticuloLote.Text.Trim()},
                                                            {"identificadorLote", txtLote.Text.Trim()}
                                                
                                                
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_estado_cuenta.IsBusy = false;
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        if (a.Result.ToString() != null)
                        {
                            var horaFinal = DateTime.Now.ToLongTimeString();
                            var mensajeExtra = a.Result.ToString()+" Procesado : "+ horaInicial +" - "+horaFinal;
                            CajaAlerta.Mostrar(mensajeExtra, enumTipoAlerta.Alerta);
                            ctrlAP.TotalRegistros();
                            _isLostFocus = false;
                            PaginaBase.ObtenerBarraBotones();
                            txtLote.Foco(0);
                            ctrlAP.OcultarNuevo();
                            BuscarLotedeInventarioporId(_idlote);
                        }
                    }
                }
            }
            .Request(null, RequestManager);
        }

        /// <summary>
        /// Sends the cached lot id, trimmed identifier and observations, and the expiry date as
        /// dd/MM/yyyy text or an empty string when none is set. After a non-empty reply the lot is
        /// reloaded by _idlote.
        /// </summary>
        private void EditarDatosdeIdentificaciondeLotes()
        {
            var horaaInicial = DateTime.Now.ToLongTimeString();
            busy_estado_cuenta.IsBusy = true;
            txtLote.CancelarNavegacion = true;
            var fecha = "";
            if(txtFechadeCaducidad.Fecha!=null)
            {
                fecha =  txtFechadeCaducidad.Fecha.Value.ToString("dd/MM/yyyy");
            }
            new AjaxRequest()
            {
                Uri = "Inventarios/EditarDatosdeIdentificaciondeLotes",
                Params = new Dictionary<string, object> { 
                                                             { "idLote", _idlote }, 
                                                            { "identificadorLote", txtLote.Text.Trim() },
                                                            {"fechaCaducidad", fecha},
                                                            { "Observaciones", txtDescripciondeLote.Text.Trim() } 
                
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_estado_cuenta.IsBusy = false;
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        if (a.Result.ToString() != null)
                        {
                            _isLostFocus = false;
                            PaginaBase.ObtenerBarraBotones();
                            txtLote.Foco(0);
                            ctrlAP.OcultarNuevo();
                            BuscarLotedeInventarioporId(_idlote);
                        }
                    }
                }
            }
            .Request(null, RequestManager);
        }

        private void txtDescripciondeLote_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Shift exactly, so Ctrl+Shift+F9 does not open the lot id
            // assignment popup.
            if ((Keyboard.Modifiers == ModifierKeys.Shift) && (e.Key == Key.F9))
            {
                PopupAsignaIdsLotesPorDetalle apdld = new PopupAsignaIdsLotesPorDetalle();
                apdld.Show();
            }
        }
    }
}

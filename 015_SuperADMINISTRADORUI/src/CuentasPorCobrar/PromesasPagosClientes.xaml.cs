/*
 * Code-behind for a page where clients' payment promises are captured, looked up by folio, and
 * saved through server requests under the CuentasPorCobrar route. The constructor wires the
 * controls and the ctrlAP persistence control. The Loaded handler, guarded by _cargo, adds the F2
 * client search and the toolbar, print and form-complete handlers. After the form completes, the
 * company, branch and seller combos are filled in order, then an initial entity is fetched. The
 * promise being edited lives in LayoutRoot_Fuente.DataContext and is read through PromesaActual.
 * Every handler that replaces that context also replaces what PromesaActual returns.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar {
    /// <summary>
    /// - Nombre:       SuperADMINISTRADOR.UI/CuentasPorCobrar
    /// - Descripción:  Esta clase es el code-behind de PromesasPagosClientes.xaml .
    ///                 Aqui se capturan las Promesas de Pagos de los clientes.
    /// </summary>
    public partial class PromesasPagosClientes : PaginaBase {

        /// <summary>
        /// Set once the Loaded handler has run, so later Loaded events do not attach the same
        /// handlers again.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// Server id of the client currently shown; it is 0 when no client is resolved. The client
        /// hyperlink passes it as a window argument.
        /// </summary>
        private int _idCliente;
        /// <summary>
        /// True while the F2 search dialog is open, so the LostFocus handler on txtCliente does not
        /// start its own lookup. The search's continue callback resets it.
        /// </summary>
        private bool _buscandoCliente;
        #region "Constructor"
        /// <summary>
        /// InicializarAP runs here, before any Loaded or toolbar event, so ctrlAP is configured
        /// before anything calls it.
        /// </summary>
        public PromesasPagosClientes() {
            InitializeComponent();
            DateTime hoy = System.DateTime.Now;
            var hoy2 = hoy.ToShortDateString();

            this.Loaded += ChequesPosfechados_Loaded;
            InicializarAP();

            _buscandoCliente = false;
            // A lookup runs whenever the client box loses focus, unless the F2 search is in
            // progress.
            txtCliente.LostFocus += (s, a) => { if (!_buscandoCliente) BuscarCliente(); };

            txtCliente.Hipervinculo_onClick += (s, a) => this.PaginaPrincipal.AbrirPantalla("Clientes/Deudores", argumentosVentana: _idCliente.ToString());
            txtInformacionGenerica.Aceptar_Click += txtInformacionGenerica_Aceptar_Click;
            txtInformacionGenerica.AntesAbrirCaptura += txtInformacionGenerica_AntesAbrirCaptura;

            // Moving forward out of the folio box starts the folio lookup; the lookup itself skips
            // unchanged folios.
            txtFolio.OnControlAdelante += (s, a) => BuscarChequePosfechadoPorFolio();

            cboEmpresas.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Empresas");
            cboSucursales.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Sucursales");

            cboEmpresas.ElementoSeleccionado += cboEmpresas_ElementoSeleccionado;
        }
        #endregion

        #region "EventHandler"
        /// <summary>
        /// All work sits under the _cargo check, so the handler acts only on its first run.
        /// </summary>
        void ChequesPosfechados_Loaded(object sender, RoutedEventArgs e) {
            if (!_cargo) {
                busy_salidas.IsBusy = true;
                ServiciosBusquedaGenerica _servicios = new ServiciosBusquedaGenerica();

                cboEmpresas.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Empresas");
                cboSucursales.Hipervinculo_onClick += (s, a) => PaginaPrincipal.AbrirPantalla("Sucursales");

                txtCliente.CajaTexto_KeyDown += (s, a) => {
                    if (a.Key == Key.F2) {
                        _buscandoCliente = true;
                        AdministradorPersistencia busqueda = new AdministradorPersistencia() { TipoEntidad = typeof(Cliente), TipoEntidadLista = typeof(ListaCliente), PropiedadClave = "Clave" };
                        // The plain result callback does nothing; only the continue callback
                        // copies the selection.
                        EventHandler ResultadoCliente = (ss, aa) => { };
                        EventHandler ResultadoContinuarCliente = (ssss, saaa) => {
                            txtCliente.Text = ((Cliente)ssss).Clave.ToString();
                            lblNombreCliente.Text = ((Cliente)ssss).Nombre;
                            _buscandoCliente = false;

                            if (!string.IsNullOrEmpty(txtCliente.Text))
                                BuscarCliente();
                        };
                        ServiciosBusquedaGenerica.MostrarBusquedaGenerica(MostrarTodos: false, Seleccionado: busqueda, EntidadABuscar: "Clientes", TipoLista: "", ResultadoBusquedaGenerica: ResultadoCliente, ResultadoBusquedaContinuar: ResultadoContinuarCliente);
                    }
                };
                this.PaginaBase.btnImprimir_onClick += (s, a) => ImprimirReporte();

                if (this.PaginaBase != null) {
                    // FormComplete starts the combo loading chain in RequestManager_FormComplete.
                    this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    this.PaginaBase.AyudaPagina = "Ayuda03-22-1CuentasPorCobrar-CapturaPromesasPago.htm";
                    this.PaginaBase.ObtenerBarraBotones().btnGrabar_onClick += ChequesPosfechados_btnGrabar_onClick;
                    this.PaginaBase.ObtenerBarraBotones().btnNuevo_onClickNormal += ChequesPosfechados_btnNuevo_onClickNormal;
                }
                _cargo = true;
            }
        }

        /// <summary>
        /// Resolves the typed client key through the BuscarClienteCheque request. A found client is
        /// stored on PromesaActual and _idCliente, and focus moves to the amount. An empty
        /// response, a key of 0 or less, or empty text clears the client and shows an error alert.
        /// </summary>
        private void BuscarCliente() {
            if (!string.IsNullOrEmpty(txtCliente.Text)) {
                // int.Parse throws for text that is not a whole number, and this method does not
                // catch it. Negative or zero keys fall to the else branch.
                if (int.Parse(txtCliente.Text) > 0) {
                    busy_salidas.IsBusy = true;
                    AjaxRequest request = new AjaxRequest();
                    request.Uri = "CuentasPorCobrar" + "/" + "BuscarClienteCheque";
                    request.Params = new Dictionary<string, object>() {
                        { "idEmpresa", cboEmpresas.SelectedId },
                        { "idSucursal", cboSucursales.SelectedId },
                        { "claveCliente", txtCliente.Text }
                    };
                    request.AjaxResponse = (s, a) => {
                        busy_salidas.IsBusy = false;
                        // An empty response body means no client matched the key for the selected
                        // company and branch.
                        if (!(string.IsNullOrEmpty(a.Result))) {
                            // Writing through PromesaActual stores the client on the entity bound
                            // as DataContext, so it is part of what the save step serializes.
                            PromesaActual.Cliente = (ClienteDTO)(JsonManager.ConvertJsonToObject(typeof(ClienteDTO), a.Result));
                            _idCliente = PromesaActual.Cliente.Id;
                            lblNombreCliente.Text = PromesaActual.Cliente.Nombre;
                            txtImporte.Foco(0);
                        } else {
                            PromesaActual.Cliente = null;
                            _idCliente = 0;
                            lblNombreCliente.Text = "";
                            // Accepting the alert refocuses the box after 200 and clears it, so
                            // the user must enter another key.
                            CajaAlerta.Mostrar("El Cliente indicado no existe.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, botonSi: (ss, aa) => { txtCliente.Foco(200); txtCliente.Text = ""; });
                        }
                    };
                    request.Request();
                } else {
                    PromesaActual.Cliente = null;
                    _idCliente = 0;
                    lblNombreCliente.Text = "";
                    CajaAlerta.Mostrar("Debe de indicar un Cliente.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, botonSi: (s, a) => { txtCliente.Foco(200); txtCliente.Text = ""; });
                }
            } else {
                PromesaActual.Cliente = null;
                _idCliente = 0;
                lblNombreCliente.Text = "";
                CajaAlerta.Mostrar("Debe de indicar un Cliente.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, botonSi: (s, a) => { txtCliente.Foco(200); txtCliente.Text = ""; });
            }
        }

        /// <summary>
        /// Empty handler; it is subscribed in the constructor but does nothing.
        /// </summary>
        private void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e) {

        }

        private void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e) {
            ((ChequePosfechado)this.ctrlAP.Entidad).InformacionGenerica = (InformacionGenerica)(sender);
        }

        /// <summary>
        /// Asks the server for the next folio, then resets the form. The branch depends on the
        /// click's sender being boxed true. The true branch binds a fresh PromesasPagoCliente with
        /// the session company and branch. The false branch keeps the current entity, sets its Id
        /// to 0 and only replaces company, branch and folio.
        /// </summary>
        private void ChequesPosfechados_btnNuevo_onClickNormal(object sender, EventArgs e) {
            busy_salidas.IsBusy = true;
            ObtenerFolioCheque((s, a) => {
                busy_salidas.IsBusy = false;
                // Here sender is the Nuevo click's sender captured from the outer handler, not the
                // folio result s.
                if ((bool)(sender)) {
                    this.ctrlAP.Entidad = new PromesasPagoCliente { 
                        Empresa = new EmpresaDTO { Id = PaginaPrincipal._datosConexion.idEmpresa }, 
                        Sucursal = new SucursalDTO { Id = PaginaPrincipal._datosConexion.idSucursal }
                    };
                    lblNombreCliente.Text = "";
                    this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;
                    txtFechaAplicaCheque.Fecha = System.DateTime.Today;
                    txtFolio.Text = s.ToString();
                    // ValorAnterior is set to the new folio so the next focus change out of
                    // txtFolio does not look it up again.
                    txtFolio.ValorAnterior = s.ToString();
                    txtFolio.Foco();
                    _idCliente = 0;
                } else {
                    ((PromesasPagoCliente)this.ctrlAP.Entidad).Empresa = new EmpresaDTO { Id = PaginaPrincipal._datosConexion.idEmpresa };
                    ((PromesasPagoCliente)this.ctrlAP.Entidad).Sucursal = new SucursalDTO { Id = PaginaPrincipal._datosConexion.idSucursal };
                    PromesaActual.Id = 0;
                    txtFolio.Text = s.ToString();
                }
            });
        }

        /// <summary>
        /// Validates the controls, then posts the bound entity as JSON encoded with Base64 to
        /// GrabarPromesasPagoCliente. The response is read as a ServerResult. On failure its
        /// message is shown as a warning.
        /// </summary>
        private void ChequesPosfechados_btnGrabar_onClick(object sender, EventArgs e) {
            bool folioDuplicado = false;
            string folio = "";
                if (Tools.ValidarControles(busy_salidas)) {
                    string strJson = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(((PromesasPagoCliente)this.LayoutRoot_Fuente.DataContext)));
                    // folioDuplicado is a local set to false above and never changed before this
                    // test.
                    if (!(folioDuplicado)) {
                        busy_salidas.IsBusy = true;
                        AjaxRequest request = new AjaxRequest();
                        request.Uri = "CuentasPorCobrar" + "/" + "GrabarPromesasPagoCliente";
                        request.Params = new Dictionary<string, object>() { { "strJson", strJson } };
                        request.AjaxResponse = (s, a) => {
                            busy_salidas.IsBusy = false;
                            ServerResult r = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            if (r.success) {
                                ctrlAP.TotalRegistros();
                                ctrlAP.OcultarNuevo();
                                this.PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                                // Setting ValorAnterior to "0" makes any later folio other than
                                // "0" count as changed, so typing the saved folio again reloads it
                                // from the server.
                                txtFolio.ValorAnterior = "0";
                            } else {
                                CajaAlerta.Mostrar(r.message, enumTipoAlerta.Advertencia);
                            }
                        };
                        request.Request();
                    } else {
                        CajaAlerta.Mostrar("la Factura " + folio + " No pertenece al Cliente seleccionado ", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, botonSi: (ss, ee) => { txtCliente.Foco(); });
                    }
                }
        }

        /// <summary>
        /// Runs once the page request completes. It selects the session company, reloads the branch
        /// list filtered by that company, starts the seller reload, then selects the session branch
        /// and company again. Only then does it ask ctrlAP for the entity with id 0 keyed by Folio.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e) {
            busy_salidas.IsBusy = true;
            cboEmpresas.SelectedId = this.PaginaPrincipal._datosConexion.idEmpresa;
            cboSucursales.Recargar("entidad.Empresa.Id = " + this.PaginaPrincipal._datosConexion.idEmpresa, (ss, aa) => {
                cboVendedor.Recargar("entidad.EsVendedor = 1 ", (i, j) => { });
                cboSucursales.SelectedId = this.PaginaPrincipal._datosConexion.idSucursal;
                cboEmpresas.SelectedId = this.PaginaPrincipal._datosConexion.idEmpresa;
                // Both branches of this callback clear the busy flag and focus the folio box, so
                // the page stays busy until the whole chain ends.
                ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.porID, 0, "Folio", busy_salidas, (s, a) => {
                    // An entity with Id 0 means nothing was returned to show. The branch list is
                    // reloaded again before the session branch is reselected.
                    if (((PromesasPagoCliente)((AdministradorPersistencia)s).Entidad).Id == 0) {
                        cboEmpresas.SelectedId = this.PaginaPrincipal._datosConexion.idEmpresa;
                        cboSucursales.Recargar("entidad.Empresa.Id = " + this.PaginaPrincipal._datosConexion.idEmpresa, (sss, aaa) => {
                            cboSucursales.SelectedId = this.PaginaPrincipal._datosConexion.idSucursal;
                            busy_salidas.IsBusy = false;
                            txtFolio.Foco();
                        });
                    } else {
                        ctrlAP.Entidad = (PromesasPagoCliente)((AdministradorPersistencia)s).Entidad;
                        this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                        busy_salidas.IsBusy = false;
                        txtFolio.Foco();
                    }
                });
            });
        }

        /// <summary>
        /// The branch filter uses the session's idEmpresa, not the company just picked in the
        /// combo.
        /// </summary>
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e) {
            cboSucursales.Recargar("entidad.Empresa.Id = " + this.PaginaPrincipal._datosConexion.idEmpresa, (ss, aa) => { cboSucursales.Foco(); });
        }

        /// <summary>
        /// Handles ctrlAP search results by binding the returned entity. Id 0 is treated as a new
        /// record and gets the session company and branch and today's date. Otherwise the name,
        /// folio, amount and promise text are copied into their boxes.
        /// </summary>
        void ctrlAP_ResultadoBusqueda(object sender, EventArgs e) {
            ctrlAP.TotalRegistros();
            this.LayoutRoot_Fuente.DataContext = (PromesasPagoCliente)(ctrlAP.Entidad);
            if (((PromesasPagoCliente)ctrlAP.Entidad).Id == 0) {
                PromesaActual.Empresa = new EmpresaDTO { Id = PaginaPrincipal._datosConexion.idEmpresa };
                PromesaActual.Sucursal = new SucursalDTO { Id = PaginaPrincipal._datosConexion.idSucursal };
                lblNombreCliente.Text = "";
                txtFechaAplicaCheque.Fecha = System.DateTime.Today;
                txtFolio.Foco();
            } else {
                // This assumes a stored promise always carries a Cliente; a null Cliente would
                // throw here.
                lblNombreCliente.Text = PromesaActual.Cliente.Nombre;
                txtFolio.Text = PromesaActual.Clave.ToString();
                // Formats the amount with grouping and two decimals, for example 1234.5 becomes
                // "1,234.50" under a culture using those separators.
                txtImporte.Text = PromesaActual.Importe.ToString("#,##0.00");
                txtPromesas.Text = PromesaActual.Promesa;
            }
        }

        /// <summary>
        /// After a delete, ctrlAP fetches the entity with id 0 keyed by Folio to reset the form,
        /// then clears busy and refocuses the folio box.
        /// </summary>
        void ctrlAP_ResultadoEliminar(object sender, EventArgs e) {
            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.porID, 0, "Folio", busy_salidas, (s, a) => {
                busy_salidas.IsBusy = false;
                txtFolio.Foco();
            });
        }
        private void ImprimirReporte() {
            PaginaPrincipal.AbrirPantalla("Verificador de Promesas de pagos");
        }

        /// <summary>
        /// Looks up a promise by folio, company and branch through BuscarPromesasPagoCliente. An
        /// empty response starts a new record for that folio. A result is bound and its client
        /// restored. The optional cb runs only when a promise was found.
        /// </summary>
        private void BuscarChequePosfechadoPorFolio(EventHandler cb = null) {
            if (!string.IsNullOrEmpty(txtFolio.Text)) {
                // Skips the request when the folio equals ValorAnterior. For example, tabbing
                // through an already loaded folio "15" with ValorAnterior "15" does nothing.
                if (txtFolio.Text != (txtFolio.ValorAnterior).ToString()) {
                    busy_salidas.IsBusy = true;
                    AjaxRequest request = new AjaxRequest();
                    request.Uri = "CuentasPorCobrar" + "/" + "BuscarPromesasPagoCliente";
                    request.Params = new Dictionary<string, object>() {
                        { "folio", txtFolio.Text },
                        { "idEmpresa", cboEmpresas.SelectedId },
                        { "idSucursal", cboSucursales.SelectedId }
                    };
                    request.AjaxResponse = (s, a) => {
                        busy_salidas.IsBusy = false;
                        if (string.IsNullOrEmpty(a.Result)) {
                            // The typed folio is kept before the DataContext is replaced with a
                            // fresh entity, then written back to the box and to ValorAnterior.
                            string folio1 = txtFolio.Text;
                            ctrlAP.Entidad = new PromesasPagoCliente { 
                                Empresa = new EmpresaDTO { Id = PaginaPrincipal._datosConexion.idEmpresa },
                                Sucursal = new SucursalDTO { Id = PaginaPrincipal._datosConexion.idSucursal }
                            };
                            ctrlAP.MostrarNuevo();
                            lblNombreCliente.Text = "";
                            _idCliente = 0;
                            LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            txtFolio.Text = folio1;
                            txtFolio.ValorAnterior = folio1;
                            txtFechaAplicaCheque.Fecha = System.DateTime.Today;
                            txtCliente.Foco();
                        } else {
                            PromesasPagoCliente entidad = (PromesasPagoCliente)(JsonManager.ConvertJsonToObject(typeof(PromesasPagoCliente), a.Result));
                            ctrlAP.Entidad = entidad;
                            this.LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                            ctrlAP.OcultarNuevo();
                            // IdAnterior is given the loaded entity's id, cast to long.
                            ctrlAP.IdAnterior = (long)entidad.Id;
                            // PromesaActual already returns the new entity here, because the
                            // DataContext was replaced two lines above.
                            _idCliente = PromesaActual.Cliente.Id;
                            lblNombreCliente.Text = entidad.Cliente.Nombre;
                            txtCliente.Foco();
                            if (cb != null)
                                cb(null, new EventArgs());
                        }
                    };
                    request.Request();
                }
            } else {
                // An empty folio shows the control's required-field text and returns focus to the
                // folio box.
                CajaAlerta.Mostrar(txtFolio.TextoObligatorio, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, botonSi: (s, a) => { txtFolio.Foco(); });
            }
        }
        #endregion

        #region "Propiedades"
        /// <summary>
        /// Every read casts the current DataContext, so it returns whatever entity the last handler
        /// bound, and it is null before anything is bound.
        /// </summary>
        private PromesasPagoCliente PromesaActual {
            get {
                return ((PromesasPagoCliente)(this.LayoutRoot_Fuente.DataContext));
            }
        }

        /// <summary>
        /// Walks up the visual parents on each access to find the enclosing PaginaBase. It is not
        /// cached.
        /// </summary>
        private PaginaBase PaginaBase {
            get {
                return (PaginaBase)(VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""));
            }
        }

        /// <summary>
        /// Like PaginaBase, it resolves the enclosing Principal on each access. It supplies the
        /// session's company and branch ids and the AbrirPantalla navigation.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal {
            get {
                return (SuperADMINISTRADOR.UI.Home.Principal)(VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, ""));
            }
        }
        #endregion

        #region "Metodos Privados"
        /// <summary>
        /// Configures ctrlAP for PromesasPagoCliente entities keyed by the Clave property. The busy
        /// indicator and focus target are set to busy_salidas and txtFolio. Company and branch
        /// combos are passed as sub-keys. Its search, next-key, delete and before-save events are
        /// routed to this page.
        /// </summary>
        private void InicializarAP() {
            ctrlAP.Busy = busy_salidas;
            ctrlAP.TipoEntidad = typeof(PromesasPagoCliente);
            ctrlAP.TipoEntidadLista = typeof(ListaPromesasPagoCliente);
            ctrlAP.ControlFoco = "txtFolio";
            ctrlAP.ControlClave = "";
            // Sub-key list in ctrlAP's own format: combo name and a flag, entries separated by
            // '|'.
            ctrlAP.SubClaves = "cboEmpresas,false|cboSucursales,true";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.ResultadoObtenerBusquedaGenerica += (s, a) => ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Cheques Posfechados", "");
            ctrlAP.ResultadoClaveSiguiente += (s, a) => { txtFolio.Foco(); };
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.ResultadoEliminar += new EventHandler(ctrlAP_ResultadoEliminar);
            ctrlAP.AntesGrabarEntidad += ctrlAP_AntesGrabarEntidad;
            ctrlAP.ControlValidarDuplicado = "";
        }

        /// <summary>
        /// Before ctrlAP saves, every '&amp;' in the client name is replaced by a fixed marker
        /// string. Only then is EjecutarGrabar called, so the save runs only through this handler.
        /// </summary>
        void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e) {
            PromesaActual.Cliente.Nombre = PromesaActual.Cliente.Nombre.Replace("&","_ESTEEESUNAMPERSAM");
            ctrlAP.EjecutarGrabar();
        }

        #endregion

        #region "Metodos Públicos"
        /// <summary>
        /// Posts the selected company and branch to ObtenerFolioPromesas. It hands the raw response
        /// string to callback as its sender, which the Nuevo handler shows as the folio. It does
        /// not touch the busy indicator; the caller does.
        /// </summary>
        private void ObtenerFolioCheque(EventHandler callback) {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "CuentasPorCobrar" + "/" + "ObtenerFolioPromesas";
            request.Params = new Dictionary<string, object>() {
                { "idEmpresa", cboEmpresas.SelectedId },
                { "idSucursal", cboSucursales.SelectedId }
            };
            request.AjaxResponse = (s, a) => { callback(a.Result, new EventArgs()); };
            request.Request();
        } 
        #endregion
    }
}

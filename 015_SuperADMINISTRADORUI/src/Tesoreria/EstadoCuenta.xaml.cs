/*
 * Shows a treasury account statement: the user picks a company, branch, account (through the
 * multi-level account control) and a cut-off date, and the page fills a monthly totals grid and a
 * per-month movements grid. When the form finishes loading, the company and branch come from the
 * connection data and the account tree is rebuilt. Leaving the last account level, or moving
 * forward from the date box, requests the period's monthly totals; that reply then requests the
 * movements for the selected month tab. The monthly list is kept in a field because the movements
 * totals read the previous balance from it by tab index, so it must be loaded first. Print and
 * e-mail buttons open popups built from the same selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.EditorHTML;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Base.Security;
using System.Windows.Printing;
using Microsoft.Maps.MapControl;
using Microsoft.Maps.MapControl.Core;
using Microsoft.Maps.MapControl.Common;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class EstadoCuenta : PaginaBase
    {
        /// <summary>
        /// Passed unchanged to the e-mail popup in AbrirVentanaCorreo.
        /// </summary>
        enumTipoPantalla _tipo;
        /// <summary>
        /// Last monthly totals returned by the server. ColocarTotalesAuxiliares indexes it by month
        /// tab, so entry i belongs to tab i.
        /// </summary>
        ListaAcumuladoBancos _listaAcumulados = new ListaAcumuladoBancos();
        /// <summary>
        /// Client list used for toolbar navigation; _posicionActual is the cursor into it.
        /// </summary>
        ListaClienteDTO _listaClientesNavegar = new ListaClienteDTO();
        bool _esNavegacion = false;
        bool _tienePermiso = false;
        /// <summary>
        /// Set from the fourth field of the permission reply and copied to chkConsolidado on Loaded
        /// when true.
        /// </summary>
        bool _consolidado = false;
        /// <summary>
        /// Becomes true after the first Loaded, so toolbar and request events are hooked only once
        /// and later loads just refresh the data.
        /// </summary>
        bool _cargo = false;
        bool _CliPro = false;
        bool _cargando = true; //Bandera para saber si la pantalla está cargando
        /// <summary>
        /// Id of the first client in the navigation list, or 0 when that list is empty; sent to the
        /// e-mail popup.
        /// </summary>
        int _idClienteActual = 0;
        int _posicionActual = 0;

        public EstadoCuenta()
        {
            // Handlers are attached here, but data loading waits for the page's FormComplete event
            // wired in EstadoCuenta_Loaded.
            InitializeComponent();

            Loaded += new RoutedEventHandler(EstadoCuenta_Loaded);
            cboEmpresas.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                Principal.AbrirPantalla("Empresas");
            };
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);

            cboSucursales.Hipervinculo_onClick += delegate(object s, EventArgs a)
            {
                Principal.AbrirPantalla("Sucursales");
            };
            // Changing the branch rebuilds the account tree for the new company and branch and
            // moves focus to its first level.
            cboSucursales.ElementoSeleccionado += delegate(object s, EventArgs a) { RecargarNivel(cboEmpresas.SelectedId, cboSucursales.SelectedId, true); };

            grdAcumulados.RenglonClic += new EventHandler(grdAcumulados_RenglonClic);
            // The grids are told which entity and list types they hold, so they can build rows of
            // the right type.
            grdAcumulados.TipoEntidadCaptura = typeof(AcumuladoBancos);
            grdAcumulados.TipoEntidadCapturaLista = typeof(ListaAcumuladoBancos);
            grdAcumulados.ImagenCeldaClic += new EventHandler(grdAcumulados_ImagenCeldaClic);

            grdAuxiliares.TipoEntidadCaptura = typeof(Auxiliar);
            grdAuxiliares.TipoEntidadCapturaLista = typeof(ListaAuxiliar);
            grdAuxiliares.ImagenCeldaClic += new EventHandler(grdAuxiliares_ImagenCeldaClic);

            controlNivel.PerdioFocoUltimoNivel += new EventHandler(controlNivel_PerdioFocoUltimoNivel);
            controlNivel.ElementoSeleccionado += new EventHandler(controlNivel_ElementoSeleccionado);
            tcAuxiliares.SelectionChanged += new SelectionChangedEventHandler(tcAuxiliares_SelectionChanged);
            tcEstadoCuenta.SelectionChanged += new SelectionChangedEventHandler(tcEstadoCuenta_SelectionChanged);
            txtFecha.OnControlAdelante += new EventHandler(txtFecha_OnControlAdelante);


            // Marking the press as handled keeps it from bubbling to parent elements; the action
            // itself runs on button release.
            btnEnviar.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a) { a.Handled = true; };
            btnEnviar.MouseLeftButtonUp += new MouseButtonEventHandler(btnEnviar_MouseLeftButtonUp);
            btnExportar.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs a) { a.Handled = true; };
            btnExportar.MouseLeftButtonUp += new MouseButtonEventHandler(btnExportar_MouseLeftButtonUp);
        }



        /// <summary>
        /// Found by walking up the visual tree on every access, so it only resolves once the page
        /// is placed inside its host.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        private Principal Principal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }
        private BarraBotones Barra
        {
            get
            {
                return PaginaBase.ObtenerBarraBotones();
            }
        }
        /// <summary>
        /// Loaded can fire again when the page re-enters the visual tree, so the _cargo flag splits
        /// first-time setup from a later refresh.
        /// </summary>
        void EstadoCuenta_Loaded(object sender, RoutedEventArgs e)
        {
            _cargando = true;
            controlNivel.AutoCargar = false;

          

            if (_consolidado)
                chkConsolidado.IsChecked = _consolidado;

            if (!_cargo)
            {
                // The first load hides every toolbar button except Guardar_Cerrar and subscribes
                // to print, form-complete and navigation events.
                if (this.PaginaBase != null)
                {
                    this.PaginaBase.Titulo = "Consulta y/o Impresión";
                    this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    this.PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    this.PaginaBase.AyudaPagina = "Ayuda07-07Tesoreria-Estado-Cuenta.htm";

                    BarraBotones barra = this.PaginaBase.ObtenerBarraBotones();
                    barra.MostrarBoton(enumTipoBoton.Buscar, false);
                    barra.MostrarBoton(enumTipoBoton.Limpiar, false);
                    barra.MostrarBoton(enumTipoBoton.Guardar, false);
                    barra.MostrarBoton(enumTipoBoton.Eliminar, false);
                    barra.MostrarBoton(enumTipoBoton.Relacion, false);
                    barra.MostrarBoton(enumTipoBoton.Nuevo, false);
                    barra.MostrarBoton(enumTipoBoton.Imprimir, false);
                    barra.MostrarBoton(enumTipoBoton.Guardar_Cerrar, true);


                    barra.Navegacion += new EventHandler(barra_Navegacion);
                }
            }
            else
            {
                // On later loads the current selections are reused to reload the period.
                ObtenerMovimientosDelPeriodo();
            }
            _cargo = true;
        }
        void controlNivel_ElementoSeleccionado(object sender, EventArgs e)
        {
            // An id of 0 means no account is selected; otherwise the server is asked for the bank
            // of the chosen account and its name is shown.
            if (controlNivel.ObtenerIdSeleccionado(true) == 0)
                controlNivel.ObtenerLineaPorId(0, false);
            else
                new AjaxRequest()
                {
                    Uri = "Tesoreria/ObtenerBancoDeCuentaSeleccionada",
                    Params = new Dictionary<string, object>() { 
                { "idCuenta", controlNivel.ObtenerIdSeleccionado(true) } },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        // This reply is Base64-encoded JSON as a whole, unlike the ServerResult
                        // wrapper used by the period request.
                        CuentaTesoreriaNivel banco = (CuentaTesoreriaNivel)JsonManager.ConvertJsonToObject(typeof(CuentaTesoreriaNivel), EncryptionHelper.Base64Decode(a.Result));

                        lblNombreCuenta.Text = banco.Nombre;
                    }
                }.Request();
        }
        void txtFecha_OnControlAdelante(object sender, EventArgs e)
        {
            ObtenerMovimientosDelPeriodo();
        }

        #region Para Navegar Cuentas
        /// <summary>
        /// Finishing the last account level shows the account name, moves focus to the consolidated
        /// checkbox and loads the period.
        /// </summary>
        void controlNivel_PerdioFocoUltimoNivel(object sender, EventArgs e)
        {
            lblNombreCuenta.Text = controlNivel.ObtenerNombreSeleccionado();
            chkConsolidado.Foco(1);
            ObtenerMovimientosDelPeriodo();
        }
        #endregion
        
        /// <summary>
        /// Sends the company, branch, account and the date as yyyyMMdd; the reply is a ServerResult
        /// whose message holds Base64-encoded JSON.
        /// </summary>
        private void ObtenerMovimientosDelPeriodo()
        {
            new AjaxRequest()
            {
                Uri = "Tesoreria/ObtenerMovimientosDelPeriodoEstadoDeCuenta",
                Params = new Dictionary<string, object>() { 
                { "idEmp", cboEmpresas.SelectedId },
                { "idSuc", cboSucursales.SelectedId},
                { "idCuenTeso", controlNivel.ObtenerIdSeleccionado(true)},
                { "fechaAl", txtFecha.Fecha.Value.ToString("yyyyMMdd") }},
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    
                    // When success is false the grids and totals keep their previous contents.
                    if (result.success)
                    {
                        ListaAcumuladoBancos lista = (ListaAcumuladoBancos)JsonManager.ConvertJsonToObject(typeof(ListaAcumuladoBancos), EncryptionHelper.Base64Decode(result.message));

                        grdAcumulados.FuenteDatos = lista;
                        // Stored before loading the month, because ColocarTotalesAuxiliares reads
                        // the previous balance from this list.
                        _listaAcumulados = lista;

                        ColocarTotalesAcumuladosMensuales(lista);

                        // Month number is tab index plus one: tab 0 requests month 1, tab 11
                        // requests month 12, always in the year of the selected date.
                        ObtenerMovimientosPorMes(cboEmpresas.SelectedId, cboSucursales.SelectedId, controlNivel.ObtenerIdSeleccionado(true), txtFecha.Fecha.Value.Year, tcAuxiliares.SelectedIndex + 1);
                    }
                }
            }.Request();
        }

        /// <summary>
        /// Tab 0 exports the monthly totals and tab 1 exports the selected month's movements,
        /// titled with that month's name; other tabs export nothing.
        /// </summary>
        void btnExportar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            switch (tcEstadoCuenta.SelectedIndex)
            {
                case 0:
                    grdAcumulados.Exportar("Acumulados Mensuales de la cuenta de Tesorería ");
                    break;
                case 1:
                    string mes = Tools.ObtenerMesNombre(tcAuxiliares.SelectedIndex + 1, false);
                    grdAuxiliares.Exportar(string.Format("Auxiliares de {0}", mes));
                    break;
            }
        }

        /// <summary>
        /// Keeps the export tooltip matched to the visible tab; the movements text names the month
        /// of the current month tab.
        /// </summary>
        void tcEstadoCuenta_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (tcEstadoCuenta.SelectedIndex)
            {
                case 0:
                    ToolTipService.SetToolTip(btnExportar, "Exportar Acumulados Mensuales a Excel");
                    break;
                case 1:
                    string mes = Tools.ObtenerMesNombre(tcAuxiliares.SelectedIndex + 1, false);
                    ToolTipService.SetToolTip(btnExportar, string.Format("Exportar Auxiliares del mes de {0} a Excel", mes));
                    break;
                case 2:
                    ToolTipService.SetToolTip(btnExportar, "Exportar Resumen de Vencimientos a Excel");
                    break;
                default:
                    break;
            }
        }

        void grdAcumulados_RenglonClic(object sender, EventArgs e)
        {
            // The grid passes an int event code as the sender; only code 2 opens the movements of
            // the clicked month.
            int evento = (int)sender;

            if (evento == 2)
            {
                int Renglon = grdAcumulados.IndiceSeleccionado;
                VerAuxiliarDesdeAcumulado(Renglon);
            }
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Printing needs an account: with none selected an alert is shown and, once it is
            // closed, focus returns to the account control.
            if (controlNivel.ObtenerIdSeleccionado(true) == 0)
            {
                CajaAlerta.Mostrar("Debe Seleccionar la Cuenta de Tesorería.",
                    enumTipoAlerta.Informacion_OK, enumTipoSecuenciaBotones.Cancelar,
                    new EventHandler((aa, ss) => { controlNivel.Foco(); }));
            }
            else
            {
                PopupImpresionEstadoDeCuentaTes popup = new PopupImpresionEstadoDeCuentaTes(controlNivel.ObtenerIdSeleccionado(true), txtFecha.Fecha.Value, cboEmpresas.SelectedId, cboSucursales.SelectedId, chkConsolidado.IsChecked);
                popup.Show();
            }
        }

        void barra_Navegacion(object sender, EventArgs e)
        {
            // The toolbar sends the navigation direction as the sender.
            enumTipoBusquedaEntidad tb = (enumTipoBusquedaEntidad)sender;

            Navegar(tb);
        }

        /// <summary>
        /// Clears the navigation flag and reloads the client list; busy stays on until that reply
        /// sees an empty list.
        /// </summary>
        void cboCuenta_ElementoSeleccionado(object sender, EventArgs e)
        {
            _esNavegacion = false;
            busy_estado_cuenta.IsBusy = true;
            ObtenerClientesProveedoresNavegar();
        }

        /// <summary>
        /// Order matters: the company is set first, branches are reloaded for it, and only in the
        /// reload callback are the branch and date set and the account tree rebuilt, because the
        /// branch items arrive asynchronously.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy_estado_cuenta.IsBusy = true;
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
            cboSucursales.Recargar(string.Format("entidad.Empresa.Id = {0}", Principal._datosConexion.idEmpresa), 
                new EventHandler(delegate(object s, EventArgs a) {
                    cboSucursales.SelectedId = Principal._datosConexion.idSucursal;
                    txtFecha.Fecha = DateTime.Today;

                    RecargarNivel(Principal._datosConexion.idEmpresa, Principal._datosConexion.idSucursal);
                }));
        }

        /// <summary>
        /// Changing the month tab shows the tab's busy indicator, which ObtenerMovimientosPorMes
        /// clears when the month's movements arrive.
        /// </summary>
        void tcAuxiliares_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            busy_tab_auxiliares.IsBusy = true;
            string mes = Tools.ObtenerMesNombre(tcAuxiliares.SelectedIndex + 1, false);
            ToolTipService.SetToolTip(btnExportar, string.Format("Exportar Auxiliares del mes de {0} a Excel", mes));
            ObtenerMovimientosPorMes(cboEmpresas.SelectedId, cboSucursales.SelectedId, controlNivel.ObtenerIdSeleccionado(true), txtFecha.Fecha.Value.Year, tcAuxiliares.SelectedIndex + 1);
        }

        void grdAuxiliares_ImagenCeldaClic(object sender, EventArgs e)
        {
            // The sender is an object array whose first item is the 1-based row number, hence r -
            // 1 when indexing the list.
            int r = int.Parse(((object[])sender)[0].ToString());
            grdAuxiliares.SeleccionarRenglon(r, false, false, false, false, true, false);
            ListaAuxiliar lista = grdAuxiliares.ObtenerListaDatos();

            int idDetalleMovTes = lista[r - 1].IdMovimientoDetalle;
        }


        void btnEnviar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            AbrirVentanaCorreo(false);
        }
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Navigation is held off while the branches reload and released in the reload
            // callback; when the text is unchanged no reload is made and focus goes straight to
            // the branch box.
            this.cboEmpresas.CancelarNavegacion = true;
            if (this.cboEmpresas.ValorAnterior.ToString() != this.cboEmpresas.Text)
            {
                cboSucursales.Recargar(string.Format("entidad.Empresa.Id = {0}", cboEmpresas.SelectedId),
                    new EventHandler(delegate(object s, EventArgs a) {
                        cboEmpresas.CancelarNavegacion = false;
                        cboSucursales.Foco(); }));
            }
            else
            {
                cboSucursales.Foco();
            }
        }

        void grdAcumulados_ImagenCeldaClic(object sender, EventArgs e)
        {
            // Clicking a row's image cell opens that month's movements, with the same 1-based row
            // number as a double click.
            int r = int.Parse(((object[])sender)[0].ToString());
            VerAuxiliarDesdeAcumulado(r);
        }

        #region Metodos

        /// <summary>
        /// The account control gets its company and branch from the combos, but the filter uses the
        /// parameters; both callers pass the combos' current values.
        /// </summary>
        public void RecargarNivel(int idEmpresa, int idSucursal, bool foco = false)
        {
            controlNivel.IdEmpresa = cboEmpresas.SelectedId;
            controlNivel.IdSucursal = cboSucursales.SelectedId;
            controlNivel.Filtro = string.Format("Empresa.Id={0} and Sucursal.Id={1}", idEmpresa, idSucursal);
            controlNivel.ReiniciarEstructura(
                    new EventHandler(delegate(object ss, EventArgs aa)
                    {
                        busy_estado_cuenta.IsBusy = false;
                        if (foco)
                            controlNivel.ObtenerControlPorNivel(1).Foco(100);
                        // Only on the first load, half a second after the tree is built, busy is
                        // cleared, focus goes to the account control and _cargando is turned off,
                        // so this runs once.
                        if (_cargando)
                        {
                            Tools.TimerUnaSolaVez(500, new EventHandler(delegate(object s, EventArgs a)
                            {
                                busy_estado_cuenta.IsBusy = false;
                                controlNivel.Foco();
                                _cargando = false;
                            }));
                        }
                    }
                ));
            // Busy is set after the rebuild is started, and the rebuild callback clears it.
            busy_estado_cuenta.IsBusy = true;
        }

        /// <summary>
        /// Row is 1-based: row 3 selects month tab index 2, which fires
        /// tcAuxiliares_SelectionChanged and loads month 3.
        /// </summary>
        private void VerAuxiliarDesdeAcumulado(int row)
        {
            tcEstadoCuenta.SelectedIndex = 1;       //Cambiamos el tab del estado de cuenta
            tcAuxiliares.SelectedIndex = row - 1;   //Cambiamos el tab del auxiliare para que muestre el correspondiente al mes
            grdAcumulados.SeleccionarRenglon(row, false, false, false, false, true, false);        
        }

        private void AsignarNombre(string nombre, string direccion)
        {
        }

        /// <summary>
        /// Moves the cursor to the first client whose name matches exactly (case-sensitive); with
        /// no match the position is left as it was.
        /// </summary>
        private void ResetearPosicionNavegacion(string nombreCliente)
        {
            for (int i = 0; i < _listaClientesNavegar.Count; i++)
            {
                if (nombreCliente.Equals(_listaClientesNavegar[i].Nombre))
                {
                    _posicionActual = i;
                    break;
                }
            }
        }

        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest()
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>() { 
                { "idUsuario", Principal.DatosConexion.idUsuario} },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The reply is pipe-separated: field 0 is the permission flag and field 3 the
                    // consolidated flag, so it must hold at least four fields. The callback is
                    // called with a null sender.
                    string[] ele = a.Result.Split('|');
                    _tienePermiso = bool.Parse(ele[0]);
                    _consolidado = bool.Parse(ele[3]);
                    callback(null, new EventArgs());
                }
            }.Request();
        }

        private void ObtenerRutasReportes(EventHandler cb)
        {
        }

        /// <summary>
        /// Reads the global settings for the selected company and branch and hands the callback an
        /// object array of the e-mail HTML text and the 'on behalf of' name.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal(EventHandler cb)
        {
            string mensaje = "";
            string aNombreDe = "";

            new AjaxRequest()
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>() { 
                { "idEmp", cboEmpresas.SelectedId},{"idSuc",cboSucursales.SelectedId}},
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ListaConfiguracionGlobal lista = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);

                    // A key missing from the list leaves its value empty; if a key repeats, the
                    // last match wins.
                    foreach (ConfiguracionGlobal confGlobal in lista)
                    {
                        if (confGlobal.Campo == "DiversosEstadoCuentaHTML")
                            mensaje = confGlobal.Valor;

                        if (confGlobal.Campo == "DiversosEstadoCuentaANombreDe")
                            aNombreDe = confGlobal.Valor;
                    }

                    cb(new object[] { mensaje, aNombreDe }, new EventArgs());
                }
            }.Request();
        }

        private void AbrirVentanaCorreo(bool esAnualizado)
        {
            try
            {
                busy_estado_cuenta.IsBusy = true;

                // Runs after the settings arrive; the settings array arrives as w and is handed to
                // the e-mail popup as its last argument.
                EventHandler callback = new EventHandler(delegate(object w, EventArgs q)
                {
                    string asunto = "";

                    // Subject has the form 'Estado de Cuenta al' plus a two-digit day, the first
                    // three letters of the month name and the four-digit year.
                    asunto = string.Format("Estado de Cuenta al {0} {1} {2}", txtFecha.Fecha.Value.Day.ToString("00"),
            Tools.ObtenerMesNombre(txtFecha.Fecha.Value.Month, true).Substring(0, 3), txtFecha.Fecha.Value.Year);

                    busy_estado_cuenta.IsBusy = false;
                    PopupEstadoCuentaMesesTes popup = new PopupEstadoCuentaMesesTes(1, _idClienteActual, controlNivel.ObtenerIdSeleccionado(true), txtFecha.Fecha.Value, cboEmpresas.SelectedId, cboSucursales.SelectedId, _tipo, chkConsolidado.IsChecked, false, null, null, esAnualizado, true, Principal._datosConexion.idUsuario, w);
                    popup.Show();
                    busy_estado_cuenta.IsBusy = false;
                });

                ObtenerConfiguracionPorEmpresaSucursal(callback);
            }
            catch (Exception ex)
            {
                busy_estado_cuenta.IsBusy = false;
                throw ex;
            }
        }

        /// <summary>
        /// Only ids above 0 start a request; otherwise the callback is never called. When called,
        /// it receives the server message string as its sender.
        /// </summary>
        private void ObtenerCuentasCorreoCliente(int idCliente, EventHandler callback = null)
        {
            if (idCliente > 0)
            {
                new AjaxRequest()
                {
                    Uri = "CuentasPorCobrar/ObtenerCuentasCorreoContactosClienteSL",
                    Params = new Dictionary<string, object>() { 
                { "idCliente", idCliente} },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (callback != null)
                            callback(resultado.message, new EventArgs());
                    }
                }.Request();
            }
        }

        /// <summary>
        /// The cut-off date is sent with ToShortDateString, so its text follows the client's
        /// current culture; the list is passed to cb as the sender.
        /// </summary>
        private void ObtenerAcumuladosMensuales(int idEmp, int idSuc, int idCuenta, DateTime? fechaCorte, bool esLoaded = false, EventHandler cb = null)
        {
            new AjaxRequest()
            {
                Uri = "Tesoreria/ObtenerTotalesMensuales",
                Params = new Dictionary<string, object>() { 
                    {"idEmp", cboEmpresas.SelectedId},
                    {"idSuc", cboSucursales.SelectedId},
                    { "idCuenta", idCuenta },
                    {"fechaCorte", txtFecha.Fecha.Value.ToShortDateString()},
                    {"consolidado", chkConsolidado.IsChecked}
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ListaAcumuladoMensualCXC lista = (ListaAcumuladoMensualCXC)
                        JsonManager.ConvertJsonToObject(typeof(ListaAcumuladoMensualCXC), a.Result);
                    grdAcumulados.FuenteDatos = lista;

                    if (cb != null)
                        cb(lista, new EventArgs());
                }
            }.Request();
        }

        /// <summary>
        /// Loads one month's movements into the movements grid and updates its totals, help text
        /// and empty-state label.
        /// </summary>
        private void ObtenerMovimientosPorMes(int idEmp, int idSuc, int idCuenta, int anio, int mes)
        {
            new AjaxRequest()
            {
                Uri = "Tesoreria/ObtenerMovimientosTesoreriaPorAnioMes",
                Params = new Dictionary<string, object>() { 
                    { "idEmp", idEmp },
                    { "idSuc", idSuc },
                    { "idCuenta", idCuenta },
                    {"anio", anio},
                    {"mes", mes},
                    {"consolidado", chkConsolidado.IsChecked}
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ListaAuxiliar lista = (ListaAuxiliar)JsonManager.ConvertJsonToObject(typeof(ListaAuxiliar), a.Result);
                    grdAuxiliares.FuenteDatos = lista;
                    ColocarTotalesAuxiliares(lista);


                    // An empty month shows lblNoRegistros and a help text saying no movements were
                    // found; otherwise the first row (index 1) is selected.
                    if (lista.Count == 0)
                    {
                        AsignarAyudaAuxiliares(anio, mes, false);
                        grdAuxiliares.Foco(150);
                        lblNoRegistros.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        AsignarAyudaAuxiliares(anio, mes);
                        grdAuxiliares.SeleccionarRenglon(1, false, false, false, false, true, false);
                        lblNoRegistros.Visibility = System.Windows.Visibility.Collapsed;
                    }

                    busy_tab_auxiliares.IsBusy = false;
                }
            }.Request();
        }

        /// <summary>
        /// Previous balance comes from the first month and current balance from the last, while
        /// income and expenses are summed over all months; the #,##0.00 format turns 1234.5 into
        /// 1,234.50 with the culture's separators.
        /// </summary>
        private void ColocarTotalesAcumuladosMensuales(ListaAcumuladoBancos lista)
        {
            lblTotalSaldoAnterior.Text = lista[0].SaldoAnterior.ToString("#,##0.00");
            lblTotalCargosAcumulados.Text = lista.Sum(p => p.Ingresos).ToString("#,##0.00");
            lblTotalAbonosAcumulados.Text = lista.Sum(p => p.Egresos).ToString("#,##0.00");
            lblTotalSAldoActual.Text = lista[lista.Count - 1].SaldoActual.ToString("#,##0.00");
        }

        private void AsignarAyudaAuxiliares(int anio, int mes, bool existenMovs = true)
        {
            // Last day comes from DateTime.DaysInMonth, so February of a leap year reads 'del 1 al
            // 29'.
            grdAuxiliares.TextoAyuda = string.Format("Auxiliares, lista de los movimientos que se generaron del 1 al {0} de {1} del {2}{3}",
                DateTime.DaysInMonth(anio, mes).ToString(), Tools.ObtenerMesNombre(mes,false), anio,
                !existenMovs ? " (No se encontraron movimientos.)" : ".");
        }

        private void ColocarTotalesAuxiliares(ListaAuxiliar lista)
        {
            decimal saldoAnterior = 0;
            decimal totalCargo = 0;
            decimal totalAbono = 0;

            // Previous balance is taken from the monthly list at the month tab's index, so the
            // monthly totals must be loaded before the movements.
            saldoAnterior = _listaAcumulados[tcAuxiliares.SelectedIndex].SaldoAnterior;
            totalCargo = lista.Sum(p => p.ImporteCargo);
            totalAbono = lista.Sum(p => p.ImporteAbono);

            lblTotalSaldoAnteriorAuxiliar.Text = saldoAnterior.ToString("#,##0.00");
            lblTotalCargosAuxiliar.Text = totalCargo.ToString("#,##0.00");
            lblTotalAbonosAuxiliar.Text = totalAbono.ToString("#,##0.00");
            // Current balance is previous plus charges minus credits: 1,000.00 + 250.50 − 100.00
            // gives 1,150.50.
            lblSaldoActualAuxiliar.Text = (saldoAnterior + totalCargo - totalAbono).ToString("#,##0.00");
            // Counts rows with a non-zero charge and, next, rows with a non-zero credit; a row
            // with both counts in both.
            lblNumeroCargos.Text = (from p in lista where p.ImporteCargo != 0 select p).Count().ToString();
            lblNumeroAbonos.Text = (from p in lista where p.ImporteAbono != 0 select p).Count().ToString();
        }

        /// <summary>
        /// Forwards to ObtenerAcumuladosMensuales with the same callback.
        /// </summary>
        private void ObtenerEstadoDeCuentaGeneral(int idEmp, int idSuc, int idClienteProveedor, int idCuenta, DateTime? fechaCorte, bool esLoaded = false, EventHandler cb = null)
        {
            EventHandler callback = cb;
            ObtenerAcumuladosMensuales(idEmp, idSuc, idCuenta, fechaCorte, esLoaded, callback);
        }

        /// <summary>
        /// Moves only the cursor, wrapping at both ends: with 5 clients, going back from 0 gives 4
        /// and going forward from 4 gives 0; with an empty list the position is unchanged.
        /// </summary>
        private void Navegar(enumTipoBusquedaEntidad tb)
        {
            _esNavegacion = true;
            switch (tb)
            {
                case enumTipoBusquedaEntidad.Inicio:
                    if (_listaClientesNavegar.Count > 0)
                    {
                        _posicionActual = 0;
                    }
                    break;
                case enumTipoBusquedaEntidad.AnteriorRegistro:
                    if (_listaClientesNavegar.Count > 0)
                    {
                        if (_posicionActual > 0)
                        {
                            --_posicionActual;
                        }
                        else
                        {
                            _posicionActual = _listaClientesNavegar.Count - 1;
                        }
                    }
                    break;
                case enumTipoBusquedaEntidad.SiguienteRegistro:
                    if (_listaClientesNavegar.Count > 0)
                    {
                        if (_posicionActual == _listaClientesNavegar.Count - 1)
                        {
                            _posicionActual = 0;
                        }
                        else
                        {
                            ++_posicionActual;
                        }
                    }
                    break;
                case enumTipoBusquedaEntidad.Fin:
                    if (_listaClientesNavegar.Count > 0)
                    {
                        _posicionActual = _listaClientesNavegar.Count - 1;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Requests the clients for the selected company, branch, month and year, and shows their
        /// count in the page's record box.
        /// </summary>
        private void ObtenerClientesProveedoresNavegar(bool seleccionar = true, bool esLoaded=false)
        {
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerClientesProveedoresPorCuenta",
                Params = new Dictionary<string, object>()
                {
                    { "idEmpresa", cboEmpresas.SelectedId},
                    { "idSucusal", cboSucursales.SelectedId},
                    { "mes", txtFecha.Fecha.Value.Month},
                    { "anio", txtFecha.Fecha.Value.Year},
                    { "tipo", 1 },
                    { "consolidar", chkConsolidado.IsChecked}
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    _listaClientesNavegar = (ListaClienteDTO)
                        JsonManager.ConvertJsonToObject(typeof(ListaClienteDTO), a.Result);

                    PaginaBase.CajaTotalRegistros.Text = string.Format("Registros: {0}", _listaClientesNavegar.Count);
                    if (_listaClientesNavegar.Count > 0)
                    {
                        // With seleccionar true the cursor goes back to the first client and its
                        // id becomes the current client.
                        if (seleccionar)
                        {
                            _posicionActual = 0;
                            _idClienteActual = _listaClientesNavegar[0].Id;
                        }
                    }
                    else
                    {
                        busy_estado_cuenta.IsBusy = false;
                        _idClienteActual = 0;
                        busy_estado_cuenta.IsBusy = false;
                    }
                }
            }.Request();
        }

        #endregion

        #region Checkboxes

        private void chkNotasCreditoNegativas_Loaded(object sender, RoutedEventArgs e)
        {

        }
        #endregion

    }
}

/*
 * Runs a popup dialog that collects company, branch, policy type, date, number and day or
 * fiscal-year state, then posts a policy-generation request to the server and opens the report
 * viewer. The constructor wires every control event, the Loaded handler does one-time setup, and
 * FormComplete loads the permitted branches and preselects company and branch. Preselection comes
 * either from the numeric filters in _rpt or from its stored ids, after which _rpt becomes the
 * DataContext and the next free policy number is requested. Generating runs MetodoImprimir, then
 * BuscarPoliza, then a minimum-date check, an optional replace prompt and finally GenerarPoliza.
 */
using System;
using System.Windows; 
using System.Windows.Controls; 
using System.Windows.Ink; 
using System.Windows.Input; 
using System.Windows.Media; 
using System.Windows.Media.Animation; 
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Servicios;
using System.Linq;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class GeneracionPolizaContabilidadElectronica : Popup
    {
        #region Propiedades
        /// <summary>
        /// Set true once a generation request has been sent and cleared by its response or error
        /// handler; while it is true, GenerarPoliza does nothing, so a repeated click cannot send a
        /// second request.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Keeps the Loaded setup to a single run if the Loaded event fires again, so handlers are
        /// not subscribed twice and month items are not added twice.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Its filters drive preselection, its FechaPoliza feeds the month combo, and it is bound
        /// as DataContext before being serialized as "parametrosUI".
        /// </summary>
        private rptGenerarPolizaUI _rpt;
        /// <summary>
        /// Sent as "parametros" in GenerarPoliza without any change made by this dialog.
        /// </summary>
        private rptGenerarPolizaBaseUI _rptBase;
        private Principal _principal;
        /// <summary>
        /// Starts empty and is replaced by the server's list in FormComplete; it is passed with the
        /// company id whenever the branch combo is rebuilt.
        /// </summary>
        private ListaSucursalDTO _sucursalesPermiso;
        /// <summary>
        /// PolizaGastos changes the title and fills both concept boxes from the chosen date.
        /// </summary>
        private enumTipoGeneracionPoliza _tipo;
        #endregion

        #region Constructores
        public GeneracionPolizaContabilidadElectronica(rptGenerarPolizaUI rpt, rptGenerarPolizaBaseUI rptBase, Principal principal, enumTipoGeneracionPoliza tipo = enumTipoGeneracionPoliza.GeneracionPoliza)
        {
            InitializeComponent();

            _imprimiendo = false;
            _loaded = false;
            _rpt = rpt;
            _rptBase = rptBase;
            _principal = principal;
            _tipo = tipo;

            Loaded += new RoutedEventHandler(CedulaDepreciacionPoliza_Loaded);

            // Choosing a company rebuilds the branch list first and only then moves focus to the
            // branch combo.
            cboEmpresas.ElementoSeleccionado += (s, a) => { cboEmpresas_Cambio(new EventHandler((ss, aa) => { cboSucursales.Foco(); })); };
            // The next policy number depends on company, branch, type, date and state, so a change
            // of branch or type requests it again.
            cboSucursales.ElementoSeleccionado += (s, a) => { BuscarClaveSiguientePoliza(); };

            // Both checks go through ValidarChecks, which makes them behave as a pair where
            // exactly one is checked.
            chkPolizaDia.Click += (s, a) => { ValidarChecks((CajaCheck)s); };
            chkPolizaEjercicio.Click += (s, a) => { ValidarChecks((CajaCheck)s); };

            // Keyboard navigation forms a ring: btnGenerar, then btnCancelar, then cboTipoPoliza,
            // and back.
            chkPolizaEjercicio.ControlSiguiente = btnGenerar;

            btnGenerar.ControlAnterior = cboTipoPoliza;
            btnGenerar.ControlSiguiente = btnCancelar;

            btnCancelar.ControlAnterior = btnGenerar;
            btnCancelar.ControlSiguiente = cboTipoPoliza;

            // The press is marked handled so it goes no further up the tree; the action runs on
            // button release.
            btnGenerar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnGenerar.MouseLeftButtonUp += (s, a) => { MetodoImprimir(); };

            btnCancelar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnCancelar.MouseLeftButtonUp += (s, a) => { Close(); };

            cboTipoPoliza.ElementoSeleccionado += (s, a) => { BuscarClaveSiguientePoliza(); };

            txtFechaPoliza.FechaSeleccionada += (s, a) =>
            {
                // Fecha.Value requires a date to be set; the month combo is kept in step even
                // though it is hidden.
                cboMes.SelectedId = txtFechaPoliza.Fecha.Value.Month;

                if (_tipo == enumTipoGeneracionPoliza.PolizaGastos)
                {
                    // Dates are written as dd/MM/yyyy, so day 5 of month 3 appears as "05/03/"
                    // followed by the four-digit year.
                    txtConcepto.Text = "Gastos del " + txtFechaPoliza.Fecha.Value.ToString("dd/MM/yyyy");
                    txtConceptoRenglon.Text = "Gastos del " + txtFechaPoliza.Fecha.Value.ToString("dd/MM/yyyy");
                }
            };

            cboMes.ElementoSeleccionado += (s, a) =>
            {
                // The new date takes its year and day from _rpt.FechaPoliza, not from the date
                // currently in the picker.
                txtFechaPoliza.Fecha = new DateTime(_rpt.FechaPoliza.Year, cboMes.SelectedId, _rpt.FechaPoliza.Day);
            };

            // Pressing highlights and focuses the button; releasing it or pressing a
            // forward-navigation key opens the search.
            btnBuscarPolizas.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
                cambiarFondo(btnBuscarPolizas, true);
                btnBuscarPolizas.Focus();
            };

            btnBuscarPolizas.MouseLeftButtonUp += (s, a) => { BusquedaGenerica(); };
            btnBuscarPolizas.KeyDown += (s, a) => { if (Tools.teclaNavegacionSiguiente(a)) BusquedaGenerica(); };

            btnBuscarPolizas.GotFocus += new RoutedEventHandler(btn_GotFocus);
            btnBuscarPolizas.LostFocus += new RoutedEventHandler(btn_LostFocus);

            _sucursalesPermiso = new ListaSucursalDTO();

            cboMes.Visibility = System.Windows.Visibility.Collapsed;

            // Pressing A in the number box fetches the next free number again and then returns
            // focus to the number box.
            txtNumeroPoliza.CajaTexto_KeyUp += (s, a) => { if (a.Key == Key.A) BuscarClaveSiguientePoliza(new EventHandler((ss, aa) => { txtNumeroPoliza.Foco(); })); };

            // Users with this permission are locked to the day state: the fiscal-year check is
            // cleared and disabled.
            if (_principal.PermisosUsuario.NoModificarPolizaEjercicio)
            {
                chkPolizaEjercicio.IsChecked = false;
                chkPolizaEjercicio.IsEnabled = false;
                chkPolizaDia.IsChecked = true;
            }
        }

        void CedulaDepreciacionPoliza_Loaded(object sender, RoutedEventArgs e)
        {
            // Fills the company combo and the month list once, and subscribes to FormComplete only
            // when PopupBase exists; without it, company and branch are never preselected.
            if (_loaded == false)
            {
                cboEmpresas.ItemsSource = _principal.ObtenerEmpresasCombo();

                if (PopupBase != null)
                    PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                CargarCombos();

                if (_tipo == enumTipoGeneracionPoliza.PolizaGastos)
                    Titulo = "Generación de Póliza de Gastos";

                _loaded = true;
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The callback's sender is the permitted branch list. FiltroEmpresa is treated as a
            // numeric company key matched against ClaveNumero; for example "12" matching an item
            // whose Id is 3 calls CargarEmpresaSucursalFiltros(3). An empty, non-numeric, zero or
            // negative filter, or one with no match, falls back to the ids stored in _rpt.
            ServiciosCapturaPoliza.ObtenerSucursalesContabilidad(new EventHandler((ps, pa) =>
            {
                _sucursalesPermiso = (ListaSucursalDTO)ps;

                if (!string.IsNullOrEmpty(_rpt.FiltroEmpresa))
                {
                    var idEmpresa = 0;
                    var claveEmpresa = 0;

                    if (int.TryParse(_rpt.FiltroEmpresa, out claveEmpresa))
                    {
                        if (claveEmpresa > 0)
                        {
                            var empresa = cboEmpresas.ItemsSource.Cast<ConsultaGenerica>().Where(w => w.ClaveNumero == claveEmpresa).FirstOrDefault();

                            if (empresa != null)
                                idEmpresa = empresa.Id;

                            if (idEmpresa > 0)
                                CargarEmpresaSucursalFiltros(idEmpresa);
                            else
                                CargarEmpresaSucursalSession();
                        }
                        else
                            CargarEmpresaSucursalSession();
                    }
                    else
                        CargarEmpresaSucursalSession();
                }
                else
                    CargarEmpresaSucursalSession();
            }), 1); // 1 - Contabilidad
        }

        #region Requests
        private void BusquedaGenerica()
        {
            // A policy type is required. The state is taken from the fiscal-year check, the
            // calculation type from the selected type's Extra, and txtNumeroPoliza is passed as
            // the box that receives the search result.
            if (cboTipoPoliza.SelectedId > 0)
            {
                var Estado = chkPolizaEjercicio.IsChecked == true ? enumEstadoPoliza.Ejercicio : enumEstadoPoliza.Dia;
                var tipoCalculo = Convert.ToInt32(((ConsultaGenerica)cboTipoPoliza.SelectedItem).Extra);

                ServiciosCapturaPoliza.MostrarBusquedaGenerica(cboTipoPoliza.SelectedId, Estado, cboEmpresas.SelectedId, cboSucursales.SelectedId, tipoCalculo, txtFechaPoliza.Fecha.Value, txtNumeroPoliza, null);
            }
            else
                CajaAlerta.Mostrar("Seleccione primero un tipo de póliza.", enumTipoAlerta.Icono, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) => { cboTipoPoliza.Foco(); }));
        }

        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            // The button's content must be a StackPanel, and both brushes must exist in this
            // control's Resources for the casts to succeed.
            var sp = (StackPanel)btn.Content;
            var lgb = seleccionado ? "lgbBase_over" : "lgbBase";
            var lg = (LinearGradientBrush)Resources[lgb];

            sp.Background = lg;
        }

        private void btn_LostFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, false);
        }

        private void btn_GotFocus(object sender, RoutedEventArgs e)
        {
            cambiarFondo((Boton)sender, true);
        }
        #endregion

        #region Metodos Privados
        private void CargarEmpresaSucursalFiltros(int idEmpresa)
        {
            // cboEmpresas_Cambio runs its callback right after rebuilding the branch list, so the
            // lookup below sees the new branches. A FiltroSucursal above zero is matched by
            // ClaveNumero and leaves idSucursal at 0 when nothing matches; a missing or zero
            // filter takes the first branch instead. With no branch found, focus goes to the
            // branch combo after a 100 ms timer and no number is requested.
            int claveSucursal = 0, idSucursal = 0;

            cboEmpresas.SelectedId = idEmpresa;
            cboEmpresas_Cambio(new EventHandler((s, a) =>
            {
                int.TryParse(_rpt.FiltroSucursal, out claveSucursal);

                if (claveSucursal > 0)
                {
                    var sucursal = cboSucursales.ItemsSource.Cast<ConsultaGenerica>().Where(w => w.ClaveNumero == claveSucursal).FirstOrDefault();

                    if (sucursal != null)
                        idSucursal = sucursal.Id;
                }
                else if (((dynamic)cboSucursales.ItemsSource).Count > 0)
                    idSucursal = ((dynamic)cboSucursales.ItemsSource)[0].Id;

                // The chosen ids are written back into _rpt before it is bound, so the bound data
                // and the generation request carry them.
                _rpt.IdEmpresa = idEmpresa;
                _rpt.IdSucursal = idSucursal;

                CargarUltimosTecleados();

                if (idSucursal > 0)
                {
                    // A number already present in _rpt is kept; only 0 triggers a server lookup.
                    if (_rpt.NumeroPoliza == 0)
                        BuscarClaveSiguientePoliza();
                }
                else
                    Tools.TimerUnaSolaVez(100, new EventHandler((ss, aa) => { cboSucursales.Foco(0); }));
            }));
        }

        private void CargarEmpresaSucursalSession()
        {
            // Uses the ids already stored in _rpt; a branch id of 0 selects the first branch
            // instead.
            cboEmpresas.SelectedId = _rpt.IdEmpresa;
            cboEmpresas_Cambio(new EventHandler((s, a) =>
            {
                if (_rpt.IdSucursal > 0)
                    cboSucursales.SelectedId = _rpt.IdSucursal;
                else
                    cboSucursales.SeleccionarPrimerItem();

                CargarUltimosTecleados();

                if (_rpt.NumeroPoliza == 0)
                    BuscarClaveSiguientePoliza();
            }));
        }

        private void cboEmpresas_Cambio(EventHandler _callback = null)
        {
            // The callback is invoked synchronously after ItemsSource is replaced, with this
            // dialog as sender.
            cboSucursales.ItemsSource = _principal.ObtenerSucursalesCombo(cboEmpresas.SelectedId, _sucursalesPermiso);

            if (_callback != null)
                _callback(this, new EventArgs());
        }

        private void BuscarClaveSiguientePoliza(EventHandler _callBack = null)
        {
            // The state comes from the day check, while BusquedaGenerica reads the fiscal-year
            // check; the two agree because ValidarChecks keeps exactly one checked.
            var estado = chkPolizaDia.IsChecked == true ? enumEstadoPoliza.Dia : enumEstadoPoliza.Ejercicio;

            ServiciosCapturaPoliza.BuscarClaveSiguientePoliza(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboTipoPoliza.SelectedId, txtFechaPoliza.Fecha.Value, estado, new EventHandler((s, a) =>
            {
                // The server's sender converts to an int. The text is then fully selected so that
                // typing replaces it, and the callback receives the number as a string sender.
                var clave = Convert.ToInt32(s);

                txtNumeroPoliza.Text = clave.ToString();
                txtNumeroPoliza.Foco();
                txtNumeroPoliza.Seleccionar(0, txtNumeroPoliza.Text.Length);

                if (_callBack != null)
                    _callBack(clave.ToString(), new EventArgs());
            }), 1); // 1 - Contabilidad
        }

        private void BuscarPoliza(int _tipoBusqueda = 0, EventHandler _callback = null)
        {
            // If no type is selected, the first one is chosen; text that does not parse as a
            // number searches for number 1. If there is still no type, only focus moves and the
            // callback never runs.
            int clave = 0;

            if (cboTipoPoliza.SelectedId == 0)
                cboTipoPoliza.SeleccionarPrimerItem();

            if (!int.TryParse(txtNumeroPoliza.Text, out clave))
                clave = 1;

            if (cboTipoPoliza.SelectedId > 0)
            {
                CapturaPoliza ent = new CapturaPoliza()
                {
                    Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId },
                    Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId },
                    TipoPoliza = new TipoPoliza() { Id = cboTipoPoliza.SelectedId },
                    Clave = clave,
                    Fecha = txtFechaPoliza.Fecha.Value,
                    FechaAnio = txtFechaPoliza.Fecha.Value.Year,
                    FechaMes = txtFechaPoliza.Fecha.Value.Month,
                    FechaDia = txtFechaPoliza.Fecha.Value.Day,
                    Estado = chkPolizaDia.IsChecked == true ? enumEstadoPoliza.Dia : enumEstadoPoliza.Ejercicio,
                    Concepto = txtConcepto.Text
                };

                // The busy indicator is switched off by the caller's continuation, not here.
                busy_generar_poliza.IsBusy = true;

                ServiciosCapturaPoliza.BuscarPoliza(_tipoBusqueda, ent, new EventHandler((s, a) =>
                {
                    CapturaPoliza entServer = (CapturaPoliza)s;

                    // A failed id search (type 0) is retried once with type 5; any other result,
                    // including a failed type-5 search, is passed to the callback.
                    if (entServer.Id == 0 && _tipoBusqueda == 0) //0 = El ID // 5 = Exactamente igual los campos
                        BuscarPoliza(5, _callback);
                    else
                        _callback(entServer, new EventArgs());
                }));
            }
            else
                cboTipoPoliza.Foco();
        }
        #endregion

        #region Impresión Reporte (Metodos)
        private void MetodoImprimir()
        {
            // Company and branch must be chosen before anything is looked up; each missing one
            // gets its own alert.
            if (cboEmpresas.SelectedId == 0)
                CajaAlerta.Mostrar("Debe Indicar la Empresa", enumTipoAlerta.Icono);
            else if (cboSucursales.SelectedId == 0)
                CajaAlerta.Mostrar("Debe Indicar la Sucursal", enumTipoAlerta.Icono);
            else
            {
                BuscarPoliza(0, new EventHandler((ss, aa) =>
                    {
                        var _entServer = (CapturaPoliza)ss;

                        // The callback's sender is a bool; false stops generation and only clears
                        // the busy indicator.
                        _principal.ValidarFechaMinimaProcesoContabilidad(txtFechaPoliza.Fecha.Value, cboEmpresas.SelectedId, new EventHandler((vs, va) =>
                        {
                            var _banderaMuestra = (bool)vs;

                            busy_generar_poliza.IsBusy = false;

                            if (_banderaMuestra)
                            {
                                if (_entServer.Id > 0)
                                {
                                    // Without replace permission, one "_Aceptar" button is shown
                                    // and Aceptar generates nothing. With permission and the same
                                    // number, Aceptar sets NumeroPoliza to the existing number and
                                    // generates.
                                    bool _puedeReemplazar = !_principal.PermisosUsuario.NoPuedeReemplazarPolizasExistentes;
                                    var _tipoBotones = _puedeReemplazar ? enumTipoSecuenciaBotones.AceptarSiNoCancelar : enumTipoSecuenciaBotones.Aceptar;

                                    int _numero = 0;
                                    int.TryParse(txtNumeroPoliza.Text, out _numero);

                                    var _btn1 = "Reemplazar";
                                    var _btn2 = "";
                                    var _btn3 = "";
                                    var _btn4 = "No grabar";

                                    // The placeholders are deliberately out of order: type key and
                                    // number, then the rendered date, then the quoted concept.
                                    var _mensaje = string.Format("Póliza Existente: {0}{1} {3}, Concepto: \"{2}\". ", _entServer.TipoPoliza.Clave, _entServer.Clave, _entServer.Concepto, _entServer.FechaRender);

                                    if (!_puedeReemplazar)
                                    {
                                        _mensaje += "No tiene Permisos para Reemplazar";
                                        _btn1 = "_Aceptar";
                                    }

                                    // If the typed number differs from the existing one (say
                                    // existing 7, typed 9), the layout becomes AceptarNoCancelar
                                    // and a fourth label "Grabar con" plus the type text and 9 is
                                    // added. A Cancelar result in that layout generates without
                                    // changing NumeroPoliza.
                                    if (_puedeReemplazar && _numero != _entServer.Clave)
                                    {
                                        _tipoBotones = enumTipoSecuenciaBotones.AceptarNoCancelar;

                                        _btn2 = _btn1;
                                        _btn3 = _btn4;
                                        _btn4 = string.Format("Grabar con {0}{1} ", cboTipoPoliza.Text, _numero);
                                    }

                                    busy_generar_poliza.IsBusy = false;
                                    CajaAlerta.Mostrar(_mensaje, enumTipoAlerta.Icono, _tipoBotones, new EventHandler((s, a) =>
                                    {
                                        var _tipo = (enumTipoBotonAlerta)s;

                                        if (_tipo == enumTipoBotonAlerta.Aceptar)
                                        {
                                            if (_puedeReemplazar)
                                            {
                                                var ent = (rptGenerarPolizaUI)LayoutRoot_Fuente.DataContext;
                                                ent.NumeroPoliza = _entServer.Clave;

                                                GenerarPoliza();
                                            }
                                        }

                                        if (_tipo == enumTipoBotonAlerta.Cancelar && _tipoBotones == enumTipoSecuenciaBotones.AceptarNoCancelar)
                                        {
                                            if (_puedeReemplazar)
                                            {
                                                var ent = (rptGenerarPolizaUI)LayoutRoot_Fuente.DataContext;

                                                GenerarPoliza();
                                            }
                                        }
                                    }), "", _btn1, _btn2, _btn3, _btn4);
                                }
                                else
                                    GenerarPoliza();
                            }
                            else
                                busy_generar_poliza.IsBusy = false;
                        }), true);
                    }));

                busy_generar_poliza.IsBusy = true;
            }
        }

        private void GenerarPoliza()
        {
            if (_imprimiendo == false)
            {
                // The DataContext is _rpt, bound earlier by CargarUltimosTecleados; the date is
                // rendered as eight digits, yyyyMMdd, with no separators.
                var ent = (rptGenerarPolizaUI)LayoutRoot_Fuente.DataContext;
                ent.FechaPolizaRender = ent.FechaPoliza.ToString("yyyyMMdd");

                busy_generar_poliza.IsBusy = true;

                // Both parameter objects are serialized to JSON and then Base64-encoded before
                // being posted.
                var xmlRequest = new AjaxRequest()
                {
                    Uri = "Contabilidad/GenerarPolizaSA",
                    Params = new Dictionary<string, object>
                    {
                        { "parametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rptBase)) },
                        { "parametrosUI", Security.Base64Encode(JsonManager.ConvertObjectToJSON((rptGenerarPolizaUI) ent)) }
                    }
                };

                // Clearing the flag on error allows another attempt.
                xmlRequest.AjaxResponseError += (s, a) => { _imprimiendo = false; };
                xmlRequest.AjaxResponse += (s, a) =>
                {
                    busy_generar_poliza.IsBusy = false;
                    _imprimiendo = false;

                    var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    // A non-empty server message is shown as an error first, and the report viewer
                    // opens only after it is dismissed; with no message the viewer opens at once.
                    // In both cases the popup closes.
                    if (!string.IsNullOrEmpty(result.message))
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Error, new EventHandler((ss, aa) =>
                        {
                            Tools.AbrirVisualizadorReporte(true);
                            Close();
                        }));
                    else
                    {
                        Tools.AbrirVisualizadorReporte(true);
                        Close();
                    }
                };

                xmlRequest.Request();

                // Set after Request() returns; the response and error handlers set it back to
                // false.
                _imprimiendo = true;
            }
        }

        // Cargar etiquetas // Antes de imprimir el reporte
        private void CargarUltimosTecleados()
        {
            // Binding _rpt makes it the object that GenerarPoliza and the replace prompt read back
            // from DataContext.
            LayoutRoot_Fuente.DataContext = _rpt;
        }
        #endregion

        // Util
        private void CargarCombos()
        {
            // Ids 1 to 12 match DateTime.Month, which the date handler assigns to SelectedId.
            AgregarItemCombo(cboMes, 1, "Enero");
            AgregarItemCombo(cboMes, 2, "Febrero");
            AgregarItemCombo(cboMes, 3, "Marzo");
            AgregarItemCombo(cboMes, 4, "Abril");
            AgregarItemCombo(cboMes, 5, "Mayo");
            AgregarItemCombo(cboMes, 6, "Junio");
            AgregarItemCombo(cboMes, 7, "Julio");
            AgregarItemCombo(cboMes, 8, "Agosto");
            AgregarItemCombo(cboMes, 9, "Septiembre");
            AgregarItemCombo(cboMes, 10, "Octubre");
            AgregarItemCombo(cboMes, 11, "Noviembre");
            AgregarItemCombo(cboMes, 12, "Diciembre");
        }

        private void ValidarChecks(CajaCheck _chk)
        {
            // Controls are compared by Name; the clicked check always ends up checked, even when
            // clicking an already checked one, and the other is cleared.
            chkPolizaDia.IsChecked = _chk.Name == "chkPolizaDia" ? true : false;
            chkPolizaEjercicio.IsChecked = _chk.Name == "chkPolizaEjercicio" ? true : false;
        }

        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // The list is created on the first add, and later calls append to it; for example id 3
            // with "Marzo" gives Clave "3" and ClaveNombre "3 Marzo".
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica()
            {
                Id = id,
                Clave = id.ToString(),
                Nombre = nombre,
                ClaveNombre = string.Format("{0} {1}", id, nombre)
            });
        }
        #endregion
    }
}

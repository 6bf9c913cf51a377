/*
 * Runs a popup that turns a depreciation schedule into an accounting entry (póliza) on the server
 * and then prints it. Once the host form reports completion, it loads the branches the user may
 * use for accounting. It then picks the company and branch from the schedule parameters, or from
 * the stored ids if those keys do not match, fills default values into the bound object and asks
 * the server for the next entry number. Generating checks for an existing entry and validates the
 * accounting date. It may ask to replace the existing entry, then posts the entry, prints it and
 * closes. The _imprimiendo flag and the busy indicator are shared across these asynchronous steps.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Generales.CapturaFormato;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class CedulaDepreciacionPoliza : Popup
    {

        /// <summary>
        /// Set right after the generate request is sent. Cleared on a request error, on an
        /// unsuccessful generate result, or when the print response arrives. While it is set,
        /// GenerarPoliza sends nothing, so repeated clicks cannot post the same entry twice.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Keeps the one-time setup in the Loaded handler from running again if Loaded fires more
        /// than once.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Empresa and Sucursal are read as numeric keys. IdEmpresa and IdSucursal are overwritten
        /// once a company and branch are resolved, and the whole object is sent along with the
        /// generated entry.
        /// </summary>
        private rptCedulaDepreciacionUI _parametrosCedula;
        private SuperADMINISTRADOR.UI.Home.Principal _principal;
        /// <summary>
        /// Starts empty and is replaced by the server list in RequestManager_FormComplete; every
        /// branch combo reload is filtered by it, so a reload before that point uses the empty
        /// list.
        /// </summary>
        private ListaSucursalDTO _sucursalesPermiso;

        public CedulaDepreciacionPoliza(rptCedulaDepreciacionUI parametrosCedula, SuperADMINISTRADOR.UI.Home.Principal principal)
        {
            InitializeComponent();

            _imprimiendo = false;

            _loaded = false;
            _parametrosCedula = parametrosCedula;
            this.Loaded += CedulaDepreciacionPoliza_Loaded;

            _principal = principal;
            // Picking a company rebuilds the branch list first, so the focus moves to a branch
            // combo that already holds that company's branches.
            cboEmpresas.ElementoSeleccionado += (s, a) => {

                cboEmpresas_Cambio(_callback: (ss, aa) => {
                    cboSucursales.Foco(100);
                });

            };
            // Any change to branch or policy type asks the server again for the next free entry
            // number.
            cboSucursales.ElementoSeleccionado += (s, a) => { BuscarClaveSiguientePoliza(); };
            // Both boxes route through ValidarChecks, so exactly the clicked one ends up checked.
            chkPolizaDia.Click += (s, a) => { ValidarChecks((CajaCheck)s); };
            chkPolizaEjercicio.Click += (s, a) => { ValidarChecks((CajaCheck)s); };

            // Closes the keyboard focus cycle: the year check leads to Generate, Generate to
            // Cancel, and Cancel back to the policy type combo.
            chkPolizaEjercicio.ControlSiguiente = btnGenerar;
            btnGenerar.ControlAnterior = cboTipoPoliza;
            btnGenerar.ControlSiguiente = btnCancelar;
            btnCancelar.ControlAnterior = btnGenerar;
            btnCancelar.ControlSiguiente = cboTipoPoliza;


            // The press is marked handled so it does not bubble to parent elements; the action
            // itself runs on button release.
            btnGenerar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnGenerar.MouseLeftButtonUp += (s, a) => { MetodoImprimir(); };

            btnCancelar.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnCancelar.MouseLeftButtonUp += (s, a) => { this.Close(); };

            cboTipoPoliza.ElementoSeleccionado += (s, a) => { BuscarClaveSiguientePoliza(); };
            // Keeps the month combo in step with a picked date and rebuilds the concept text from
            // the new date.
            txtFechaPoliza.FechaSeleccionada += (s, a) => { cboMes.SelectedId = txtFechaPoliza.Fecha.Value.Month; CambioNombreConcepto(); };
            // A chosen month becomes the last day of that month in the current year. For example,
            // 4 gives the 30th of April, and 2 gives the 28th or 29th depending on DaysInMonth.
            cboMes.ElementoSeleccionado += (s, a) => { txtFechaPoliza.Fecha = new DateTime(DateTime.Now.Year, cboMes.SelectedId, DateTime.DaysInMonth(DateTime.Now.Year, cboMes.SelectedId)); CambioNombreConcepto(); };

            #region Busqueda Generica
            // Highlights the search button on press and moves focus to it; the search itself opens
            // on release.
            btnBuscarPolizas.MouseLeftButtonDown += (s, a) => { a.Handled = true; cambiarFondo(btnBuscarPolizas, true); btnBuscarPolizas.Focus(); };
            btnBuscarPolizas.MouseLeftButtonUp += (s, a) => { BusquedaGenerica(); };
            // A forward navigation key on the focused button opens the same search as a click.
            btnBuscarPolizas.KeyDown += (s, a) => { if (Tools.teclaNavegacionSiguiente((KeyEventArgs)a)) { BusquedaGenerica(); } };
            btnBuscarPolizas.GotFocus += btn_GotFocus;
            btnBuscarPolizas.LostFocus += btn_LostFocus;
            #endregion

            _sucursalesPermiso = new ListaSucursalDTO();

            // Users barred from fiscal-year entries are forced into day mode, and the year box is
            // locked so ValidarChecks is never triggered from it.
            if (_principal.PermisosUsuario.NoModificarPolizaEjercicio)
            {
                chkPolizaEjercicio.IsChecked = false;
                chkPolizaEjercicio.IsEnabled = false;
                chkPolizaDia.IsChecked = true;
            }
        }

        private void CedulaDepreciacionPoliza_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // The company list must be in place before RequestManager_FormComplete searches it
                // by ClaveNumero.
                cboEmpresas.ItemsSource = _principal.ObtenerEmpresasCombo();
                if (this.PopupBase != null)
                {
                    // Without a PopupBase this handler is never attached, so no company or branch
                    // gets preselected and _sucursalesPermiso stays empty.
                    this.PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;
                }
                // The month combo is filled only here, and the _loaded flag keeps its twelve items
                // from being added twice.
                CargarCombos();
                _loaded = true;
            }
        }

        #region Busqueda Generica

        /// <summary>
        /// A policy type must be chosen first. The search gets company, branch, date, the state
        /// implied by the checkboxes and the type item's Extra value as an int, plus the number
        /// text box.
        /// </summary>
        private void BusquedaGenerica()
        {
            if (cboTipoPoliza.SelectedId > 0)
            {
                // The year box maps to Repetible and anything else to Activa. The other requests
                // instead test the day box, which gives the same result while ValidarChecks keeps
                // exactly one box checked.
                int Estado = chkPolizaEjercicio.IsChecked == true ? (int)enumEstadoPoliza.Repetible : (int)enumEstadoPoliza.Activa;
                int entEspecial = Convert.ToInt32(((ConsultaGenerica)cboTipoPoliza.SelectedItem).Extra);
                ServiciosCapturaPoliza.MostrarBusquedaGenerica(cboTipoPoliza.SelectedId, (enumEstadoPoliza)Estado, cboEmpresas.SelectedId, cboSucursales.SelectedId, entEspecial, txtFechaPoliza.Fecha.Value, txtNumeroPoliza);
            }
            else
            {
                CajaAlerta.Mostrar("Seleccione primero un tipo de póliza.", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Aceptar,
                    (ss, aa) => { cboTipoPoliza.Foco(100); });
            }
        }

        /// <summary>
        /// Swaps the button's StackPanel background between the two gradient brushes in this
        /// popup's resources. The casts throw if the content is not a StackPanel or a brush key is
        /// missing.
        /// </summary>
        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            StackPanel sp = (StackPanel)btn.Content;
            string recurso = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush lgb = (LinearGradientBrush)this.Resources[recurso];
            sp.Background = lgb;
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

        #region Métodos Generales

        /// <summary>
        /// Rebuilds the branch list for the selected company, filtered by _sucursalesPermiso, then
        /// invokes the callback directly, so code in the callback already sees the new list.
        /// </summary>
        private void cboEmpresas_Cambio(EventHandler _callback = null)
        {
            cboSucursales.ItemsSource = _principal.ObtenerSucursalesCombo(cboEmpresas.SelectedId, _sucursalesPermiso);
            if (_callback != null)
            {
                _callback(this, new EventArgs());
            }
        }

        /// <summary>
        /// Runs after the host form completes. It first fetches the permitted accounting branches,
        /// because every branch reload below is filtered by them.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            ServiciosCapturaPoliza.ObtenerSucursalesContabilidad((ps, pa) => {
                _sucursalesPermiso = (ListaSucursalDTO)ps;
                if (!string.IsNullOrEmpty(_parametrosCedula.Empresa))
                {
                    int claveEmpresa = 0;
                    int idEmpresa = 0;

                    // A non-numeric or empty key leaves claveEmpresa at 0 and falls back to the
                    // stored ids. For example, Empresa "3" looks for the combo item whose
                    // ClaveNumero is 3 and uses that item's Id.
                    int.TryParse(_parametrosCedula.Empresa, out claveEmpresa);

                    if (claveEmpresa > 0)
                    {
                        foreach (ConsultaGenerica empresa in cboEmpresas.ItemsSource)
                        {
                            if (empresa.ClaveNumero == claveEmpresa)
                            {
                                idEmpresa = empresa.Id;
                                break;
                            }
                        }

                        if (idEmpresa > 0)
                        {
                            CargarEmpresaSucursalFiltros(idEmpresa);
                        }
                        else 
                        {
                            CargarEmpresaSucursalSession();
                        }


                    }
                    else 
                    {
                        CargarEmpresaSucursalSession();
                    }
                }
                else
                {
                    CargarEmpresaSucursalSession();
                }
            }, 1);
        }

        /// <summary>
        /// Selects the company by id and reloads its branches, then resolves the branch from the
        /// Sucursal key the same way the company was resolved.
        /// </summary>
        private void CargarEmpresaSucursalFiltros(int idEmpresa)
        {
            int claveSucursal = 0;
            int idSucursal = 0;
            cboEmpresas.SelectedId = idEmpresa;

            cboEmpresas_Cambio((s, a) => {
                
                // The captured locals are updated inside the callback, which runs synchronously
                // from cboEmpresas_Cambio.
                int.TryParse(_parametrosCedula.Sucursal, out claveSucursal);


                if (claveSucursal > 0)
                {
                    foreach (ConsultaGenerica sucursal in cboSucursales.ItemsSource)
                    {
                        if (sucursal.ClaveNumero == claveSucursal)
                        {
                            idSucursal = sucursal.Id;
                            break;
                        }
                    }
                }
                else if (((dynamic)cboSucursales.ItemsSource).Count > 0) 
                {
                    idSucursal = ((dynamic)cboSucursales.ItemsSource)[0].Id;
                }


                // Written back before CargarUltimosTecleados, which builds the defaults from these
                // ids.
                _parametrosCedula.IdEmpresa = idEmpresa;
                _parametrosCedula.IdSucursal = idSucursal;

                CargarUltimosTecleados();

                // With no branch resolved, no number lookup is made and focus goes to the branch
                // combo after a short timer instead.
                if (idSucursal > 0)
                {
                    BuscarClaveSiguientePoliza();
                }
                else
                {
                    Tools.TimerUnaSolaVez(100, (ss, aa) => { cboSucursales.Foco(0); });
                }
            });
        }

        /// <summary>
        /// Fallback that applies the stored company and branch ids directly, then loads defaults
        /// and fetches the next number.
        /// </summary>
        private void CargarEmpresaSucursalSession()
        {
            cboEmpresas.SelectedId = _parametrosCedula.IdEmpresa;

            cboEmpresas_Cambio((s, a) => {
                cboSucursales.SelectedId = _parametrosCedula.IdSucursal;
                CargarUltimosTecleados();
                BuscarClaveSiguientePoliza();
            });
        }

        /// <summary>
        /// Posts company, branch, type, date and state as Base64 JSON. On success the returned
        /// message is the next number: it is put in the number box and selected, so typing replaces
        /// it. The callback receives that text as its sender. Request errors and unsuccessful
        /// results leave the box unchanged.
        /// </summary>
        private void BuscarClaveSiguientePoliza(EventHandler _callBack=null)
        {
            CapturaPoliza objPoliza = new CapturaPoliza
            {
                Empresa = new EmpresaDTO { Id = cboEmpresas.SelectedId },
                Sucursal = new SucursalDTO { Id = cboSucursales.SelectedId },
                TipoPoliza = new TipoPoliza { Id = cboTipoPoliza.SelectedId },
                Fecha = txtFechaPoliza.Fecha.Value,
                Estado = chkPolizaDia.IsChecked == true ? enumEstadoPoliza.Activa : enumEstadoPoliza.Repetible
            };

            new AjaxRequest
            {
                Uri = "Contabilidad/BuscarClaveSiguientePoliza",
                Params = new Dictionary<string, object>
                {
                    { "objPoliza", Security.Base64Encode(JsonManager.ConvertObjectToJSON(objPoliza)) }
                },
                AjaxResponse = (s, a) =>
                {
                    if (a.Error == null)
                    {

                        ServerResult resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (resultado.success == true)
                        {
                            txtNumeroPoliza.Text = resultado.message;
                            txtNumeroPoliza.Foco(100);
                            txtNumeroPoliza.Seleccionar(0, txtNumeroPoliza.Text.Length);
                            if (_callBack != null)
                            {
                                _callBack(resultado.message, new EventArgs());
                            }
                        }
                    }
                }
            }.Request();
        }

        private void BuscarPoliza(int _tipoBusqueda = 0, EventHandler _callback = null)
        {

            // With no type chosen, the first type is selected. If the selected id is still 0, the
            // search is skipped and focus moves to the combo.
            if (cboTipoPoliza.SelectedId == 0)
            {
                cboTipoPoliza.SeleccionarPrimerItem();
            }

            int iNumeroPoliza = 0;
            // Non-numeric text, including empty text, searches for entry number 1.
            if (!int.TryParse(txtNumeroPoliza.Text, out iNumeroPoliza))
            {
                iNumeroPoliza = 1;
            }

            if (cboTipoPoliza.SelectedId > 0)
            {

                CapturaPoliza objPoliza = new CapturaPoliza
                {
                    Empresa = new EmpresaDTO { Id = cboEmpresas.SelectedId },
                    Sucursal = new SucursalDTO { Id = cboSucursales.SelectedId },
                    TipoPoliza = new TipoPoliza { Id = cboTipoPoliza.SelectedId },
                    Clave = iNumeroPoliza,
                    Fecha = txtFechaPoliza.Fecha.Value,
                    FechaAnio = txtFechaPoliza.Fecha.Value.Year,
                    FechaMes = txtFechaPoliza.Fecha.Value.Month,
                    FechaDia = txtFechaPoliza.Fecha.Value.Day,
                    Estado = chkPolizaDia.IsChecked == true ? enumEstadoPoliza.Activa : enumEstadoPoliza.Repetible,
                    Concepto = txtConcepto.Text
                };

                busy_generar_poliza_depreciacion.IsBusy = true;
                ServiciosCapturaPoliza.BuscarPoliza(_tipoBusqueda, objPoliza, (s, a) =>
                {

                    CapturaPoliza objReturn = (CapturaPoliza)s;

                    // If a default search (type 0) finds nothing, it is repeated once with type 5.
                    // The repeat passes 5, so it cannot recurse again, and its result always
                    // reaches the callback.
                    if (objReturn.Id == 0 && _tipoBusqueda == 0)
                    {
                        BuscarPoliza(_tipoBusqueda: 5, _callback: _callback);
                    }
                    else
                    {
                        _callback(objReturn, new EventArgs());
                    }

                });

            }
            else
            {
                cboTipoPoliza.Foco(100);
            }
        }

        /// <summary>
        /// Requires a company and a branch. It then looks for an existing entry, validates the date
        /// against the company's earliest accounting date, and either asks about replacing or
        /// generates straight away.
        /// </summary>
        private void MetodoImprimir()
        {

            if (cboEmpresas.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar la Empresa", enumTipoAlerta.Informativa);
            }
            else if (cboSucursales.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe Indicar la Sucursal", enumTipoAlerta.Informativa);
            }
            else
            {

                BuscarPoliza(_callback: (ss, aa) =>
                {

                    _principal.ValidarFechaMinimaProcesoContabilidad(txtFechaPoliza.Fecha.Value, cboEmpresas.SelectedId, (vs, va) =>
                    {

                        bool _continuar = (bool)vs;
                        // The busy indicator is turned off here, whether the date check passes or
                        // fails.
                        busy_generar_poliza_depreciacion.IsBusy = false;

                        if (_continuar)
                        {

                            CapturaPoliza _entServer = (CapturaPoliza)ss;
                            if (_entServer.Id > 0)
                            {

                                // Without the replace permission, the dialog shows only an accept
                                // button and a note, and accepting does nothing.
                                bool _puedeReemplazar = !_principal.PermisosUsuario.NoPuedeReemplazarPolizasExistentes;

                                enumTipoSecuenciaBotones _tipoBotones = _puedeReemplazar ? enumTipoSecuenciaBotones.AceptarNoCancelar : enumTipoSecuenciaBotones.Aceptar;
                                string _textoBotonPrincipal = "Reemplazar";
                                // Placeholders are out of order on purpose: type key and number
                                // come first, then the date, then the quoted concept.
                                string _mensajeAlerta = string.Format("Póliza Existente: {0}{1} {3}, Concepto: \"{2}\". ",
                                    _entServer.TipoPoliza.Clave, _entServer.Clave, _entServer.Concepto, _entServer.FechaRender);

                                if (!_puedeReemplazar)
                                {
                                    _mensajeAlerta += "No tiene Permisos para Reemplazar";
                                    _textoBotonPrincipal = "_Aceptar";
                                }

                                busy_generar_poliza_depreciacion.IsBusy = false;
                                CajaAlerta.Mostrar(_mensajeAlerta, enumTipoAlerta.Informativa, _tipoBotones, (s, a) =>
                                {
                                    enumTipoBotonAlerta _enumBoton = (enumTipoBotonAlerta)s;
                                    if (_enumBoton == enumTipoBotonAlerta.Boton1)
                                    {
                                        if (_puedeReemplazar) 
                                        {
                                            // Replacing copies the existing entry's number onto
                                            // the bound object, so the generated entry takes that
                                            // number.
                                            rptCedulaDepreciacionPolizaUI _objPolizaDepre = (rptCedulaDepreciacionPolizaUI)LayoutRoot_Fuente.DataContext;
                                            _objPolizaDepre.NumeroPoliza = _entServer.Clave;
                                            GenerarPoliza();
                                        }
                                    }
                                }, "", _textoBotonPrincipal, "", "", "No grabar");

                            }
                            else
                            {
                                GenerarPoliza();
                            }
                        }
                        else
                        {
                            busy_generar_poliza_depreciacion.IsBusy = false;
                        }
                    }, true);
                });

                // Set after the search starts; BuscarPoliza also sets it, and the date-check
                // callback clears it.
                busy_generar_poliza_depreciacion.IsBusy = true;
            }

        }

        private void GenerarPoliza() 
        {

            // A request still in flight makes this a no-op, so the flag must be reset on every end
            // path.
            if (_imprimiendo == false)
            {
                rptCedulaDepreciacionPolizaUI _objPolizaDepre = (rptCedulaDepreciacionPolizaUI)LayoutRoot_Fuente.DataContext;

                // The original schedule parameters, with the resolved ids, travel with the entry
                // data.
                _objPolizaDepre.ParametrosCedula = _parametrosCedula;

                busy_generar_poliza_depreciacion.IsBusy = true;

                var http = new AjaxRequest();
                http.Uri = "Contabilidad/GenerarPolizaCedulaDepreciacion";
                http.Params = new Dictionary<string, object>
                {
                    { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_objPolizaDepre)) }
                };

                http.AjaxResponseError += (s, a) =>
                {
                    _imprimiendo = false;
                };

                http.AjaxResponse += (s, a) =>
                {

                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success)
                    {
                        // On success the message carries the new entry's id, which is passed to
                        // the print request.
                        ImprimirPoliza(Convert.ToInt32(result.message));
                    }
                    else
                    {
                        busy_generar_poliza_depreciacion.IsBusy = false;
                        _imprimiendo = false;
                    }
                };

                http.Request();
                
               
                // Set after Request() so the guard covers every later call until a response
                // handler clears it.
                _imprimiendo = true;
            }
        }

        /// <summary>
        /// Asks the server to print the entry with the given id. Any non-error response clears the
        /// busy state and the flag, opens the report viewer and closes the popup.
        /// </summary>
        private void ImprimirPoliza(int idPoliza) 
        {

            busy_generar_poliza_depreciacion.IsBusy = true;

            var http = new AjaxRequest();
            http.Uri = "Contabilidad/ImprimirPolizaDepreciacion";
            http.Params = new Dictionary<string, object>
            {
                { "idPoliza", idPoliza.ToString() }
            };

            http.AjaxResponseError += (s, a) =>
            {
                _imprimiendo = false;
            };

            http.AjaxResponse += (s, a) =>
            {
                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                busy_generar_poliza_depreciacion.IsBusy = false;
                _imprimiendo = false;
                Tools.AbrirVisualizadorReporte(true);
                this.Close();
            };

            http.Request();
        }

        private void CargarUltimosTecleados()
        {

            // Replaces the bound object with defaults built from the parameters, where FechaInicio
            // serves as a month number. For example, Anio 2023 and FechaInicio 6 give the concept
            // "DEPRECIACIÓN <June name>/2023", the date June 30, month 6, entry 1, year mode and
            // type 1.
            rptCedulaDepreciacionPolizaUI _objPolizaPredefinidaUI = new rptCedulaDepreciacionPolizaUI
            {
                IdEmpresa = _parametrosCedula.IdEmpresa,
                IdSucursal = _parametrosCedula.IdSucursal,
                Anio = _parametrosCedula.Anio,
                Concepto = string.Format("DEPRECIACIÓN {0}/{1}", Tools.ObtenerMesNombre(_parametrosCedula.FechaInicio, true), _parametrosCedula.Anio),
                FechaPoliza = new DateTime(_parametrosCedula.Anio, _parametrosCedula.FechaInicio, DateTime.DaysInMonth(_parametrosCedula.Anio, _parametrosCedula.FechaInicio)),
                Mes = _parametrosCedula.FechaInicio,
                NumeroPoliza = 1,
                PolizaDia = false,
                PolizaEjercicio = true,
                TipoPolizaId = 1
            };

            // Any values typed into the bound form before this point are discarded.
            LayoutRoot_Fuente.DataContext = _objPolizaPredefinidaUI;
        }

        /// <summary>
        /// Rebuilds the concept from the picked date's month and year. It needs the bound object
        /// set by CargarUltimosTecleados, because the cast fails without it.
        /// </summary>
        private void CambioNombreConcepto()
        {
            ((rptCedulaDepreciacionPolizaUI)LayoutRoot_Fuente.DataContext).Concepto = string.Format("DEPRECIACIÓN {0}/{1}", Tools.ObtenerMesNombre(txtFechaPoliza.Fecha.Value.Month, true), txtFechaPoliza.Fecha.Value.Year ); 
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Fills the month combo with ids 1 to 12. The cboMes handler uses these ids directly as
        /// month numbers.
        /// </summary>
        private void CargarCombos() 
        {
            AgregarItemCombo(cboMes, 1, "01 Enero");
            AgregarItemCombo(cboMes, 2, "02 Febrero");
            AgregarItemCombo(cboMes, 3, "03 Marzo");
            AgregarItemCombo(cboMes, 4, "04 Abril");
            AgregarItemCombo(cboMes, 5, "05 Mayo");
            AgregarItemCombo(cboMes, 6, "06 Junio");
            AgregarItemCombo(cboMes, 7, "07 Julio");
            AgregarItemCombo(cboMes, 8, "08 Agosto");
            AgregarItemCombo(cboMes, 9, "09 Septiembre");
            AgregarItemCombo(cboMes, 10, "10 Octubre");
            AgregarItemCombo(cboMes, 11, "11 Noviembre");
            AgregarItemCombo(cboMes, 12, "12 Diciembre");
        }


        /// <summary>
        /// Makes the two boxes exclusive by name. Clicking the day box checks it and clears the
        /// year box, and the reverse; clicking an already checked box keeps it checked.
        /// </summary>
        private void ValidarChecks(CajaCheck _chk)
        {
            chkPolizaDia.IsChecked = _chk.Name == "chkPolizaDia" ? true : false;
            chkPolizaEjercicio.IsChecked = _chk.Name == "chkPolizaEjercicio" ? true : false;
        }

        /// <summary>
        /// Creates the item list on first use, then appends an item whose ClaveNombre joins id and
        /// name. For example, id 4 and "04 Abril" give "4 04 Abril".
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {

            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica
            {
                Id = id,
                Clave = id.ToString(),
                Nombre = nombre,
                ClaveNombre = String.Format("{0} {1}", id, nombre)
            });
        }

        #endregion

    }
}

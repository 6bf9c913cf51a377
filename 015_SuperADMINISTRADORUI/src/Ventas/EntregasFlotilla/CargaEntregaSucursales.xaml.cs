/*
 * Runs a screen where the user picks a company, branch and vehicle, ticks pending sale receipts in
 * a grid, and sends the ticked ones to the server as one vehicle load. After the page's form
 * requests complete, the Loaded wiring preselects the user's company and branch, fetches that
 * branch's vehicles and starts a polling loop. ObtenerConfiguracion drives the main refresh chain:
 * configuration, then receipts (ObtenerFacturas), then existing loads (ObtenerCargasVehiculo),
 * then MostrarTotales. That chain runs at start-up, after each successful load and after print or
 * config dialogs close. The private fields are shared across these asynchronous callbacks.
 * _popupAbierto pauses polling while a dialog is open, and _proximaBusqueda pushes the next
 * automatic refresh back after every request stage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using System.Linq;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Ventas.EntregasFlotilla
{
    public partial class CargaEntregaSucursales : PaginaBase
    {
        #region "Variables parametricas"
        /// <summary>
        /// Set once the Loaded wiring has run, so toolbar, FormComplete and refresh handlers are
        /// not attached again if Loaded fires more than once.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Load and receipt found by SerieFolio_MouseLeftButtonUp, kept until
        /// btnAceptarObservaciones_Boton_Click writes the edited detail and observation onto the
        /// receipt.
        /// </summary>
        private CargaVehiculo _cvObservaciones;
        private CargaEntrega _ceObservaciones;
        /// <summary>
        /// Detail popup opened for observations; its edited List and CargaTotal are copied back
        /// when the observation is accepted.
        /// </summary>
        private CargaEntregaDetalle _popupBeforeObservaciones;
        /// <summary>
        /// True while any popup or confirmation from this page is open; IniciarVerificacionFacturas
        /// skips its refresh while it is set, so the grid is not rebuilt under an open dialog.
        /// </summary>
        private bool _popupAbierto;
        /// <summary>
        /// Mode flag: 0 loads straight onto vehicle 11 with no capacity check; 1 hides chkCarga,
        /// requires a chosen vehicle and checks capacity. It is sent to the server as "tipo" or
        /// "entregarPorNuestraCuenta".
        /// </summary>
        private int _entregarPorNuestraCuenta;
        /// <summary>
        /// Tab whose header CambiarTitulo rewrites with the receipt count; captured in the Loaded
        /// handler.
        /// </summary>
        private TabItem _tabItemActual;
        /// <summary>
        /// Blocks a second CargarVehiculo request until the server answers the first.
        /// </summary>
        private bool _cargando;
        /// <summary>
        /// Earliest time the polling loop may refresh again; every request stage moves it
        /// _minutosBusqueda ahead.
        /// </summary>
        private DateTime _proximaBusqueda;
        private int _minutosBusqueda;
        /// <summary>
        /// Receipts still waiting to be printed; entries are removed as they print and the popup is
        /// redrawn from what remains.
        /// </summary>
        private ListaImpresionComprobanteCargaEntrega _listaImpresion;
        private Principal _principal;
        #endregion

        #region "Propiedades"
        /// <summary>
        /// Header text captured on the first CambiarTitulo call, so each later call rebuilds
        /// "text(count)" from it instead of appending counts onto an already numbered title.
        /// </summary>
        private string _textoOriginal;
        public ConfiguracionCargaEntrega Configuracion
        {
            get { return _configuracion; }
            set { _configuracion = value; }
        }
        private ConfiguracionCargaEntrega _configuracion;
        public ListaVehiculo Vehiculos
        {
            get { return _vehiculos; }
            set { _vehiculos = value; }
        }
        private ListaVehiculo _vehiculos;
        public ListaCargaVehiculo CargasVehiculos
        {
            get { return _cargasVehiculos; }
            set { _cargasVehiculos = value; }
        }
        private ListaCargaVehiculo _cargasVehiculos;
        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }
        /// <summary>
        /// Walks up the visual tree to the hosting PaginaBase; it can return null, which the Loaded
        /// handler checks before using it.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }
        #endregion

        /// <summary>
        /// entregarPorNuestraCuenta defaults to 0, the mode that always uses vehicle 11.
        /// </summary>
        public CargaEntregaSucursales(Principal principal, int entregarPorNuestraCuenta = 0)
        {
            // Required to initialize variables
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(CargaEntrega_Loaded);
            _loaded = false;
            _principal = principal;
            _popupAbierto = false;
            _entregarPorNuestraCuenta = entregarPorNuestraCuenta;

            // In mode 1 the chkCarga option is hidden, because CargarVehiculo ignores it in that
            // mode and asks for the load report whenever the configuration allows.
            if (_entregarPorNuestraCuenta == 1)
            {
                //Si es Carga de Entrega por nuestra cuenta (Flotilla) no se muestra el check CargarTodo.
                chkCarga.Visibility = System.Windows.Visibility.Collapsed;
            }

            _textoOriginal = "";
            _cargando = false;
            _minutosBusqueda = 2;

            //Asignar tipo entidad para activar captura en ctrlGrid
            gridDetalle.TipoEntidadCaptura = typeof(CargaEntrega);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaCargaEntrega);
            gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
            gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.DespuesEliminarRegistro += new EventHandler(gridDetalle_DespuesEliminarRegistro);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            gridDetalle.ImagenCeldaClic += new EventHandler(gridDetalle_ImagenCeldaClic);
            gridDetalle.AntesDibujarCelda += new EventHandler(gridDetalle_AntesDibujarCelda);
            // Starts with an empty list so ObtenerListaDatos and MostrarTotales have rows to scan
            // before the first fetch.
            gridDetalle.FuenteDatos = new ListaCargaEntrega();
           
            gridDetalle.CeldaCheckClic += new EventHandler(gridDetalle_CeldaCheckClic);

            // Choosing a company reloads its branches and only then moves focus to the branch box.
            cboEmpresas.ElementoSeleccionado += (s, a) =>
                {
                    cboEmpresa_DespuesSeleccion((ss, aa) => { cboSucursales.Focus(); });
                };

            // Choosing a branch fetches its vehicles first, then the configuration, which in turn
            // reloads receipts, loads and totals.
            cboSucursales.ElementoSeleccionado += (s, a) =>
            {
                ObtenerVehiculos((_s, _a) => {
                    ObtenerConfiguracion();
                });
            };

            // A different vehicle changes capacity, so the available figure is recomputed.
            cboVehiculo.ElementoSeleccionado += (s, a) =>
                {
                    MostrarTotales();
                };

            btnCargar.Boton_Click += new EventHandler(btnCargar_Boton_Click);
            btnAceptarObservaciones.Boton_Click += new EventHandler(btnAceptarObservaciones_Boton_Click);
            btnCancelarObservaciones.Boton_Click += (s, a) =>
            {
                CerrarPopupObservaciones();
                _popupAbierto = false;
            };
            
            // Marks the press handled so it does not bubble up to parent elements; the close
            // action is on the release.
            btnCerrarPopupImpresion.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnCerrarPopupImpresion.MouseLeftButtonUp += (s, a) => {
                // Only a Yes answer closes the print popup; false means the vehicle exit screen is
                // not opened from here.
                CajaAlerta.Mostrar("¿estas seguro de cerrar la pantalla de impresión?", enumTipoAlerta.Info, enumTipoSecuenciaBotones.OkYesNoCancel, (ss, aa) =>
                {
                    enumTipoBotonAlerta _tipoBoton = (enumTipoBotonAlerta)ss;
                    if (_tipoBoton == enumTipoBotonAlerta.Yes)
                    {
                        CerrarPopupImpresion(false,0);
                    }
                });
            };

            // Sets the first deadline two minutes in the past, so the first polling check after
            // FormComplete finds it expired and runs ObtenerConfiguracion at once.
            _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda * -1);
        }

        #region "Eventos de la página"
        void CargaEntrega_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                btnActualizar.Boton_Click += new EventHandler(btnActualizar_Boton_Click);

                // Toolbar, help page and FormComplete wiring need the host page; without it only
                // the tab is captured.
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda02-10-15Ventas-CargaEntregaSucursales.htm";
                    PaginaBase.EsCatalogo = false;
                    int _idUsuario = _principal.DatosConexion.idUsuario;
                        // Every toolbar button is hidden and only Configuracion is shown, and only
                        // when the user has VerConfiguracion; the whole bar is collapsed
                        // otherwise.
                        PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                        PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, _principal.PermisosUsuario.VerConfiguracion);

                        PaginaBase.ObtenerBarraBotones().Visibility = Principal.PermisosUsuario.VerConfiguracion ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                        // The config dialog receives the current configuration; saving it reloads
                        // configuration and with it the grid, loads and totals.
                        PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += (s, a) =>
                        {
                            CargaEntregaConfig _configu = new CargaEntregaConfig(this._configuracion);
                            _configu.GuardoConfiguracion += (ss, aa) =>
                            {
                                this.ObtenerConfiguracion();
                            };
                            _configu.Show();
                        };
                    // Once the form's requests complete, the user's own company and then branch
                    // are selected, the vehicles are fetched and the polling loop starts;
                    // IniciarVerificacionFacturas must start only once, as each call begins its
                    // own timer chain.
                    PaginaBase.RequestManager.FormComplete += (s, a) =>
                    {
                        cboEmpresas.SelectedId = _principal.DatosConexion.idEmpresa;
                        cboEmpresa_DespuesSeleccion((ss, aa) =>
                        {
                            cboSucursales.SelectedId = _principal.DatosConexion.idSucursal;
                            ObtenerVehiculos();
                            IniciarVerificacionFacturas();
                        });
                    };
                }
                _tabItemActual = (TabItem)Principal.tabPanelPrincipal.SelectedItem;
                _loaded = true;
            }
        }

        /// <summary>
        /// Manual refresh reloads receipts and loads without reloading configuration, moving the
        /// polling deadline after each step.
        /// </summary>
        void btnActualizar_Boton_Click(object sender, EventArgs e)
        {
            ObtenerFacturas((s, a) =>
            {
                _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
                ObtenerCargasVehiculo((ss, aa) =>
                {
                    _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
                    MostrarTotales();
                });
            });
        }

        private void btnCargar_Boton_Click(object sender, EventArgs e)
        {
            CargarTodo();
        }
        #endregion

        #region "Acciones"
        /// <summary>
        /// Se encarga de cargar las facturas
        /// </summary>
        private void CargarTodo()
        {
            // Mode 0 forces vehicle 11 and loads without a capacity check; mode 1 needs a chosen
            // vehicle and compares the ticked volume with its capacity.
            if (_entregarPorNuestraCuenta == 0)
            {
                cboVehiculo.SelectedId = 11;
                CargarVehiculo();
            }
            else
            {
                //Mostrar mensaje si el total esta excedido de la capacidad del auto
                if (cboVehiculo.SelectedId > 0)
                {
                    // MostrarTotales returns capacity minus ticked volume: capacity 10 and volume
                    // 12 gives -2, so vehicle 11 loads directly and any other vehicle asks for
                    // confirmation. It returns 0 when no matching vehicle is found, which loads
                    // without asking.
                    if (MostrarTotales() < 0)
                    {
                        if (cboVehiculo.SelectedId == 11)
                        {
                            //Camion (continuar con la carga)
                            CargarVehiculo();
                        }
                        else
                        {
                            CajaAlerta.Mostrar("Esta Excedida la capacidad de carga, ¿deseas continuar?", enumTipoAlerta.Info, enumTipoSecuenciaBotones.OkYesNoCancel, (s, a) =>
                            {
                                enumTipoBotonAlerta _tipoBoton = (enumTipoBotonAlerta)s;
                                if (_tipoBoton == enumTipoBotonAlerta.Yes)
                                {
                                    CargarVehiculo();
                                }
                            });
                        }
                    }
                    else
                    {
                        CargarVehiculo();
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar un Vehículo", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ok, (s, a) =>
                    {
                        cboVehiculo.Focus();
                    });
                }
            }
        }

        /// <summary>
        /// Posts every ticked grid row as one CargaVehiculo in state EnProceso, JSON-serialized and
        /// Base64-encoded. When nothing is ticked it shows an alert instead.
        /// </summary>
        private void CargarVehiculo()
        {
            ListaCargaEntrega _list = gridDetalle.ObtenerListaDatos();

            if (_list.Where(f => f.SeleccionadoGrid).ToList().Count > 0)
            {
                // While a request is in flight further clicks do nothing; the flag is cleared when
                // the response arrives, whether it succeeded or failed.
                if (!_cargando)
                {
                    _cargando = true;
                    CargaVehiculo _cv = new CargaVehiculo()
                    {
                        Vehiculo = new Vehiculo() { Id = cboVehiculo.SelectedId },
                        Empresa = new EmpresaDTO() { Id = cboEmpresas.SelectedId },
                        Sucursal = new SucursalDTO() { Id = cboSucursales.SelectedId },
                        Estado = CargaVehiculoEstados.EnProceso,
                        Tipo = _entregarPorNuestraCuenta
                    };

                    foreach (CargaEntrega _ce in _list.Where(f => f.SeleccionadoGrid))
                    {
                        _cv.Detalle.Add(_ce);
                    }

                    // The load is sent as Base64 of its JSON in the single "strObj" parameter.
                    string _strObj = Security.Base64Encode(JsonManager.ConvertObjectToJSON(_cv));

                    AjaxRequest _ar = new AjaxRequest();
                    _ar.Uri = "Ventas/CargarVehiculo";
                    _ar.Params = new Dictionary<string, object>
                        {
                            {"strObj",_strObj}
                        };
                    _ar.AjaxResponse = (s, a) =>
                    {

                        _cargando = false;
                        ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (_result.success)
                        {
                            // On success the server's message carries the new load id, used to
                            // request the load report.
                            _cv.Id = Convert.ToInt64(_result.message);
                            // Mode 0 asks for the report only when chkCarga is ticked; mode 1 asks
                            // for it whenever NoGenerarOrdenDeCarga is off.
                            if (_entregarPorNuestraCuenta == 0)
                            {
                                if (chkCarga.IsChecked == true && !_configuracion.NoGenerarOrdenDeCarga)
                                {
                                    ObtenerReporteCargarVehiculo(_cv.Id);
                                }
                            }
                            else
                            {
                                if (!_configuracion.NoGenerarOrdenDeCarga)
                                {
                                    ObtenerReporteCargarVehiculo(_cv.Id);
                                }
                            }

                            // Unticking the sent rows matters for the refresh that follows: with
                            // nothing ticked, ObtenerFacturas clears the grid and reloads it from
                            // the server.
                            foreach (CargaEntrega _ce in _list.Where(f => f.SeleccionadoGrid))
                            {
                                _ce.SeleccionadoGrid = false;
                            }

                            //Recargar configuración para loadear automáticamente las demás
                            ObtenerConfiguracion();
                        }
                        else
                        {
                            CajaAlerta.Mostrar(_result.message, enumTipoAlerta.Failure, enumTipoSecuenciaBotones.Ok, (ss, aa) =>
                            {
                            });
                        }
                    };
                    _ar.Request();
                }
            }
            else
            {
                CajaAlerta.Mostrar("Debe seleccionar mínimo un Comprobante para Cargar", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ok, (s, a) =>
                    {
                        gridDetalle.Focus();
                    });
            }
        }

        #region "grid detalle"

        private void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
        {
        }

        private void gridDetalle_ImagenCeldaClic(object sender, EventArgs e)
        {
        }

        void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
        }

        private void gridDetalle_DespuesEliminarRegistro(object sender, EventArgs e)
        {
        }

        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
        }

        private void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The grid passes an object array as sender: index 0 is the zero-based row, index 2 the
        /// checkbox and index 3 the row's CargaEntrega. SeleccionarRenglon is one-based, hence _row
        /// + 1.
        /// </summary>
        void gridDetalle_CeldaCheckClic(object sender, EventArgs e)
        {
            object[] _parametros = (object[])sender;
            int _row = Convert.ToInt32(_parametros[0]);
            CajaCheck chk = (CajaCheck)_parametros[2];

            if (chk != null)
            {
                gridDetalle.SeleccionarRenglon(_row + 1);
                CargaEntrega _entrega = (CargaEntrega)_parametros[3];

                if (chk.IsChecked == true)
                {
                    // Ticking a row needs a chosen vehicle; otherwise the tick is undone and focus
                    // goes to the vehicle box.
                    if (cboVehiculo.SelectedId > 0)
                    {
                        _popupAbierto = true;
                        //Mostrar Popup Detalle
                        CargaEntregaDetalleSucursal _popupDetalle = new CargaEntregaDetalleSucursal(_entrega.Detalle, _entrega.CargaTotal, _entrega.SerieFolioRender, true);
                        _popupDetalle.Click_AceptarContinuar += (s, a) => {
                            return;
                        };
                        _popupDetalle.Click_AceptarCargar += (s, a) =>
                        {
                            return;
                        };
                        // Cancelling or leaving the detail popup unticks both the row and its
                        // checkbox and clears the popup flag so polling can resume.
                        _popupDetalle.Click_Cancelar += (s, a) =>
                        {
                            ((CargaEntrega)gridDetalle.ItemSeleccionado).SeleccionadoGrid = false;
                            chk.IsChecked = false;
                            _popupAbierto = false;
                        };
                        _popupDetalle.clickBotonSalir += (s, a) =>
                        {
                            ((CargaEntrega)gridDetalle.ItemSeleccionado).SeleccionadoGrid = false;
                            chk.IsChecked = false;
                            _popupAbierto = false;
                        };
                        _popupDetalle.Show();
                    }
                    else
                    {
                        chk.IsChecked = false;
                        CajaAlerta.Mostrar("Debe indicar un Vehículo para poder cargar.", enumTipoAlerta.Failure, enumTipoSecuenciaBotones.Ok, (ss, aa) =>
                        {
                            cboVehiculo.Focus();
                        });
                    }
                }
                else
                {
                    // Unticking restores every detail quantity to CantidadOriginal and marks the
                    // receipt as a full load again, then redraws the grid, reselects the row and
                    // recomputes totals.
                    _popupAbierto = false;
                    foreach (var _det in _entrega.Detalle)
                    {
                        _det.Cantidad = _det.CantidadOriginal;
                    }
                    _entrega.CargaTotal = true;
                    var _volumen = _entrega.Volumen;

                    gridDetalle.IniciarGrid(true, false, (ss, aa) =>
                    {
                        gridDetalle.SeleccionarRenglon(_row + 1);
                    }, false);
                    MostrarTotales();
                }
            }
        }

        /// <summary>
        /// Copies the popup's edited detail list and CargaTotal onto the selected row, redraws the
        /// grid and moves selection to the next row when one exists. From zero-based row 0 it
        /// selects one-based row 2, but only if the grid has more than one row. When esCargar is
        /// true it then runs CargarTodo.
        /// </summary>
        private void ClicAceptarContinuar(int _row, CargaEntregaDetalle _popupDetalle, object s, bool esCargar)
        {
            _popupAbierto = false;
            ((CargaEntrega)gridDetalle.ItemSeleccionado).Detalle = (ListaCargaEntregaDetalle)s;
            ((CargaEntrega)gridDetalle.ItemSeleccionado).CargaTotal = _popupDetalle.CargaTotal;
            var _volumen = ((CargaEntrega)gridDetalle.ItemSeleccionado).Volumen;
            gridDetalle.IniciarGrid(true, false, (ss, aa) =>
            {
                if (gridDetalle.ObtenerListaDatos().Count > (_row + 1))
                {
                    gridDetalle.SeleccionarRenglon(_row + 2);
                }
            }, false);

            MostrarTotales();
            if (esCargar)
            {
                CargarTodo();
            }
        }
        #endregion

        #region "Impresiones Reportes"
        //Impresion de comprobantes y sali de vehiculos
        private void FolioCarga_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The clicked TextBlock's text is parsed as a load id, and a confirmation is shown with
        /// custom button captions.
        /// </summary>
        private void FolioCarga_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TextBlock _txtIdCargaVehiculo = (TextBlock)sender;
            long _idCargaVehiculo = Convert.ToInt64(_txtIdCargaVehiculo.Text);
            String _caption = "Reimprimir";
            CajaAlerta.Mostrar("¿Se cargaron todos los artículos?", enumTipoAlerta.Info, enumTipoSecuenciaBotones.OkYesNoCancel, (s, a) =>
            {
                enumTipoBotonAlerta _tipoBoton = (enumTipoBotonAlerta)s;
                _popupAbierto = false;

            }, "", "_Aceptar", "_Si", "_No", _caption);
            // Set after Mostrar returns; the dialog does not block, and its callback clears the
            // flag once the user answers.
            _popupAbierto = true;
        }

        private void CancelarOrdenCarga(long idCargaVehiculo)
        {
            // Only a Yes answer marks the page busy and flags a popup as open, which also pauses
            // polling.
            CajaAlerta.Mostrar("¿Cancelar Orden de Carga?", enumTipoAlerta.Info, enumTipoSecuenciaBotones.OkYesNoCancel, (s, a) =>
            {
                enumTipoBotonAlerta _tipoBoton = (enumTipoBotonAlerta)s;
                if (_tipoBoton == enumTipoBotonAlerta.Yes)
                {
                    busy_carga_entrega.IsBusy = true;
                    _popupAbierto = true;
                }
            });
        }

        private void GenerarRemisiones(long idCargaVehiculo)
        {
            _popupAbierto = true;
        }

        /// <summary>
        /// Permite dibujar los comprobantes que le corresponden al usuario
        /// para que los pueda imprimir nuevamente
        /// </summary>
        private void DibujarComprobantesImprimir(long idCargaVehiculo)
        {
            // Rebuilds one row per pending receipt: its serie-folio and an "Imprimir" link. Each
            // link's Name encodes the list index and load id, e.g. "imp_2_345", which
            // ImprimirEtiqueta splits back apart. Once the list is empty the popup closes, and in
            // mode 1 the vehicle exit screen opens. _listaImpresion must hold a list before this
            // runs.
            if (_listaImpresion.Count > 0)
            {
                //Cargar comprobantes para imprimir
                spComprobantes.Children.Clear();
                popupImpresionComprobantes.Visibility = System.Windows.Visibility.Visible;
                int _index = 0;
                foreach (ImpresionComprobanteCargaEntrega _ic in _listaImpresion)
                {
                    StackPanel _sp = new StackPanel()
                    {
                        Orientation = System.Windows.Controls.Orientation.Horizontal
                    };
                    var serieFolio = new Etiqueta { Text = _ic.SerieFolio, Width = 150, Height = 18, TextAlignment = TextAlignment.Left};
                    var viewPdfButton = new Etiqueta { Text = "Imprimir", Width = 135, Height =18, TextAlignment = TextAlignment.Left, EsHipervinculo=true };
                    viewPdfButton.Name = "imp_" + _index.ToString() + "_" + idCargaVehiculo.ToString();
                    viewPdfButton.Hipervinculo_onClick += new EventHandler(ImprimirEtiqueta);

                    _sp.Children.Add(serieFolio);
                    _sp.Children.Add(viewPdfButton);

                    spComprobantes.Children.Add(_sp);
                    _index++;
                }
            }
            else
            {
                CerrarPopupImpresion(_entregarPorNuestraCuenta == 1, idCargaVehiculo);
            }
        }

        /// <summary>
        /// Hides the print popup and clears the popup flag. It optionally opens the "Salida de
        /// vehículos" screen for the load, passing the configuration's NoGenerarSalidasPorVenta,
        /// and always reloads configuration and data.
        /// </summary>
        private void CerrarPopupImpresion(bool abrirSalidaVehiculos, long idCargaVehiculo)
        {
            popupImpresionComprobantes.Visibility = System.Windows.Visibility.Collapsed;
            _popupAbierto = false;

            if (abrirSalidaVehiculos)
            {
                ParametrosVehiculo _parametros = new ParametrosVehiculo()
                {
                    IdCargaVehiculo = idCargaVehiculo,
                    NoGenerarSalidasPorVenta = _configuracion.NoGenerarSalidasPorVenta
                };
                Principal.AbrirPantalla("Salida de vehículos", null, null, "", false, true, null, 0, 1, false, 0, null, _parametros, null, false);
            }

            ObtenerConfiguracion();
        }

        /// <summary>
        /// The link Name splits on '_' into "imp", index and load id. After a removal the list is
        /// redrawn, so indices in the new Names match the shortened list again.
        /// </summary>
        private void ImprimirEtiqueta(object sender, EventArgs e)
        {
            Etiqueta _img = (Etiqueta)sender;
            int _index = Convert.ToInt32(_img.Name.Split('_')[1]);
            long _idCargaVehiculo = Convert.ToInt64(_img.Name.Split('_')[2]);

            // When ImprimirEnPdf is off, the receipt is removed only if the print callback reports
            // success, so a failed print stays listed. On the PDF path it is removed as soon as
            // the callback runs.
            if (!_configuracion.ImprimirEnPdf)
            {
                long _id = _listaImpresion[_index].ComprobanteId;
                ServiciosVenta.ImprimirSalidaPorVenta(_id, (s, a) =>
                    {
                        if ((bool)s)//si se imprimio el ticket exitosamente
                        {
                            _listaImpresion.RemoveAt(_index);
                            DibujarComprobantesImprimir(_idCargaVehiculo);
                        }
                    });
            }
            else
            {
                long _id = _listaImpresion[_index].ComprobanteId;
                ServiciosVenta.ImprimirCFDIEmitido(_id, (s,a) => 
                    {
                        _listaImpresion.RemoveAt(_index);
                        DibujarComprobantesImprimir(_idCargaVehiculo); 
                    });
            }
        }

        private void SerieFolio_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The receipt id is read from the first TextBlock in the clicked element's StackPanel. The
        /// loads are searched for the receipt with that id: the inner break stops at the match and
        /// the outer break keeps the load that contains it.
        /// </summary>
        private void SerieFolio_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TextBlock _txtSerieFolio = (TextBlock)sender;
            StackPanel _sp = (StackPanel)_txtSerieFolio.Parent;
            long _idComprobante = Convert.ToInt64(((TextBlock)_sp.Children[0]).Text);
            _cvObservaciones = null;
            _ceObservaciones = null;
            foreach (CargaVehiculo _cv in _cargasVehiculos)
            {
                foreach (CargaEntrega _ce in _cv.Detalle)
                {
                    if (_ce.ComprobanteId == _idComprobante)
                    {
                        _ceObservaciones = _ce;
                        break;
                    }
                }
                if (_ceObservaciones != null)
                {
                    _cvObservaciones = _cv;
                    break;
                }
            }

            if (_ceObservaciones != null && _cvObservaciones != null)
            {
                // Stamps the owning load's id onto the receipt before it is edited.
                _ceObservaciones.CargaVehiculoId = _cvObservaciones.Id;

                // Serializing and deserializing the detail gives the popup a separate copy, so
                // edits reach the receipt only when the observation is accepted.
                ListaCargaEntregaDetalle _listaDetalleSerializado = (ListaCargaEntregaDetalle)JsonManager.ConvertJsonToObject(typeof(ListaCargaEntregaDetalle), JsonManager.ConvertObjectToJSON(_ceObservaciones.Detalle));

                CargaEntregaDetalle _popupDetalle = new CargaEntregaDetalle(_listaDetalleSerializado, _ceObservaciones.CargaTotal, _ceObservaciones.SerieFolioRender, false, false, 0, 0);
                // Accepting the detail opens the observations panel; the focus call is delayed 100
                // ms so it runs after the panel has been made visible.
                _popupDetalle.Click_AceptarContinuar += (s, a) => {
                    Tools.TimerUnaSolaVez(100, (ss, aa) =>
                    {
                        txtObservaciones.Focus();
                    });

                    popupObservaciones.Visibility = Visibility.Visible;
                };
                _popupDetalle.clickBotonSalir += (s, a) =>
                {
                    _popupAbierto = false;
                };
                _popupDetalle.Click_Cancelar += (s, a) =>
                {
                    _popupAbierto = false;
                };
                _popupDetalle.Show();
                _popupBeforeObservaciones = _popupDetalle;
                _popupAbierto = true;
            }
        }

        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image _imgIdCargaVehiculo = (Image)sender;
            StackPanel _sp = (StackPanel)_imgIdCargaVehiculo.Parent;
            long _idCargaVehiculo = Convert.ToInt64(((TextBlock)_sp.Children[0]).Text);
            foreach (CargaVehiculo _cv in _cargasVehiculos)
            {
                foreach (CargaEntrega _ce in _cv.Detalle)
                {
                    if (_ce.ComprobanteId == _idCargaVehiculo)
                    {
                        break;
                    }
                }
            }
            _popupAbierto = true;
        }
        #endregion

        /// <summary>
        /// An observation is required. With one, the popup's edited detail and CargaTotal plus the
        /// text are written onto the receipt chosen in SerieFolio_MouseLeftButtonUp, and the panel
        /// is closed and cleared.
        /// </summary>
        private void btnAceptarObservaciones_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtObservaciones.Text))
            {
                CajaAlerta.Mostrar("Debe indicar una observación para poder modificar la Carga.", enumTipoAlerta.Failure, enumTipoSecuenciaBotones.Ok, (s, a) =>
                {
                    txtObservaciones.Focus();
                });
                return;
            }

            // Both _ceObservaciones and _popupBeforeObservaciones must already be set by a
            // SerieFolio click, as they are dereferenced here.
            _ceObservaciones.Detalle = _popupBeforeObservaciones.List;
            _ceObservaciones.CargaTotal = _popupBeforeObservaciones.CargaTotal;

            _ceObservaciones.Observaciones = txtObservaciones.Text;

            String _objeto = Security.Base64Encode(JsonManager.ConvertObjectToJSON(_ceObservaciones));

            CerrarPopupObservaciones();
        }
        #endregion

        /// <summary>
        /// Se encarga de validar cuando se debe de realizar la busqueda de nuevos pedidos
        /// </summary>
        private void IniciarVerificacionFacturas()
        {
            // One-shot timer of 60000 ms that reschedules itself each time, so the check runs
            // about once a minute for the life of the page. A refresh happens only when no popup
            // is open and the deadline has passed. A refresh at minute 0 sets the deadline to
            // minute 2, so the tick at minute 1 skips.
            int _minutos = 60000;//1 minuto
            if (!_popupAbierto)
            {
                DateTime _horaActual = DateTime.Now;
                if (_proximaBusqueda < _horaActual)
                {
                    ObtenerConfiguracion();
                }
            }

            Tools.TimerUnaSolaVez(_minutos, (ss, aa) =>
            {
                IniciarVerificacionFacturas();
            });
        }

        /// <summary>
        /// Mostrar Totales con y el disponible del auto seleccionado
        /// </summary>
        private decimal MostrarTotales()
        {
            // Sums Volumen over ticked rows. If exactly one vehicle matches the selection, it also
            // shows capacity and available space. Capacity 8.5 with ticked volumes 3 and 4 shows
            // 7.00 loaded and 1.50 available, and returns 1.5. It returns 0 when there is no unit
            // of measure or no single matching vehicle. Only lblCargado is cleared, so the other
            // two labels keep their last text. _configuracion must already be loaded.
            lblCargado.Text = "";
            decimal _disponible = 0;
            if (_configuracion.UnidadMedida != null)
            {
                //Total de Lo Pedido
                decimal _cargado = 0;
                ListaCargaEntrega _carg = gridDetalle.ObtenerListaDatos();
                foreach (CargaEntrega _c in _carg.Where(f => f.SeleccionadoGrid))
                {
                    _cargado += _c.Volumen;
                }
                lblCargado.Text = string.Format("{0} {1}", _cargado.ToString("#,##0.00"), _configuracion.UnidadMedida.Abreviacion);
                if (_vehiculos != null)
                {
                    if (_vehiculos.Where(f => f.Id == cboVehiculo.SelectedId).ToList().Count == 1)
                    {
                        //Datos Del Vehiculo
                        Vehiculo _vehiculo = _vehiculos.Where(f => f.Id == cboVehiculo.SelectedId).ToList()[0];

                        lblCapacidad.Text = string.Format("{0} {1}", _vehiculo.Capacidad.ToString("#,##0.00"), _vehiculo.UnidadMedida != null ? _vehiculo.UnidadMedida.Abreviacion : "");
                        _disponible = _vehiculo.Capacidad - _cargado;
                        lblDisponible.Text = string.Format("{0} {1}", _disponible.ToString("#,##0.00"), _configuracion.UnidadMedida.Abreviacion);
                    }
                }
            }
            return _disponible;
        }

        /// <summary>
        /// Obtener Configuración de CargaEntregas
        /// </summary>
        private void ObtenerConfiguracion(EventHandler callback = null)
        {
            // Fetches configuration for the selected company, branch and mode. It then reloads
            // receipts, then loads, then totals, and finally calls the optional callback after the
            // last step.
            AjaxRequest _ar = new AjaxRequest();
            _ar.Uri = "Ventas/ObtenerConfiguracionCargaEntrega";
            _ar.Params = new Dictionary<string, object>
                {
                    {"idEmpresa", cboEmpresas.SelectedId},
                    {"idSucursal", cboSucursales.SelectedId},
                    {"tipo",_entregarPorNuestraCuenta}
                };
            _ar.AjaxResponse = (s, a) =>
            {
                _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
                this.Configuracion = (ConfiguracionCargaEntrega)JsonManager.ConvertJsonToObject(typeof(ConfiguracionCargaEntrega), a.Result);
                ObtenerFacturas((ss, aa) =>
                {
                    _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
                    ObtenerCargasVehiculo((sss, aaa) =>
                    {
                        _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
                        MostrarTotales();
                        if (callback != null)
                        {
                            callback(null, new EventArgs());
                        }
                    });
                });
            };
            _ar.Request();

            // Runs right after sending, before any response, so the polling loop cannot start
            // another refresh while this chain is in progress.
            _proximaBusqueda = DateTime.Now.AddMinutes(_minutosBusqueda);
        }

        /// <summary>
        /// Cerrar popup de observaciones de carga especial
        /// </summary>
        private void CerrarPopupObservaciones()
        {
            _popupAbierto = false;
            popupObservaciones.Visibility = Visibility.Collapsed;
            txtObservaciones.Text = "";
            MostrarTotales();
        }

        /// <summary>
        /// Asks the server to prepare the load report for the given id and mode, then opens the
        /// report viewer; the response body is not read.
        /// </summary>
        private void ObtenerReporteCargarVehiculo(long id)
        {
            AjaxRequest _ar = new AjaxRequest();
            _ar.Uri = "Ventas/ObtenerReporteCargarVehiculo";
            _ar.Params = new Dictionary<string, object>
                {
                    {"id", id},
                    {"entregarPorNuestraCuenta", _entregarPorNuestraCuenta}
                };
            _ar.AjaxResponse = (s, a) =>
            {
                Tools.AbrirVisualizadorReporte(true);
            };
            _ar.Request();
        }

        #region "Métodos (obtener / limpiar)"
        /// <summary>
        /// Obtener Lista de Facturas
        /// </summary>
        public void ObtenerFacturas(EventHandler callback = null)
        {
            // If any row is ticked, the ids of all current rows, ticked or not, are sent and the
            // current rows are kept, e.g. rows 101 and 102 with 102 ticked send "101,102". With
            // nothing ticked the grid is emptied and "ids" is empty. Returned receipts are
            // appended as full loads, then the grid is redrawn, the callback runs and the tab
            // title is updated.
            busy_carga_entrega.IsBusy = true;

            string _cadIds = "";
            ListaCargaEntrega _carg = gridDetalle.ObtenerListaDatos();
            if (_carg.Where(f => f.SeleccionadoGrid).ToList().Count > 0)
            {
                _cadIds = string.Join(",", _carg.Select(f => f.ComprobanteId));
            }
            else
            {
                gridDetalle.FuenteDatos = new ListaCargaEntrega();
            }
            AjaxRequest _ar = new AjaxRequest();
            _ar.Uri = "Ventas/ObtenerSolicitudPedidoCargaEntrega";
            _ar.Params = new Dictionary<string, object>
                {
                    {"ids", _cadIds},
                    {"idEmpresa", cboEmpresas.SelectedId},
                    {"idSucursal", cboSucursales.SelectedId},
                    {"entregarPorNuestraCuenta", _entregarPorNuestraCuenta}
                };
            _ar.AjaxResponse = (s, a) =>
            {
                busy_carga_entrega.IsBusy = false;
                if (gridDetalle.FuenteDatos == null)
                {
                    gridDetalle.FuenteDatos = new ListaCargaEntrega();
                }
                ListaCargaEntrega _listaSerializado = (ListaCargaEntrega)JsonManager.ConvertJsonToObject(typeof(ListaCargaEntrega), a.Result);
                foreach (CargaEntrega _c in _listaSerializado)
                {
                    _c.CargaTotal = true;
                    ((ListaCargaEntrega)gridDetalle.FuenteDatos).Add(_c);
                }
                gridDetalle.IniciarGrid(true, false, (ss, aa) =>
                {
                    if (callback != null)
                    {
                        callback(null, new EventArgs());
                    }
                }, false);

                CambiarTitulo();
            };
            _ar.Request();
        }

        /// <summary>
        /// Sobreescribe el contenido del título del tab para mostrar el 
        /// número de elementos en la lista.
        /// </summary>
        private void CambiarTitulo()
        {
            //Colocar el número de facturas disponible en el título
            int _num = ((ListaCargaEntrega)gridDetalle.FuenteDatos).Count;

            // The tab header must be a Grid. Its first TextBlock child gets the original text plus
            // the row count, e.g. "Carga(12)".
            Grid _grid = (Grid)_tabItemActual.Header;
            IList<DependencyObject> _lista = Tools.ObtenerHijos(_grid, true);
            if (_lista != null)
            {
                foreach (DependencyObject _do in _lista)
                {
                    if (_do.GetType().Equals(typeof(TextBlock)))
                    {
                        TextBlock _txt = (TextBlock)_do;
                        if (_txt != null)
                        {
                            if (string.IsNullOrEmpty(_textoOriginal))
                            {
                                _textoOriginal = _txt.Text;
                            }
                            _txt.Text = string.Format("{0}({1})", _textoOriginal, _num);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Se encarga de obtener los vehiculos de la sucursal seleccionada
        /// </summary>
        private void ObtenerVehiculos(EventHandler cb = null)
        {
            // Replaces the vehicle combo's items with the branch's vehicles and warns when there
            // are none. The callback still runs in that case. In mode 0 vehicle 11 is preselected.
            busy_carga_entrega.IsBusy = true;
            AjaxRequest _ar = new AjaxRequest();
            _ar.Uri = "Ventas/ObtenerListaVehiculos";
            _ar.Params = new Dictionary<string, object>()
            {
                { "idEmpresa", cboEmpresas.SelectedId}, 
                { "idSucursal", cboSucursales.SelectedId}
            };
            _ar.AjaxResponse = (s, a) =>
            {
                busy_carga_entrega.IsBusy = false;
                _vehiculos = (ListaVehiculo)JsonManager.ConvertJsonToObject(typeof(ListaVehiculo), a.Result);
                cboVehiculo.ItemsSource = new ListaConsultaGenerica();
                foreach (Vehiculo _v in _vehiculos)
                {
                    AgregarItemCombo(cboVehiculo, _v.Id, _v.Clave, _v.Nombre);
                }
                if (_vehiculos.Count == 0)
                {
                    CajaAlerta.Mostrar("Debe contrar con almenos un Vehículo para poder cargar", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ok, null);
                }
                if (_entregarPorNuestraCuenta == 0)
                {
                    cboVehiculo.SelectedId = 11;
                }
                //Callback
                if (cb != null)
                {
                    cb(null, new EventArgs());
                }
            };
            _ar.Request();
        }

        /// <summary>
        /// Se encarga de obtener las cargas realizadas
        /// </summary>
        private void ObtenerCargasVehiculo(EventHandler callback = null)
        {

            // Binds the loads to TreeCargando and keeps them in _cargasVehiculos, which the
            // serie-folio click searches to find a receipt's load.
            busy_carga_entrega.IsBusy = true;
            AjaxRequest _ar = new AjaxRequest();
            _ar.Uri = "Ventas/ObtenerCargasVehiculo";
            _ar.Params = new Dictionary<string, object>
                {
                    {"idEmpresa", cboEmpresas.SelectedId},
                    {"idSucursal", cboSucursales.SelectedId},
                    {"entregarPorNuestraCuenta", _entregarPorNuestraCuenta}
                };
            _ar.AjaxResponse = (s, a) =>
            {
                busy_carga_entrega.IsBusy = false;

                _cargasVehiculos = (ListaCargaVehiculo)JsonManager.ConvertJsonToObject(typeof(ListaCargaVehiculo), a.Result);
                TreeCargando.ItemsSource = _cargasVehiculos;
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            };
            _ar.Request();
        }

        /// <summary>
        /// Se encarga de mostrar las sucursales que le corresponden a la empresa seleccionada
        /// </summary>
        private void cboEmpresa_DespuesSeleccion(EventHandler callback = null)
        {
            // Reloads the branch combo filtered to the selected company's id and calls back once
            // the reload finishes.
            cboSucursales.Recargar("entidad.Empresa.Id=" + cboEmpresas.SelectedId, (s, a) =>
            {
                if (callback != null)
                {
                    callback(null, new EventArgs());
                }
            }, null, "0");
        }

        /// <summary>
        /// Creates the combo's item list on first use. The numeric key is stored both as text in
        /// Clave and as a number in ClaveNumero.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, int clave, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = clave.ToString(), ClaveNumero = clave, ClaveNombre = nombre, Nombre = nombre });
        }
        #endregion
    }
}

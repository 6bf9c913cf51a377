/*
 * Runs the trial balance report screen. The constructor wires control events: filter lookups,
 * paired checkboxes, month validation and the links that move focus. A one-time Loaded handler
 * sets up the host page, fills the combos and restores the last entered parameters into a
 * rptBalanzaComprobacionUI that serves as the form's DataContext. Printing first validates
 * last-level accounts for the whole year. It then copies the filters onto that same DataContext
 * object and posts it to the server. Only after a successful response does it open the report
 * viewer and save the parameters for the next visit. The _imprimiendo flag blocks a second print
 * while a request is pending.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using System.Net;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class BalanzaComprobacion : VelleLio.Silverlight.Controls.PaginaBase
    {
        #region Miembros
            /// <summary>
            /// Set to true inside the account-validation callback and cleared by both the success
            /// and error handlers of the report request; MetodoImprimir does nothing while it is
            /// true.
            /// </summary>
            private bool _imprimiendo;
            /// <summary>
            /// Makes the Loaded setup run only once, since Loaded can fire again each time the page
            /// re-enters the visual tree.
            /// </summary>
            private bool _loaded;
            private Principal _principal;
            /// <summary>
            /// Isolated-storage file with the JSON of the last report parameters;
            /// CargarUltimosTecleados reads it and it is written only after a successful report
            /// request.
            /// </summary>
            private string _nombreArchivoUltimosTecleados = "contabilidad_balanza_comprobacion.txt";
        #endregion

        #region Constructor
            public BalanzaComprobacion(Principal principal)
            {
                InitializeComponent();
                Loaded += new RoutedEventHandler(BalanzaComprobacion_Loaded);
                _imprimiendo = false;
                _principal = principal;

                // A single search-service instance is shared by the company and branch filter
                // boxes; both search by "Clave".
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave");
                };

                txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true , null, "Clave");
                };

                // Both selection events run the same handler, so the enabled state of chkEmpresa
                // and chkSucursal follows the combo however its value changes.
                cboOrdenadoPrimeroPor.ElementoSeleccionado += (s, a) =>
                {
                    cboOrdenadoPrimeroPor_Cambio();
                };

                cboOrdenadoPrimeroPor.CambioSelccion += (s, a) =>
                {
                    cboOrdenadoPrimeroPor_Cambio();
                };

                chkEmpresa.ControlSiguiente = chkSucursal;
                // The company and branch checkboxes are coupled: unchecking company clears branch,
                // and checking branch checks company, so branch is never checked without company.
                chkEmpresa.Click += (s, a) =>
                {
                    if (chkEmpresa.IsChecked == false)
                        chkSucursal.IsChecked = false;
                };

                chkSucursal.ControlSiguiente = txtFiltroEmpresa;
                chkSucursal.Click += (s, a) =>
                {
                    if (chkSucursal.IsChecked == true)
                        chkEmpresa.IsChecked = true;
                };

                // Any month selection goes through ValidarFechas, which keeps the range ordered
                // and refreshes the report name.
                cfFechaDesde.ElementoSeleccionado += (s, a) =>
                {
                    ValidarFechas();
                };

                cfFechaHasta.ElementoSeleccionado += (s, a) =>
                {
                    ValidarFechas();
                };

                // Account and cost-center filters are scoped to the company and branch of the
                // current connection.
                txtFiltroCuentas.TipoNivel = enumTipoNivel.CuentasContables;
                txtFiltroCuentas.IdEmpresa = _principal.DatosConexion.idEmpresa;
                txtFiltroCuentas.IdSucursal = _principal.DatosConexion.idSucursal;
                txtFiltroCuentas.ControlSiguiente = txtFiltroCentros;
                txtFiltroCuentas.AntesControlAdelante += (s, a) =>
                {
                    txtFiltroCentros.Focus();
                };

                txtFiltroCentros.TipoNivel = enumTipoNivel.CentroCostos;
                txtFiltroCentros.IdEmpresa = _principal.DatosConexion.idEmpresa;
                txtFiltroCentros.IdSucursal = _principal.DatosConexion.idSucursal;
                txtFiltroCentros.ControlSiguiente = txtNombreReporte;
                // Moving forward from the cost-center filter starts printing, so keyboard users
                // can run the report from the last filter.
                txtFiltroCentros.AntesControlAdelante += (s, a) =>
                {
                    MetodoImprimir();
                };

                // Confirming the year rebuilds the report name, because the name ends with the
                // year text.
                txtAnio.OnControlAdelante += (s, a) =>
                {
                    txtNombreReporte.Text = "BALANZA DE COMPROBACIÓN " + ObtenerRangoFechas();
                };

                cboContenido.ElementoSeleccionado += (s, a) =>
                {
                    cboContenido_Cambio();
                };

                //Extra Libro
                chkExtraLibro.Visibility = Visibility.Collapsed;
                chkSoloExtraLibro.Visibility = Visibility.Collapsed;

                // These two checkboxes follow the same coupling as company and branch; see
                // FuncionCheckExtra.
                chkExtraLibro.Click += (s, a) =>
                {
                    FuncionCheckExtra(chkExtraLibro);
                };

                chkSoloExtraLibro.Click += (s, a) =>
                {
                    FuncionCheckExtra(chkSoloExtraLibro);
                };
            }

            void BalanzaComprobacion_Loaded(object sender, RoutedEventArgs e)
            {
                if (_loaded == false)
                {
                    // PaginaBase is located by walking up the ancestors and can be null, for
                    // example when the page is not hosted, so host setup is skipped in that case.
                    if (PaginaBase != null)
                    {
                        PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                        PaginaBase.EsCatalogo = false;
                        PaginaBase.Titulo = "BALANZA DE COMPROBACIÓN";
                        PaginaBase.AyudaPagina = "Ayuda08-10Contabilidad-BalanzaComprobacion.htm";
                    }

                    // This is only a default: CargarUltimosTecleados later overwrites the year
                    // with the last stored date.
                    txtAnio.Text = DateTime.Now.Year.ToString();
                    
                    ctrlPredefinidoImp.NombrePantalla = "BalanzaComprobacion";
                    ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                    ctrlPredefinidoImp.TipoUI = typeof(rptBalanzaComprobacionUI);
                    // CargarCombos must run before CargarUltimosTecleados, which sets SelectedId
                    // on the month combos that CargarCombos fills.
                    CargarCombos();
                    CargarUltimosTecleados();
                    
                    chkExtraLibro.Visibility = _principal.PermisosUsuario.CapturaPolizasExtraLibros ? Visibility.Visible : Visibility.Collapsed;
                    chkSoloExtraLibro.Visibility = _principal.PermisosUsuario.CapturaPolizasExtraLibros ? Visibility.Visible : Visibility.Collapsed;

                    // The name is rebuilt after the restore so it reflects the restored months and
                    // year rather than the defaults.
                    txtNombreReporte.Text = "BALANZA DE COMPROBACIÓN " + ObtenerRangoFechas();
                    txtNombreReporte.Foco(150);

                    _loaded = true;
                }
            }

            public Principal Principal
            {
                get { return _principal; }
                set
                {
                    _principal = value;
                }
            }

            private PaginaBase PaginaBase
            {
                get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
            }
        #endregion

        #region Metodos
            /// <summary>
            /// Identifies the clicked checkbox by its Name. Unchecking "extra libro" also unchecks
            /// "solo extra libro", and checking "solo" forces "extra libro" on.
            /// </summary>
            private void FuncionCheckExtra(CajaCheck chk)
            {
                if (chk.Name == chkExtraLibro.Name)
                {
                    if (chk.IsChecked == false)
                        chkSoloExtraLibro.IsChecked = false;
                }
                else
                {
                    if (chk.IsChecked == true)
                        chkExtraLibro.IsChecked = true;
                }
            }

            /// <summary>
            /// Contents 4 and 5 (the 13-column layouts) cover the whole year. Example: selecting id
            /// 4 disables both month combos and sets them to 1 and 12. Ids 1 to 3 re-enable the
            /// combos but keep their current months.
            /// </summary>
            private void cboContenido_Cambio()
            {
                cfFechaDesde.IsEnabled = cboContenido.SelectedId < 4;
                cfFechaHasta.IsEnabled = cboContenido.SelectedId < 4;
                if (cfFechaDesde.IsEnabled == false)
                {
                    cfFechaDesde.SelectedId = 1;
                    cfFechaHasta.SelectedId = 12;
                }
            }

            /// <summary>
            /// Example: choosing from-month 7 while to-month is 3 raises the to-month to 7, and the
            /// name becomes a single-month range.
            /// </summary>
            private void ValidarFechas()
            {
                //si seleccionan una fecha mayor, forzaremos a que sea el mismo valor de desde
                if (cfFechaDesde.SelectedId > cfFechaHasta.SelectedId)
                    cfFechaHasta.SelectedId = cfFechaDesde.SelectedId;

                txtNombreReporte.Text = "BALANZA DE COMPROBACIÓN " + ObtenerRangoFechas();
                GuardarUltimaFechaTecleada();
            }

            private void GuardarUltimaFechaTecleada()
            {
                int anio;
                // Saves only for month-range contents (ids 1 to 3) and only when the year parses,
                // so 13-column runs and bad years never overwrite the stored range.
                if (cboContenido.SelectedId < 4 && int.TryParse(txtAnio.Text, out anio))
                {
                    ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(cfFechaDesde.SelectedId, cfFechaHasta.SelectedId, anio, txtFiltroEmpresa.Text);
                }
            }

            /// <summary>
            /// Binds a default parameter object first, so the form has a DataContext even when the
            /// file is empty or its JSON fails to convert. The months, year and company then come
            /// from the last-date service.
            /// </summary>
            void CargarUltimosTecleados()
            {
                string texto = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

                // The default name is built from whatever the month combos hold at this point,
                // before the stored date is applied.
                rptBalanzaComprobacionUI rpt = new rptBalanzaComprobacionUI()
                {
                    NombreReporte = "BALANZA DE COMPROBACIÓN " + ObtenerRangoFechas(),
                    FechaInicio = DateTime.Now.Month ,
                    FechaFin = DateTime.Now.Month,
                    Contenido = 1,
                    Orden = 1,
                    TipoMovimiento = 3,
                    Estado = 1,
                    Anio = DateTime.Now.Year,
                    InlcuirExtraLibro = false, 
                    SoloExtraLibro = false
                };
                LayoutRoot_Fuente.DataContext = rpt;

                if (texto.Trim() != "")
                {
                    rpt = (rptBalanzaComprobacionUI)JsonManager.ConvertJsonToObject(typeof(rptBalanzaComprobacionUI), texto);
                    if (rpt != null)
                    {
                        // The extra-book flags are always reset after a restore, so they never
                        // carry over between sessions, even when the stored JSON had them set.
                        rpt.InlcuirExtraLibro = false;
                        rpt.SoloExtraLibro = false;
                        LayoutRoot_Fuente.DataContext = rpt;
                    }
                }

                // These values are applied after the DataContext is restored, so the month, year
                // and company fields end up holding the last-date service's values.
                rptContabilidadUltimaFechaUI fecha = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
                cfFechaDesde.SelectedId = fecha.FechaInicio.Month;
                cfFechaHasta.SelectedId = fecha.FechaFin.Month;
                txtAnio.Text = fecha.FechaInicio.Year.ToString();
                txtFiltroEmpresa.Text = fecha.Empresa;

                // Re-applies the content rule, so a restored 13-column content disables the month
                // combos and forces January to December.
                cboContenido_Cambio();
            }

            /// <summary>
            /// Month ids equal month numbers (1 to 12); ValidarFechas, cboContenido_Cambio and
            /// ObtenerRangoFechas compare and pass them as such. Content ids 4 and above are the
            /// 13-column layouts that cboContenido_Cambio checks for.
            /// </summary>
            void CargarCombos()
            {
                //cfFechaDesde
                AgregarItemCombo(cfFechaDesde, 1, "Enero");
                AgregarItemCombo(cfFechaDesde, 2, "Febrero");
                AgregarItemCombo(cfFechaDesde, 3, "Marzo");
                AgregarItemCombo(cfFechaDesde, 4, "Abril");
                AgregarItemCombo(cfFechaDesde, 5, "Mayo");
                AgregarItemCombo(cfFechaDesde, 6, "Junio");
                AgregarItemCombo(cfFechaDesde, 7, "Julio");
                AgregarItemCombo(cfFechaDesde, 8, "Agosto");
                AgregarItemCombo(cfFechaDesde, 9, "Septiembre");
                AgregarItemCombo(cfFechaDesde, 10, "Octubre");
                AgregarItemCombo(cfFechaDesde, 11, "Noviembre");
                AgregarItemCombo(cfFechaDesde, 12, "Diciembre");

                //cfFechaHasta
                AgregarItemCombo(cfFechaHasta, 1, "Enero");
                AgregarItemCombo(cfFechaHasta, 2, "Febrero");
                AgregarItemCombo(cfFechaHasta, 3, "Marzo");
                AgregarItemCombo(cfFechaHasta, 4, "Abril");
                AgregarItemCombo(cfFechaHasta, 5, "Mayo");
                AgregarItemCombo(cfFechaHasta, 6, "Junio");
                AgregarItemCombo(cfFechaHasta, 7, "Julio");
                AgregarItemCombo(cfFechaHasta, 8, "Agosto");
                AgregarItemCombo(cfFechaHasta, 9, "Septiembre");
                AgregarItemCombo(cfFechaHasta, 10, "Octubre");
                AgregarItemCombo(cfFechaHasta, 11, "Noviembre");
                AgregarItemCombo(cfFechaHasta, 12, "Diciembre");

                //cboContenido
                AgregarItemCombo(cboContenido, 1, "Rango de Meses 4 Columnas");
                AgregarItemCombo(cboContenido, 2, "Rango de Meses 6 Columnas");
                AgregarItemCombo(cboContenido, 3, "Rango de Meses 8 Columnas");
                AgregarItemCombo(cboContenido, 4, "13 Columnas Pesos");
                AgregarItemCombo(cboContenido, 5, "13 Columnas miles");

                //cboOrdenadoPrimeroPor
                AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
                AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Ninguno");
            }

            void AgregarItemCombo(ComboText cbo, int id, string nombre)
            {
                // The list is created on the first item, and later calls append to that same list,
                // so items keep their insertion order.
                if (cbo.ItemsSource == null)
                    cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();

                ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = id, Clave = nombre, ClaveNombre = nombre });
            }

            void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
            {
                MetodoImprimir();
            }

            void MetodoImprimir()
            {
                if (_imprimiendo == false)
                {
                    // Validation is checked against the busy indicator's content before any server
                    // call.
                    if (VelleLio.Silverlight.Base.Tools.ValidarControles(busy_balanza_comprobacion))
                    {
                        int anio = 0;
                        int.TryParse(txtAnio.Text, out anio);
                        // Account validation always spans the whole year, whatever the month
                        // range. For year N the strings are N0101 and N1231 in yyyyMMdd form.
                        string fechaInicio = new DateTime(anio, 1, 1).ToString("yyyyMMdd");
                        string fechaFin = new DateTime(anio, 12, 31).ToString("yyyyMMdd");

                        ServiciosCapturaPoliza.ValidaCuentasUltimoNivel(fechaInicio, fechaFin, txtFiltroEmpresa.Text, (vs, va) =>
                        {
                            // Everything below runs in the validation callback, so the print flag
                            // and busy indicator are only set once validation has responded.
                            _imprimiendo = true;

                            string where = string.Empty;
                            string rangoFechas = string.Empty;

                            IList<object> controles = new List<object>();
                            controles.Add(txtFiltroEmpresa);
                            controles.Add(txtFiltroSucursal);
                            controles.Add(txtFiltroCuentas);
                            controles.Add(txtFiltroCentros);

                            ViewModels.ServiciosImpresionGenerica sig = new ViewModels.ServiciosImpresionGenerica();
                            // Builds the WHERE text from the four filter controls in the order
                            // added; rangoFechas is received but not used further.
                            sig.ObtenerFiltros(out where, out rangoFechas, "rptBalanzaComprobacion", "", "", controles, true, "smcp");

                            // Mutates the bound DataContext object in place, so the form values
                            // already on it travel with the request and stay on screen afterward.
                            rptBalanzaComprobacionUI _rpt = (rptBalanzaComprobacionUI)LayoutRoot_Fuente.DataContext;
                            _rpt.StrWhere = where;
                            _rpt.RangoFechas = ObtenerRangoFechas();
                            // The five account-level filter lines are sent individually as well as
                            // through the WHERE text.
                            _rpt.CuentaNivel1 = txtFiltroCuentas.txtFiltroLinea1.Text;
                            _rpt.CuentaNivel2 = txtFiltroCuentas.txtFiltroLinea2.Text;
                            _rpt.CuentaNivel3 = txtFiltroCuentas.txtFiltroLinea3.Text;
                            _rpt.CuentaNivel4 = txtFiltroCuentas.txtFiltroLinea4.Text;
                            _rpt.CuentaNivel5 = txtFiltroCuentas.txtFiltroLinea5.Text;

                            busy_balanza_comprobacion.IsBusy = true;

                            AjaxRequest ajax = new AjaxRequest();
                            ajax.Uri = "Contabilidad/ObtenerBalanzaComprobacion";
                            ajax.Params = new Dictionary<string, object>()
                            {
                                { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt))},
                            };

                            // The error path only clears the flag and the busy indicator, so the
                            // user can retry; nothing is saved.
                            ajax.AjaxResponseError += new EventHandler((s, a) =>
                            {
                                _imprimiendo = false;
                                busy_balanza_comprobacion.IsBusy = false;
                            });

                            ajax.AjaxResponse += new UploadStringCompletedEventHandler((s, a) =>
                            {
                                _imprimiendo = false;
                                busy_balanza_comprobacion.IsBusy = false;

                                // Saving the parameters and the last date happens only here, so a
                                // failed request leaves the previous saved values untouched.
                                Tools.AbrirVisualizadorReporte(true);

                                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                                GuardarUltimaFechaTecleada();
                            });

                            ajax.Request(null, null);
                        }, false);
                    }
                }
            }

            /// <summary>
            /// Example: months 3 and 3 give "DE &lt;month 3&gt; &lt;year&gt;", while months 3 and 5
            /// give "DE &lt;month 3&gt; A &lt;month 5&gt; &lt;year&gt;". The year is the raw text
            /// of txtAnio, even if it is not a number.
            /// </summary>
            string ObtenerRangoFechas()
            {
                string fechas = "";

                if (cfFechaDesde.SelectedId == cfFechaHasta.SelectedId)
                    fechas = string.Format("DE {0} {1}", VelleLio.Silverlight.Base.Tools.ObtenerMesNombre(cfFechaDesde.SelectedId, true), txtAnio.Text);
                else
                    fechas = string.Format("DE {0} A {1} {2}", VelleLio.Silverlight.Base.Tools.ObtenerMesNombre(cfFechaDesde.SelectedId, true), VelleLio.Silverlight.Base.Tools.ObtenerMesNombre(cfFechaHasta.SelectedId, true), txtAnio.Text);

                return fechas;
            }

            void cboOrdenadoPrimeroPor_Cambio()
            {
                // The company and branch checkboxes can only be changed when ordering is "Empresa
                // - Sucursal" (id 1); disabling them keeps their checked state.
                chkEmpresa.IsEnabled = (cboOrdenadoPrimeroPor.SelectedId == 1);
                chkSucursal.IsEnabled = (cboOrdenadoPrimeroPor.SelectedId == 1);
            }
        #endregion
    }
}

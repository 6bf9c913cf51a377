/*
 * A Silverlight page collects filters for an accounting "relaciones analíticas" report, restores
 * the last used settings, and posts them to the server so it can render the report. The
 * constructor wires control events and hides options in budget mode. The Loaded handler, guarded
 * to run once, hooks the host page's print button, fills the combos and binds an
 * rptRelacionesAnaliticasUI as LayoutRoot_Fuente's DataContext. MetodoImprimir copies dates and
 * the account and center filter lines into that same object, sends it as Base64-encoded JSON, and
 * on success saves it to isolated storage. The next load reads it back from there.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using DataGrid = System.Windows.Controls.DataGrid;
using UserControl = System.Windows.Controls.UserControl;

#endregion

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class RelacionesAnaliticas : PaginaBase
    {
        /// <summary>
        /// Isolated-storage file that holds the JSON of the last printed report parameters;
        /// CargarUltimosTecleados reads it and a successful print response overwrites it.
        /// </summary>
        private readonly string _nombreArchivoUltimosTecleados = "contabilidad_relaciones_analiticas.txt";
        /// <summary>
        /// True while a report request is in flight; MetodoImprimir returns at once while it is
        /// set, and both the success and error handlers clear it.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// _loaded keeps the Loaded handler's body to a single run, since Loaded can fire again
        /// when the page re-enters the visual tree. _esPresupuestos limits the combos, hides
        /// options and snaps print dates to whole months. _esComparativo is only copied into the
        /// report object.
        /// </summary>
        private bool _loaded, _esPresupuestos, _esComparativo;
        private Principal _principal;
        private int _tipo = 1;

        /// <summary>
        /// Principal must be non-null, because its DatosConexion is read here to scope the account
        /// and center filters.
        /// </summary>
        public RelacionesAnaliticas(Principal principal, int tipo = 1, bool esPresupuestos = false,
                                    bool esComparativo = false)
        {
            InitializeComponent();
            _tipo = tipo;
            Loaded += RelacionesAnaliticas_Loaded;

            _imprimiendo = false;

            // Parámetros
            _principal = principal;
            _esPresupuestos = esPresupuestos;
            _esComparativo = esComparativo;

            // Busquedas
            var sbg = new ServiciosBusquedaGenerica();
            // Each search box forwards its key presses to the one shared ServiciosBusquedaGenerica
            // instance, together with the entity type to look up.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof (Empresa), txtFiltroEmpresa);
                };
            txtFiltroSucursal.CajaTexto_KeyDown +=
                (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof (Sucursal), txtFiltroSucursal); };
            txtFiltroTipoCuentaContable.CajaTexto_KeyDown +=
                (s, a) =>
                { sbg.FiltrarBusqueda(a.Key, typeof (TipoCuentaContable), txtFiltroTipoCuentaContable); };

            // Both selection events rerun the same enable logic, so picking an item and changing
            // the selection stay in step.
            cboOrdenadoPrimeroPor.ElementoSeleccionado += (s, a) => cboOrdenadoPrimeroPor_Cambio();
            cboOrdenadoPrimeroPor.CambioSelccion += (s, a) => cboOrdenadoPrimeroPor_Cambio();

            chkCuentaMayor.ControlSiguiente = cboOrdenadoPrimeroPor;

            // Sets the keyboard focus chain from empresa to sucursal to the company filter box.
            chkEmpresa.ControlSiguiente = chkSucursal;
            chkSucursal.ControlSiguiente = txtFiltroEmpresa;
            // Unchecking empresa also unchecks sucursal; with the handler below this keeps the
            // rule that sucursal is never checked without empresa.
            chkEmpresa.Click += (s, a) =>
                {
                    if (!chkEmpresa.IsChecked)
                        chkSucursal.IsChecked = false;
                };

            chkSucursal.Click += (s, a) =>
                {
                    if (chkSucursal.IsChecked)
                        chkEmpresa.IsChecked = true;
                };
            cboContenido.ElementoSeleccionado += (s, a) =>
                { cboContenido_Cambio(); };


            // Every date pick reorders an inverted range and records the dates as the last ones
            // typed.
            cfFechaDesde.FechaSeleccionada += (s, a) => ValidaFecha();
            cfFechaHasta.FechaSeleccionada += (s, a) => ValidaFecha();

            // Account levels are searched within the company and branch of the current connection.
            txtFiltroCuentas.TipoNivel = enumTipoNivel.ClaveUnidad;
            txtFiltroCuentas.IdEmpresa = _principal.DatosConexion.idEmpresa;
            txtFiltroCuentas.IdSucursal = _principal.DatosConexion.idSucursal;

            txtFiltroCuentas.ControlSiguiente = txtFiltroCentros;
            txtFiltroCuentas.AntesControlAdelante += (s, a) => txtFiltroCentros.Focus();
            
            // After the account filter finishes loading, a one-shot 150 ms timer copies the five
            // account and five center levels from the bound report object into the filter lines.
            // The deferral means the copy happens after the load has completed.
            txtFiltroCuentas.TerminoCargar += (s, a) => 
                Tools.TimerUnaSolaVez(150, delegate {
                    var r = (rptRelacionesAnaliticasUI)LayoutRoot_Fuente.DataContext;
                    txtFiltroCuentas.txtFiltroLinea1.Text = r.CuentaNivel1;
                    txtFiltroCuentas.txtFiltroLinea2.Text = r.CuentaNivel2;
                    txtFiltroCuentas.txtFiltroLinea3.Text = r.CuentaNivel3;
                    txtFiltroCuentas.txtFiltroLinea4.Text = r.CuentaNivel4;
                    txtFiltroCuentas.txtFiltroLinea5.Text = r.CuentaNivel5;

                    txtFiltroCentros.txtFiltroLinea1.Text = r.CentroNivel1;
                    txtFiltroCentros.txtFiltroLinea2.Text = r.CentroNivel2;
                    txtFiltroCentros.txtFiltroLinea3.Text = r.CentroNivel3;
                    txtFiltroCentros.txtFiltroLinea4.Text = r.CentroNivel4;
                    txtFiltroCentros.txtFiltroLinea5.Text = r.CentroNivel5;
            });
            
            txtFiltroCentros.TipoNivel = enumTipoNivel.ClaveCentrocosto;
            txtFiltroCentros.IdEmpresa = _principal.DatosConexion.idEmpresa;
            txtFiltroCentros.IdSucursal = _principal.DatosConexion.idSucursal;

            txtFiltroCentros.ControlSiguiente = txtNombreReporte;
            // Moving forward out of the centers filter starts printing directly.
            txtFiltroCentros.AntesControlAdelante += (s, a) => MetodoImprimir();

            // Hidden until the Loaded handler checks the user's extra-libros permission.
            chkExtraLibro.Visibility = Visibility.Collapsed;
            // Budget mode hides the saldo and encabezado options, which do not apply to it.
            if (_esPresupuestos)
            {
                chkSoloSaldoActual.Visibility = Visibility.Collapsed;
                chkSoloCargosAbonos.Visibility = Visibility.Collapsed;
                chkSaldoFinal.Visibility = Visibility.Collapsed;
                chkNoEncabezados.Visibility = Visibility.Collapsed;
            }
        }
        private void RelacionesAnaliticas_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Hooks the print button of the enclosing PaginaBase, found through the PaginaBase
                // property below.
                PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "RELACIONES ANALÍTICAS";
                PaginaBase.AyudaPagina = "Ayuda08-11Contabilidad-RelacionesAnaliticas.htm";

                ctrlPredefinidoImp.NombrePantalla = "RelacionesAnaliticas";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptRelacionesAnaliticasUI);
                // When a saved predefined set is loaded into the DataContext, the filter lines are
                // filled here by hand from its level fields, the same way the TerminoCargar
                // handler fills them.
                ctrlPredefinidoImp.DespuesCargarPredefinido += (s, a) =>
                {
                    var r = (rptRelacionesAnaliticasUI)LayoutRoot_Fuente.DataContext;
                    txtFiltroCuentas.txtFiltroLinea1.Text = r.CuentaNivel1;
                    txtFiltroCuentas.txtFiltroLinea2.Text = r.CuentaNivel2;
                    txtFiltroCuentas.txtFiltroLinea3.Text = r.CuentaNivel3;
                    txtFiltroCuentas.txtFiltroLinea4.Text = r.CuentaNivel4;
                    txtFiltroCuentas.txtFiltroLinea5.Text = r.CuentaNivel5;

                    txtFiltroCentros.txtFiltroLinea1.Text = r.CentroNivel1;
                    txtFiltroCentros.txtFiltroLinea2.Text = r.CentroNivel2;
                    txtFiltroCentros.txtFiltroLinea3.Text = r.CentroNivel3;
                    txtFiltroCentros.txtFiltroLinea4.Text = r.CentroNivel4;
                    txtFiltroCentros.txtFiltroLinea5.Text = r.CentroNivel5;
                };
                
                // Combos are filled first so they hold items when the restored object binds and
                // when cboContenido_Cambio reads SelectedId at the end of CargarUltimosTecleados.
                CargarCombos();
                CargarUltimosTecleados();

                // Visibility follows the user's permission, and the box always starts unchecked,
                // which matches CargarUltimosTecleados forcing InlcuirExtraLibro to false.
                chkExtraLibro.Visibility = _principal.PermisosUsuario.CapturaPolizasExtraLibros
                                               ? Visibility.Visible
                                               : Visibility.Collapsed;
                chkExtraLibro.IsChecked = false;

                txtNombreReporte.Foco(150);

                _loaded = true;
            }
        }
        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        /// <summary>
        /// Looks up the nearest ancestor of type PaginaBase on each access; it hides the base type
        /// name inside this class.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        /// <summary>
        /// If Desde is later than Hasta, Hasta is moved up to Desde: Desde on the 15th and Hasta on
        /// the 10th of the same month leaves both on the 15th.
        /// </summary>
        private void ValidaFecha()
        {
            if (cfFechaHasta.Fecha.HasValue && cfFechaDesde.Fecha.HasValue && cfFechaDesde.Fecha.Value > cfFechaHasta.Fecha.Value)
                cfFechaHasta.Fecha = cfFechaDesde.Fecha;

            GuardarUltimaFechaTecleada();
        }
        /// <summary>
        /// Reads Value on both dates, so both must be set; an empty date throws
        /// InvalidOperationException from Nullable.Value.
        /// </summary>
        private void GuardarUltimaFechaTecleada()
        {
            DateTime fi = cfFechaDesde.Fecha.Value;

            ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(fi, cfFechaHasta.Fecha.Value, txtFiltroEmpresa.Text);
        }
        private void CargarUltimosTecleados()
        {
            string rpt = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var r = new rptRelacionesAnaliticasUI()
            {
                NombreReporte = "RELACIONES ANALÍTICAS",
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now,
                Contenido = 1,
                Orden = 1,
                NumeroNivelImprimir = 99,
                InlcuirExtraLibro = false
            };

            LayoutRoot_Fuente.DataContext = r;
            if (rpt.Trim() != "")
            {
                r = (rptRelacionesAnaliticasUI)JsonManager.ConvertJsonToObject(typeof(rptRelacionesAnaliticasUI), rpt);

                if (r != null)
                {
                    r.InlcuirExtraLibro = false;
                    if (r.NumeroNivelImprimir == 0)
                        r.NumeroNivelImprimir = 99;

                    LayoutRoot_Fuente.DataContext = r;
                }
            }

            var u = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);
            cfFechaDesde.Fecha = u.FechaInicio;
            cfFechaHasta.Fecha = u.FechaFin;
            txtFiltroEmpresa.Text = u.Empresa;

            cboContenido_Cambio();
        }
        private void CargarCombos()
        {
            /* Contenido */
            AgregarItemCombo(cboContenido, 1, "Rango de Meses");
            if (!_esPresupuestos)
            {
                AgregarItemCombo(cboContenido, 2, "13 Columnas Pesos");
                AgregarItemCombo(cboContenido, 3, "13 Columnas Miles");
            }

            /* OrdenadoPrimeroPor*/
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
            if (!_esPresupuestos)
            {
                AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Centro de Ingreso, Costo y/o Gasto");
                AgregarItemCombo(cboOrdenadoPrimeroPor, 3, "Centro de Ingreso, Costo y/o Gasto / Tipo de Cuenta");
            }
            AgregarItemCombo(cboOrdenadoPrimeroPor, 99, "Ninguno");

            /* NumeroNivelImprimir */
            AgregarItemCombo(cboNumeroNivelImprimir, 99, "Todos");
            for (int i = 1; i < 10; i++)
                AgregarItemCombo(cboNumeroNivelImprimir, i, i.ToString());

        }
        /// <summary>
        /// Creates the combo's list the first time an item is added, then appends an item that uses
        /// the text as both Clave and ClaveNombre.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = nombre, ClaveNombre = nombre });
        }
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }
        /// <summary>
        /// Validates the controls, checks last-level accounts for the whole year of Desde, then
        /// builds and sends the request inside that check's callback.
        /// </summary>
        private void MetodoImprimir()
        {
            if (_imprimiendo) return;

            if (Tools.ValidarControles(busy_relaciones_analiticas))
            {
                DateTime f = cfFechaDesde.Fecha.Value;

                // A Desde in June of year Y gives fi "Y0101" and ff "Y1231", in yyyyMMdd form;
                // only the year of Desde matters here.
                string fi = new DateTime(f.Year, 1, 1).ToString("yyyyMMdd");
                string ff = new DateTime(cfFechaDesde.Fecha.Value.Year, 12, 31).ToString("yyyyMMdd");

                ServiciosCapturaPoliza.ValidaCuentasUltimoNivel(fi, ff, txtFiltroEmpresa.Text, (s, a) =>
                {
                    _imprimiendo = true;

                    string nombreReportesParametros;
                    string filtrosMostrar;

                    // Budgets cover whole months: Desde moves to day 1, and Hasta moves to the
                    // last day of its month, which is the 29th for February in a leap year.
                    if (_esPresupuestos)
                    {
                        cfFechaDesde.Fecha = new DateTime(cfFechaDesde.Fecha.Value.Year, cfFechaDesde.Fecha.Value.Month, 1);
                        cfFechaHasta.Fecha =
                            new DateTime(cfFechaHasta.Fecha.Value.Year, cfFechaHasta.Fecha.Value.Month,
                                         DateTime.DaysInMonth(cfFechaHasta.Fecha.Value.Year,
                                                              cfFechaHasta.Fecha.Value.Month));
                    }
                    // Only these controls feed the filter string that ObtenerFiltros returns as
                    // nombreReportesParametros.
                    IList<object> controles = new List<object>();
                    controles.Add(txtFiltroEmpresa);
                    controles.Add(txtFiltroSucursal);
                    controles.Add(txtFiltroCuentas);
                    controles.Add(txtFiltroCentros);
                    controles.Add(txtFiltroTipoCuentaContable);

                    var s1 = new ServiciosImpresionGenerica();
                    s1.ObtenerFiltros(
                            out nombreReportesParametros,
                            out filtrosMostrar,
                            "rptRelacionesAnaliticas",
                            "",
                            "",
                            controles,
                            true,
                            "smcp",
                            "",
                            false,
                            0,
                            "",
                            false,
                            false,
                            false
                            );

                    // Writes into the object that is bound to the page, so the same instance is
                    // later serialized both for the request and for isolated storage.
                    var _rpt = (rptRelacionesAnaliticasUI)LayoutRoot_Fuente.DataContext;
                    _rpt.StrWhere = nombreReportesParametros;
                    _rpt.RangoFechas = s1.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);
                    _rpt.FechaInicioRender = cfFechaDesde.Fecha.Value.ToString("yyyyMMdd");
                    _rpt.FechaFinRender = cfFechaHasta.Fecha.Value.ToString("yyyyMMdd");

                    _rpt.CuentaNivel1 = txtFiltroCuentas.txtFiltroLinea1.Text;
                    _rpt.CuentaNivel2 = txtFiltroCuentas.txtFiltroLinea2.Text;
                    _rpt.CuentaNivel3 = txtFiltroCuentas.txtFiltroLinea3.Text;
                    _rpt.CuentaNivel4 = txtFiltroCuentas.txtFiltroLinea4.Text;
                    _rpt.CuentaNivel5 = txtFiltroCuentas.txtFiltroLinea5.Text;

                    _rpt.CentroNivel1 = txtFiltroCentros.txtFiltroLinea1.Text;
                    _rpt.CentroNivel2 = txtFiltroCentros.txtFiltroLinea2.Text;
                    _rpt.CentroNivel3 = txtFiltroCentros.txtFiltroLinea3.Text;
                    _rpt.CentroNivel4 = txtFiltroCentros.txtFiltroLinea4.Text;
                    _rpt.CentroNivel5 = txtFiltroCentros.txtFiltroLinea5.Text;

                    _rpt.EsPresupuesto = _esPresupuestos;
                    _rpt.esComparativo = _esComparativo;


                    busy_relaciones_analiticas.IsBusy = true;

                    var a2 = new AjaxRequest();
                    a2.Uri = "Contabilidad/ObtenerRelacionesAnaliticas";
                    // The server receives the report object as JSON, Base64-encoded, under the key
                    // "objParametros".
                    a2.Params = new Dictionary<string, object>
                            {
                                {
                                    "objParametros",
                                    Security.Base64Encode(
                                        JsonManager.ConvertObjectToJSON(_rpt))
                                }
                            };
                    // The error handler clears only _imprimiendo, so another print can be
                    // attempted.
                    a2.AjaxResponseError += (s2, a1) => _imprimiendo = false;
                    // On success the viewer opens, then the parameters and the dates are saved so
                    // the next load restores them.
                    a2.AjaxResponse += (s2, a1) =>
                    {
                        _imprimiendo = false;
                        busy_relaciones_analiticas.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                        GuardarUltimaFechaTecleada();
                    };
                    a2.Request();
                });

            }
        }

        /// <summary>
        /// The empresa and sucursal checkboxes are enabled only while the ordering is 1 ("Empresa -
        /// Sucursal").
        /// </summary>
        private void cboOrdenadoPrimeroPor_Cambio()
        {
            chkEmpresa.IsEnabled = cboOrdenadoPrimeroPor.SelectedId == 1;
            chkSucursal.IsEnabled = cboOrdenadoPrimeroPor.SelectedId == 1;
        }
        /// <summary>
        /// Content 2 or 3 (13 columns) locks the dates to the full year of Desde. Desde in year Y
        /// becomes January 1 of Y, and Hasta is computed from that updated Desde as December 31 of
        /// Y.
        /// </summary>
        private void cboContenido_Cambio()
        {
            cfFechaDesde.IsEnabled = cboContenido.SelectedId != 2 && cboContenido.SelectedId != 3;
            cfFechaHasta.IsEnabled = cboContenido.SelectedId != 2 && cboContenido.SelectedId != 3;

            if (!cfFechaDesde.IsEnabled)
            {
                cfFechaDesde.Fecha = new DateTime(cfFechaDesde.Fecha.Value.Year, 1, 1);
                cfFechaHasta.Fecha = new DateTime(cfFechaDesde.Fecha.Value.Year, 12, 31);
            }
        }
    }
}

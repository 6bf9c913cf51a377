/*
 * A page that builds and requests the contabilidad aging-of-balances report for a cut-off date,
 * using company, branch, supplier and type filters. The report parameters live in an
 * rptContabilidadAntiguedadSaldosUI object that is the DataContext of LayoutRoot_Fuente. On load
 * that object is restored from isolated storage, and it is saved back after a successful request.
 * Printing can start from the host page's Imprimir button or by moving forward out of
 * txtFiltroTipo. Either way it first validates last-level accounts for the cut-off year, then
 * sends the Base64-encoded JSON parameters to the server and opens the report viewer if the server
 * reports success. A second storage file keeps the month of the last date used with content 1, and
 * the next load reads it to set the date.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Contabilidad.Cartera
{
    public partial class CarteraContabilidadAntiguedadSaldos : PaginaBase
    {
        /// <summary>
        /// Set once the account validation callback starts the request, and cleared by either the
        /// response or the error handler; while true, MetodoImprimir does nothing.
        /// </summary>
        private bool _imprimiendo;
        private bool _loaded;
        /// <summary>
        /// Isolated-storage file that holds the last successful report parameters as JSON.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "contabilidad_cartera_antiguedad.txt";
        /// <summary>
        /// Isolated-storage file that holds a FechaInicio/FechaFin month range; on load, its
        /// FechaInicio becomes the cut-off date.
        /// </summary>
        string _nombreArchivoUltimosTecleadosContabilidad = "contabilidad_ultima_fecha.txt";
        private SuperADMINISTRADOR.UI.Home.Principal _principal;

        public CarteraContabilidadAntiguedadSaldos(SuperADMINISTRADOR.UI.Home.Principal principal)
        {
            InitializeComponent();
            Loaded += CarteraContabilidadAntiguedadSaldos_Loaded;
            _imprimiendo = false;
            _principal = principal;

            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica sbg = new Servicios.ServiciosBusquedaGenerica();
            // All four filter boxes share one ServiciosBusquedaGenerica instance, and each
            // searches against its own entity type on key down.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true, null); };
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroProveedor, true, null); };
            txtFiltroNoProveedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroNoProveedor, true, null); };
            txtFiltroTipo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CarteraContabilidadCXPTipo), txtFiltroTipo, true, null); };

            chkEmpresa.ControlSiguiente = chkSucursal;
            chkSucursal.ControlSiguiente = txtFiltroEmpresa;
            // Branch depends on company: unchecking company clears branch, and checking branch
            // checks company.
            chkEmpresa.Click += (s, a) => { if (!chkEmpresa.IsChecked) { chkSucursal.IsChecked = false; } };
            chkSucursal.Click += (s, a) => { if (chkSucursal.IsChecked) { chkEmpresa.IsChecked = true; } };

            ctrlFechaAl.LostFocus += ctrlFechaAl_LostFocus;
            cboContenido.ElementoSeleccionado += (s, a) => { cboContenidoElementoSeleccionado(); };

            txtFiltroTipo.ControlSiguiente = txtNombreReporte;
            // Moving forward out of the last filter prints, so the keyboard path matches the
            // Imprimir button.
            txtFiltroTipo.OnControlAdelante += (s, a) => { MetodoImprimir(); };
        }

        void CarteraContabilidadAntiguedadSaldos_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded == false)
            {
                PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "ANTIGUEDAD DE SALDOS DE CONTABILIDAD";
                PaginaBase.AyudaPagina = "Ayuda08-20Contabilidad-AntiguedadSaldos.htm";

                // All toolbar buttons are hidden, but printing still works through the
                // btnImprimir_onClick subscription above and the forward event of txtFiltroTipo.
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();

                // This default can be replaced in CargarUltimosTecleados by the saved month start,
                // so the title built below uses whichever date is left.
                ctrlFechaAl.Fecha = DateTime.Now;
                ctrlPredefinidoImp.NombrePantalla = "ContabilidadAntiguedadSaldos";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptContabilidadAntiguedadSaldosUI);

                // The combos must be filled before CargarUltimosTecleados, because it calls
                // cboContenidoElementoSeleccionado, which reads SelectedId.
                CargarCombos();

                CargarUltimosTecleados();

                txtNombreReporte.Text = "ANTIGUEDAD DE SALDOS DE CONTABILIDAD AL " + ctrlFechaAl.Fecha.Value.ToString("dd/MM/yyyy");
                txtNombreReporte.Foco(150);

                _loaded = true;
            }
        }

        public SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        /// <summary>
        /// Resolves the ancestor PaginaBase on every read and, unlike the popup's version, is used
        /// without a null check.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        private void MetodoImprimir()
        {
            if (!_imprimiendo && Tools.ValidarControles(busy_balance))
            {
                DateTime fechaAl = ctrlFechaAl.Fecha.Value;
                // Validation covers the whole calendar year of the cut-off date: a date in year Y
                // gives "Y0101" and "Y1231" in yyyyMMdd form.
                string strFechaAlInicial = new DateTime(fechaAl.Year, 1, 1).ToString("yyyyMMdd");
                string strFechaAlFinal = new DateTime(fechaAl.Year, 12, 31).ToString("yyyyMMdd");
                string strFiltro = txtFiltroEmpresa.Text;

                // Everything that follows runs as the callback of the account validation, so the
                // busy flag and the request start only when that call answers.
                SuperADMINISTRADOR.UI.Servicios.ServiciosCapturaPoliza.ValidaCuentasUltimoNivel(strFechaAlInicial, strFechaAlFinal, strFiltro, (s, a) =>
                {
                    _imprimiendo = true;

                    string strWhere = "";
                    string strWhereCuenta = "";
                    IList<object> camposFiltro = new List<object>();
                    camposFiltro.Add(txtFiltroEmpresa);
                    camposFiltro.Add(txtFiltroSucursal);
                    camposFiltro.Add(txtFiltroProveedor);
                    camposFiltro.Add(txtFiltroTipo);

                    ViewModels.ServiciosImpresionGenerica sIG = new ViewModels.ServiciosImpresionGenerica();
                    // Builds strWhere from the company, branch, supplier and type filter controls
                    // for the report key "rptContabilidadAntiguedaSaldos".
                    sIG.ObtenerFiltros(out strWhere, out strWhereCuenta, "rptContabilidadAntiguedaSaldos", "", "", camposFiltro, true);

                    // The bound DataContext object is changed in place, so these values are both
                    // sent to the server and saved after a success.
                    SuperADMINISTRADOR.UI.Core.rptContabilidadAntiguedadSaldosUI _rpt = ((SuperADMINISTRADOR.UI.Core.rptContabilidadAntiguedadSaldosUI)LayoutRoot_Fuente.DataContext);
                    _rpt.StrWhere = strWhere;
                    _rpt.FechaAl = ctrlFechaAl.Fecha.Value;
                    _rpt.FechaAnio = ctrlFechaAl.Fecha.Value.Year;
                    _rpt.FechaMes = ctrlFechaAl.Fecha.Value.Month;
                    _rpt.FechaDia = ctrlFechaAl.Fecha.Value.Day;

                    busy_balance.IsBusy = true;
                    VelleLio.Silverlight.Base.AjaxRequest clienteServidor = new VelleLio.Silverlight.Base.AjaxRequest();
                    clienteServidor.Uri = "Contabilidad/ObtenerContabilidadAntiguedadSaldosCXP";
                    // The parameters are serialized to JSON, Base64-encoded and sent under the
                    // single key "objParametros".
                    clienteServidor.Params = new Dictionary<string, object> { { "objParametros", VelleLio.Silverlight.Base.Security.Base64Encode(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_rpt)) } };
                    clienteServidor.AjaxResponseError += (s1, a1) =>
                    {
                        // Only the flag is reset here, which allows a new attempt; busy_balance
                        // keeps its IsBusy state.
                        _imprimiendo = false;
                    };
                    clienteServidor.AjaxResponse += (s1, a1) =>
                    {
                        _imprimiendo = false;
                        busy_balance.IsBusy = false;
                        SuperADMINISTRADOR.UI.Core.ServerResult result = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a1.Result);
                        // On success the viewer opens, the parameters are saved for the next load,
                        // and the month range may be saved too.
                        if (result.success)
                        {
                            Tools.AbrirVisualizadorReporte(true);

                            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                            GuardarUltimaFechaTecleada();
                        }
                        else
                        {
                            CajaAlerta.Mostrar(result.message);
                        }
                    };
                    clienteServidor.Request(null);
                });
            }
        }

        private void ctrlFechaAl_LostFocus(object sender, RoutedEventArgs e)
        {
            txtNombreReporte.Text = "ANTIGUEDAD DE SALDOS DE CONTABILIDAD AL " + ctrlFechaAl.Fecha.Value.ToString("dd/MM/yyyy");
        }

        private void cboContenidoElementoSeleccionado()
        {
            // The supplier-totals checkbox is shown only for content 2, "A Detalle".
            chkTotalesProveedor.Visibility = (cboContenido.SelectedId == 2 ? Visibility.Visible : Visibility.Collapsed);

            // Content 3 uses a fixed title; every other value uses the dated aging title.
            if (cboContenido.SelectedId == 3)
            {
                txtNombreReporte.Text = "COMPROBANTES PARA PRONTO PAGO";
            }
            else
            {
                txtNombreReporte.Text = "ANTIGUEDAD DE SALDOS DE CONTABILIDAD AL " + ctrlFechaAl.Fecha.Value.ToString("dd/MM/yyyy");
            }
        }

        private void GuardarUltimaFechaTecleada()
        {
            // Only content 1, "A Totales", saves the month range. The last day comes from
            // DaysInMonth, so a date in February of a leap year gives day 29.
            if (cboContenido.SelectedId == 1)
            {
                SuperADMINISTRADOR.UI.Core.rptContabilidadUltimaFechaUI _rpt = new SuperADMINISTRADOR.UI.Core.rptContabilidadUltimaFechaUI();
                _rpt.FechaInicio = new DateTime(ctrlFechaAl.Fecha.Value.Year, ctrlFechaAl.Fecha.Value.Month, 1);
                _rpt.FechaFin = new DateTime(ctrlFechaAl.Fecha.Value.Year, ctrlFechaAl.Fecha.Value.Month, DateTime.DaysInMonth(ctrlFechaAl.Fecha.Value.Year, ctrlFechaAl.Fecha.Value.Month));

                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleadosContabilidad);
            }
        }

        private void CargarCombos()
        {
            AgregarItemCombo(cboContenido, 1, "A Totales");
            AgregarItemCombo(cboContenido, 2, "A Detalle");
            AgregarItemCombo(cboContenido, 3, "Comprobantes Pronto Pago");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal - Proveedor Clave");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Empresa - Sucursal - Proveedor Nombre");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 99, "Ninguno");
        }

        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // The combo's list is created on the first add, so later adds append to that same
            // ListaConsultaGenerica.
            if (cbo.ItemsSource == null) cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = id, Clave = nombre, ClaveNombre = nombre });
        }

        private void CargarUltimosTecleados()
        {
            string ultimo = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Defaults are bound first, so the page has a DataContext when the file is blank or
            // its JSON yields null.
            SuperADMINISTRADOR.UI.Core.rptContabilidadAntiguedadSaldosUI _rpt = new SuperADMINISTRADOR.UI.Core.rptContabilidadAntiguedadSaldosUI { NombreReporte = "ANTIGUEDAD DE SALDOS DE CONTABILIDAD", FechaAl = DateTime.Now, Contenido = 1, Orden = 1 };
            LayoutRoot_Fuente.DataContext = _rpt;

            if (ultimo.Trim() != "")
            {
                _rpt = (SuperADMINISTRADOR.UI.Core.rptContabilidadAntiguedadSaldosUI)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptContabilidadAntiguedadSaldosUI), ultimo);
                if (_rpt != null)
                {
                    LayoutRoot_Fuente.DataContext = _rpt;
                }
            }

            // Re-applies the checkbox visibility and title after the DataContext may have been
            // replaced.
            cboContenidoElementoSeleccionado();

            SuperADMINISTRADOR.UI.Core.rptContabilidadUltimaFechaUI _rpt1 = new SuperADMINISTRADOR.UI.Core.rptContabilidadUltimaFechaUI { FechaInicio = DateTime.Now, FechaFin = DateTime.Now };
            string ultimo1 = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleadosContabilidad);
            if (ultimo1.Trim() != "")
            {
                _rpt1 = (SuperADMINISTRADOR.UI.Core.rptContabilidadUltimaFechaUI)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptContabilidadUltimaFechaUI), ultimo1);
                if (_rpt1 != null)
                {
                    // Only FechaInicio is used, so the cut-off date becomes the first day of the
                    // saved month.
                    ctrlFechaAl.Fecha = _rpt1.FechaInicio;
                }
            }
        }
    }
}

/*
 * Collects the filters for a report that checks CFDIs against accounting policies, restores the
 * last settings used, and sends the request when the host page's print button is pressed. The
 * constructor sets up the account and cost-center filters and the date pickers. The Loaded handler
 * runs its body once: it fills the content combo, binds saved or default values from isolated
 * storage, and subscribes to the print event. MetodoImprimir validates the form, builds a where
 * clause, copies the filter levels into the bound report object and calls
 * ObtenerVerificadorCFDIPolizas. The _imprimiendo flag blocks a second request until one of the
 * two callbacks clears it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Contabilidad.Reportes
{
    public partial class VerificadorCFDIPoliza : PaginaBase
    {
        /// <summary>
        /// Isolated-storage file that holds the report settings as JSON; it is read when the page
        /// loads and rewritten after a request returns through its first callback.
        /// </summary>
        private string _nombreArchivoUltimosTecleados;
        /// <summary>
        /// True from the moment a request is sent until either callback runs; while it is true,
        /// MetodoImprimir does nothing.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Loaded can fire again when the page is re-added to the tree; this flag keeps the combo
        /// from gaining duplicate items and the print handler from being subscribed twice.
        /// </summary>
        private bool _loaded;
        private string _rutaExcel;
        private Principal _principal;

        #region Constructor

        public VerificadorCFDIPoliza(Principal principal)
        {
            InitializeComponent();

            _imprimiendo = false;
            _principal = principal;

            var servImpresion = new ServiciosBusquedaGenerica();

            _nombreArchivoUltimosTecleados = "contabilidad_verificador_cfdi_poliza.txt";

            txtNombreReporte.TextoAyuda =
                          "Título del reporte (100 caracteres). Ejemplo: VERIFICADOR DE CFDI's en  PÓLIZAS.";

                // Setup that uses the PaginaBase property waits for Loaded, because that property
                // looks up an ancestor in the tree.
                Loaded += VerificadorCFDIPoliza_Loaded;

                txtFiltroCuentas.TipoNivel = enumTipoNivel.Cuenta;
                txtFiltroCuentas.IdEmpresa = _principal.DatosConexion.idEmpresa;
                txtFiltroCuentas.IdSucursal = _principal.DatosConexion.idSucursal;
                txtFiltroCuentas.ControlSiguiente = txtFiltroCentros;
                // Pressing forward from the account filter moves focus to the cost-center filter.
                txtFiltroCuentas.AntesControlAdelante += delegate
                {
                    txtFiltroCentros.Focus();
                };


                txtFiltroCentros.TipoNivel = enumTipoNivel.Centro;
                txtFiltroCentros.IdEmpresa = _principal.DatosConexion.idEmpresa;
                txtFiltroCentros.IdSucursal = _principal.DatosConexion.idSucursal;

                // Every date change re-runs ValidaFecha, so the range is corrected as soon as
                // either end is picked.
                cfFechaDesde.FechaSeleccionada += delegate { ValidaFecha();};
                cfFechaHasta.FechaSeleccionada += delegate { ValidaFecha(); };

                _rutaExcel = "";
            
        }

        void VerificadorCFDIPoliza_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                CargarCombos();
                CargarUltimosTecleados();

                PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
               

                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "VERIFICADOR DE CFDI's EN PÓLIZAS";
                PaginaBase.AyudaPagina = "Ayuda08-05Contabilidad-VerificadorPolizas.htm";

                txtNombreReporte.Foco(150);

                // The name and type given here match the report object bound to LayoutRoot_Fuente.
                ctrlPredefinidoImp.NombrePantalla = "VerificadorCFDIenPolizas";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorPolizasUI);

                _loaded = true;
            }
        }

        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        #endregion

        #region Propiedades
        private PaginaBase PaginaBase
        {
            // The enclosing page is looked up again on each access, not cached.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// When both dates are set and the start is later, the end is moved up to it. For example,
        /// from 10 March to 1 March becomes 10 March to 10 March. If either date is empty, nothing
        /// is adjusted.
        /// </summary>
        private void ValidaFecha()
        {
            if (cfFechaHasta.Fecha != null && cfFechaDesde.Fecha != null)
            {
                if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
                    cfFechaHasta.Fecha = cfFechaDesde.Fecha;
            }
            GuardarUltimaFechaTecleada();
        }
       
        #endregion

        #region Metodos
        private void GuardarUltimaFechaTecleada()
        {
        }
        private void CargarUltimosTecleados()
        {
            // Defaults are bound first, so the form has values even when no file is saved. The
            // saved JSON replaces them only when it deserializes to a non-null object.
            var txt = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var rptVerificador = new rptVerificadorPolizasUI { NombreReporte = "VERIFICADOR DE CFDI's en PÓLIZAS", FechaInicio = DateTime.Now, FechaFin = DateTime.Now, Contenido = 1, Orden = 1, OrdenadoPor = 1, TipoMovimiento = 3, Estado = 1,RFCEmisor="",RFCReceptor=""};
            LayoutRoot_Fuente.DataContext = rptVerificador;

            if (txt.Trim() != "")
            {
                rptVerificador = (rptVerificadorPolizasUI)JsonManager.ConvertJsonToObject(typeof(rptVerificadorPolizasUI), txt);
                if (rptVerificador != null)
                    LayoutRoot_Fuente.DataContext = rptVerificador;
            }
        }
        private void CargarCombos()
        {
            // Ids 1 to 4 are the values stored on the report object. Id 4 is the case
            // ValidaCuentasUltimoNivel treats separately.
            AgregarItemCombo(cboContenido, 1, "Todos");
            AgregarItemCombo(cboContenido, 2, "Sin Póliza");
            AgregarItemCombo(cboContenido, 3, "Con Póliza");
            AgregarItemCombo(cboContenido, 4, "Detalle de impuestos a excel");
        }
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // The list is created on the first add, so later calls append to the same list.
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica{ Id = id, Clave = nombre, ClaveNombre = nombre });

        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        private void MetodoImprimir()
        {
            if (!_imprimiendo)
            {
                // A failed validation returns before _imprimiendo is set, so the page is not left
                // locked.
                if (!Tools.ValidarControles(busy_verificador_polizas))
                {
                    return;
                }
                // The year bounds come from the start date's year, formatted as yyyyMMdd. For
                // example, 14 May 2023 gives "20230101" and "20231231". The cast requires a start
                // date to be set.
                string inicioEjercicio = new DateTime(((DateTime) cfFechaDesde.Fecha).Year, 1, 1).ToString("yyyyMMdd");
                string finEjercicio = new DateTime(((DateTime)cfFechaDesde.Fecha).Year, 12, 31).ToString("yyyyMMdd");

                _imprimiendo = true;

                string strWhere = string.Empty;
                string cuenta = string.Empty;
                string empresa = string.Empty;
                string centroCostos = string.Empty;
                
                var tab = new List<object>();

                var servicios = new ServiciosImpresionGenerica();
                // The out parameters receive the where clause and an account value; only the where
                // clause goes onto the report.
                servicios.ObtenerFiltros(out strWhere, out cuenta,"rptVerificadorPolizas","","",tab, true, "cpd", "", false, 0, "", false, false, false);

                

                // The report object is the one bound to the form, so the values the user typed are
                // already in it. The filter-control text is copied over here because it is not
                // part of that binding.
                var rpt = (rptVerificadorPolizasUI)LayoutRoot_Fuente.DataContext;
                rpt.StrWhere = strWhere;
                rpt.CuentaNivel1 = txtFiltroCuentas.txtFiltroLinea1.Text;
                rpt.CuentaNivel2 = txtFiltroCuentas.txtFiltroLinea2.Text;
                rpt.CuentaNivel3 = txtFiltroCuentas.txtFiltroLinea3.Text;
                rpt.CuentaNivel4 = txtFiltroCuentas.txtFiltroLinea4.Text;
                rpt.CuentaNivel5 = txtFiltroCuentas.txtFiltroLinea5.Text;

                rpt.CentroNivel1 = txtFiltroCentros.txtFiltroLinea1.Text;
                rpt.CentroNivel2 = txtFiltroCentros.txtFiltroLinea2.Text;
                rpt.CentroNivel3 = txtFiltroCentros.txtFiltroLinea3.Text;
                rpt.CentroNivel4 = txtFiltroCentros.txtFiltroLinea4.Text;
                rpt.CentroNivel5 = txtFiltroCentros.txtFiltroLinea5.Text;

                
                    rpt.RangoFechas = servicios.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0,false);


                busy_verificador_polizas.IsBusy = true;

                // The request is asynchronous. The first callback hides the busy indicator, clears
                // the flag and saves the settings. The second callback only clears the flag.
                ServiciosCapturaPoliza.ObtenerVerificadorCFDIPolizas(rpt, delegate(object s, EventArgs a)
                {

                    busy_verificador_polizas.IsBusy = false;
                    _imprimiendo = false;

                    // The settings are saved here, so the next load restores exactly what was
                    // sent, including the filter levels and the date range.
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(rpt), _nombreArchivoUltimosTecleados);
                    var total = (ServerResult)s;
                    _rutaExcel = "";

                }, delegate
                {
                    _imprimiendo = false;
                });
            }
        }
        
        /// <summary>
        /// For any content choice other than 4, the server checks the last-level accounts for the
        /// period and company, and the callback runs when it answers. For choice 4 the callback
        /// runs at once. Either way the callback gets a null sender.
        /// </summary>
        void ValidaCuentasUltimoNivel(string fechaInicio, string fechaFin, string filtroEmpresa, EventHandler callback)
        {
            if (cboContenido.SelectedId != 4)
            {
                ServiciosCapturaPoliza.ValidaCuentasUltimoNivel(fechaInicio, fechaFin, filtroEmpresa,
                    delegate(object vs, EventArgs va)
                    {
                        callback(null, new EventArgs());
                    }, false);
            }
            else
                callback(null, new EventArgs());
        }

        private void cboOrdenadoPrimeroPor_Cambio()
        {
        }

        #endregion
    }
}

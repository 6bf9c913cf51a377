/*
 * Runs a print dialog for a cost-center statement covering a month range within one year. The
 * constructor stores the company, branch, cost center and year, and it connects both month pickers
 * to ValidarFechas. On the first Loaded event the dialog shows only the print button, fills both
 * pickers with months 1 to 12, binds a report-parameter object as the data context and builds the
 * report title. Printing serializes that object to JSON, Base64-encodes it, posts it to the server
 * and opens the report viewer on success. The _imprimiendo flag blocks a second request until the
 * first one succeeds or fails.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class EstadoCentroCostoImpresion
    {
        /// <summary>
        /// Set when a request is sent and cleared in both the success and error handlers.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Loaded can fire more than once. Repeating setup would append a second set of month items
        /// and attach another print handler.
        /// </summary>
        private bool _loaded;
        private string _nombreReporteBase;
        private int _centroCosto;
        private int _anio;
        private int _idEmpresa;
        private int _idSucursal;

        #region Constructores

        public EstadoCentroCostoImpresion(int idEmpresa, int idSucursal, int centroCosto, int anio)
        {
            InitializeComponent();

            _imprimiendo = false;
            _nombreReporteBase = "ESTADO DE CENTRO DE COSTO ";
            _centroCosto = centroCosto;
            _anio = anio;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            Loaded += EstadoCentroCostoImpresion_Loaded;

            // Each picker change re-checks the range and refreshes the title.
            cfFechaDesde.ElementoSeleccionado += (s, a) => { ValidarFechas(); };
            cfFechaHasta.ElementoSeleccionado += (s, a) => { ValidarFechas(); };
        }

        #endregion

        #region Eventos Controles

        private void EstadoCentroCostoImpresion_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_loaded)
            {
                bb_estado_cuenta_contable_impresion.OcultarTodosLosBotones();
                bb_estado_cuenta_contable_impresion.MostrarBoton(enumTipoBoton.Imprimir, true);
                bb_estado_cuenta_contable_impresion.FocoBoton = enumTipoBoton.Imprimir;
                bb_estado_cuenta_contable_impresion.btnImprimir_onClick += (s, a) => { MetodoImprimir(); };

                // The order matters: the pickers need items and a selection before
                // CargarUltimosTecleados calls ValidarFechas and before the title is built from
                // the selected months.
                CargarCombos();
                CargarUltimosTecleados();

                txtNombreReporte.Text = _nombreReporteBase + ObtenerRangoFechas();
                txtNombreReporte.Foco(150);

                _loaded = true;
            }
        }

        #endregion

        #region Metodos

        private void MetodoImprimir()
        {
            if (!_imprimiendo)
            {
                if (Tools.ValidarControles(busy_estado_cuenta))
                {
                    _imprimiendo = true;
                    string strWhere = string.Empty;
                    // This cast depends on CargarUltimosTecleados having set this DataContext
                    // during Loaded.
                    rptEstadoCuentaContableUI estadoCuentaContable = (rptEstadoCuentaContableUI)LayoutRoot_Fuente.DataContext;

                    estadoCuentaContable.StrWhere = strWhere;
                    estadoCuentaContable.RangoFechas = ObtenerRangoFechas();

                    busy_estado_cuenta.IsBusy = true;
                    var request = new AjaxRequest
                    {
                        Uri = "Contabilidad/ObtenerEstadoCentroCosto",
                        Params = new Dictionary<string, object>
                            {
                                { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(estadoCuentaContable)) }
                            }
                    };

                    // On failure, only the busy state and flag are reset, so the user can press
                    // print again.
                    request.AjaxResponseError += (s, a) =>
                    {
                        _imprimiendo = false;
                        busy_estado_cuenta.IsBusy = false;
                    };

                    request.AjaxResponse += (s, a) =>
                    {
                        _imprimiendo = false;
                        busy_estado_cuenta.IsBusy = false;

                        Tools.AbrirVisualizadorReporte(true);
                    };

                    request.Request(null, null);
                }
            }
        }

        private void CargarUltimosTecleados()
        {
            // The default parameters cover months 1 to 12 of the constructor's year for its
            // company, branch and cost center.
            var cc = new rptEstadoCuentaContableUI()
            {
                NombreReporte = _nombreReporteBase + ObtenerRangoFechas(),
                FechaInicio = 1,
                FechaFin = 12,
                Anio = _anio,
                CentroCosto = _centroCosto,
                Empresa = _idEmpresa,
                Sucursal = _idSucursal
            };

            LayoutRoot_Fuente.DataContext = cc;
            // Refreshes the title and corrects an inverted range once the data context is in
            // place.
            ValidarFechas();
        }

        private void ValidarFechas()
        {
            // If the start month is later than the end month, the end month moves up to match. For
            // example, Desde 8 and Hasta 5 become 8 and 8.
            if(cfFechaDesde.SelectedId > cfFechaHasta.SelectedId)
            {
                cfFechaHasta.SelectedId = cfFechaDesde.SelectedId;
            }

            txtNombreReporte.Text = _nombreReporteBase + ObtenerRangoFechas();            
        }

        private string ObtenerRangoFechas()
        {
            string rango = "";

            // Equal months produce "DE", the month name and the year. Different months produce
            // "DE", the start month, "A", the end month and the year. The year is read from the
            // txtAnio text, not from _anio.
            if(cfFechaDesde.SelectedId == cfFechaHasta.SelectedId)
            {
                rango = string.Format("DE {0} {1}", Tools.ObtenerMesNombre(cfFechaDesde.SelectedId, true),txtAnio.Text);
            }
            else
            {
                rango = string.Format("DE {0} A {1} {2}", Tools.ObtenerMesNombre(cfFechaDesde.SelectedId, true), Tools.ObtenerMesNombre(cfFechaHasta.SelectedId, true), txtAnio.Text);
            }

            return rango;
        }

        private void CargarCombos()
        {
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

            // Both pickers start on the current month, so the initial title names a single month.
            cfFechaDesde.SelectedId = System.DateTime.Now.Month;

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

            cfFechaHasta.SelectedId = System.DateTime.Now.Month;
        }

        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // The item list is created lazily when the first item is added. The cast assumes
            // ItemsSource was only ever set by this method.
            if (cbo.ItemsSource == null) cbo.ItemsSource = new ListaConsultaGenerica();
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica
            {
                Id = id,
                Clave = nombre,
                ClaveNombre = nombre
            });
        }

        #endregion
    }
}

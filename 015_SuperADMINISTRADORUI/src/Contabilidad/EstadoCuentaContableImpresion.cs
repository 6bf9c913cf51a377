/*
 * Lets the user pick a month range within a fiscal year and request the accounting account
 * statement report for one account. The constructor stores the company, branch, account, year and
 * all-branches flag. On the first Loaded event, it leaves only the Print button visible, fills
 * both month combos and binds a rptEstadoCuentaContableUI request object to the form. Changing
 * either month runs ValidarFechas, which keeps the end month no earlier than the start month and
 * rebuilds the report title. Printing sends the bound request to the server and opens the report
 * viewer on success, while _imprimiendo blocks repeat clicks during the call.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class EstadoCuentaContableImpresion : Popup
    {
        #region Variables

        string _nombreReporteBase;
        bool _loaded;
        int _cuentaContable;
        int _anio;
        int _idEmpresa;
        int _idSucursal;
        bool _todasSucursales;
        bool _imprimiendo;
        #endregion Variables

        #region Constructores

        /// <summary>
        /// Constructor de la pantalla de impresion de Estado de Cuenta Contable
        /// </summary>
        /// <param name="idEmpresa">Numero de empresa seleccionada</param>
        /// <param name="idSucursal">Numero de sucursal seleccionada</param>
        /// <param name="cuentaContable">Id de la cuenta de la que se emitira el estado de cuenta</param>
        /// <param name="anio">Ejercicio del estado de cuenta a imprimir</param>
        /// <param name="todasSucursales">Indica si el reporte es solo para la sucursal, o para todas las sucursales</param>
        public EstadoCuentaContableImpresion(int idEmpresa, int idSucursal, int cuentaContable, int anio, bool todasSucursales)
        {
            InitializeComponent();
            this._imprimiendo = false;
            // The trailing space matters because the range text from ObtenerRangoFechas is
            // appended directly after this prefix, both here and in ValidarFechas.
            this._nombreReporteBase = "ESTADO DE CUENTA CONTABLE ";
            this._cuentaContable = cuentaContable;
            this._anio = anio;
            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;
            this._todasSucursales = todasSucursales;
            this.Loaded += EstadoCuentaContableImpresion_Loaded;
            // Both combos route every selection through ValidarFechas, so the clamp and the title
            // refresh follow each change.
            this.cfFechaDesde.ElementoSeleccionado += (s, a) => { ValidarFechas(); };
            this.cfFechaHasta.ElementoSeleccionado += (s, a) => { ValidarFechas(); };
        }
        #endregion Constructores

        #region Metodos

        #region Eventos Form

        private void EstadoCuentaContableImpresion_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once. Without this guard, the print handler would be
            // attached again and AgregarItemCombo would append a second set of twelve months to
            // each combo.
            if (!_loaded)
            {
                bb_estado_cuenta_contable_impresion.OcultarTodosLosBotones();
                bb_estado_cuenta_contable_impresion.MostrarBoton(enumTipoBoton.Imprimir, true);
                bb_estado_cuenta_contable_impresion.FocoBoton = enumTipoBoton.Imprimir;
                bb_estado_cuenta_contable_impresion.btnImprimir_onClick += (s, a) =>
                {
                    MetodoImprimir();
                };
                // Order matters here. The combos must be filled and given a selected month before
                // CargarUltimosTecleados builds the title and calls ValidarFechas, since both read
                // SelectedId.
                CargarCombos();
                CargarUltimosTecleados();
                txtNombreReporte.Text = _nombreReporteBase + ObtenerRangoFechas();
                txtNombreReporte.Foco(150);
                _loaded = true;
            }
        }

        #endregion Eventos Form
        #region Eventos
        private void MetodoImprimir()
        {
            // _imprimiendo is set only after validation passes and is cleared by both the error
            // and the success handler, so clicks while a request is pending do nothing.
            if (!_imprimiendo)
            {
                if (Tools.ValidarControles(busy_estado_cuenta))
                {
                    _imprimiendo = true;

                    string strWhere = "";
                    // This is the object set as DataContext in CargarUltimosTecleados. The range
                    // text and the branch flag are written onto it here, and it is sent as it
                    // stands.
                    var rblResumen = (rptEstadoCuentaContableUI)LayoutRoot_Fuente.DataContext;
                    rblResumen.StrWhere = strWhere;
                    rblResumen.RangoFechas = ObtenerRangoFechas();
                    rblResumen.TodasSucursales = _todasSucursales;
                    busy_estado_cuenta.IsBusy = true;
                    AjaxRequest peticion = new AjaxRequest();
                    peticion.Uri = "Contabilidad/ObtenerEstadoCuentaContable";
                    // The request object is turned into JSON, then Base64 encoded, and posted
                    // under the single key objParametros.
                    peticion.Params = new Dictionary<string, object>() {
                    {"objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(rblResumen))}};
                    peticion.AjaxResponseError += (s, a) =>
                    {
                        _imprimiendo = false;
                        busy_estado_cuenta.IsBusy = false;
                    };
                    peticion.AjaxResponse += (s, a) =>
                    {
                        _imprimiendo = false;
                        busy_estado_cuenta.IsBusy = false;
                        // The viewer is opened only on a successful response; the handler does not
                        // read the response body.
                        Tools.AbrirVisualizadorReporte(true);
                    };
                    peticion.Request();
                }
            }
        }
        #endregion Eventos
        #region Funcionalidad
        void CargarUltimosTecleados()
        {
            // The request starts with FechaInicio 1 and FechaFin 12, plus the account, year,
            // company and branch given to the constructor.
            var datPeticion = new rptEstadoCuentaContableUI()
            {
                NombreReporte = _nombreReporteBase + ObtenerRangoFechas(),
                FechaInicio = 1,
                FechaFin = 12,
                Anio = _anio,
                CuentaContable = _cuentaContable,
                Empresa = _idEmpresa,
                Sucursal = _idSucursal
            };
            LayoutRoot_Fuente.DataContext = datPeticion;
            ValidarFechas();
        }
        private void ValidarFechas()
        {
            // The start month is never moved, only the end month. For example, start 5 and end 3
            // becomes end 5, giving a single-month range.
            if (cfFechaDesde.SelectedId > cfFechaHasta.SelectedId)
            {
                cfFechaHasta.SelectedId = cfFechaDesde.SelectedId;
            }
            txtNombreReporte.Text = _nombreReporteBase + ObtenerRangoFechas();
        }
        private string ObtenerRangoFechas()
        {
            string result = "";
            // When both months are 4, the result is "DE", the name for month 4, then txtAnio's
            // text. Start 2 and end 6 yields "DE", the name for 2, "A", the name for 6, then the
            // year text.
            if (cfFechaDesde.SelectedId == cfFechaHasta.SelectedId)
            {
                result = string.Format("DE {0} {1}", Tools.ObtenerMesNombre(cfFechaDesde.SelectedId, true), txtAnio.Text);
            }
            else
            {
                result = string.Format("DE {0} A {1} {2}", Tools.ObtenerMesNombre(cfFechaDesde.SelectedId, true), Tools.ObtenerMesNombre(cfFechaHasta.SelectedId, true), txtAnio.Text);
            }
            return result;
        }
        void CargarCombos()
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
            // Both combos start on the current month, so the initial range covers one month.
            cfFechaDesde.SelectedId = DateTime.Now.Month;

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
            cfFechaHasta.SelectedId = DateTime.Now.Month;
        }

        void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // The list is created on the first call for each combo and appended to afterwards, so
            // repeated calls add duplicate entries.
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = nombre, ClaveNombre = nombre });
        }

        #endregion Funcionalidad
        #endregion Metodos
    }
}

/*
 * Shows a popup that prints a sales-by-group analysis from the start of the chosen date's year up
 * to that date. The group and voucher-type filter boxes feed a generic filter builder, and the
 * resulting where text is stored in the report-parameter object bound to LayoutRoot_Fuente. On
 * accept, one server request runs first and only its response triggers a second request that saves
 * the parameters. The response to that second request opens the report viewer and writes the
 * parameters to isolated storage. On the next load they are read back from there.
 */
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupImprimirAnalisisVentasGrupo : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Name of the isolated-storage file that CargarUltimosTecleados reads on load and the
        /// accept handler writes after a successful save, so both must use the same name.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "analisis_venta_grupo_cliente.txt";

        private int _idEmpresa;
        private int _idSucursal;
        private Principal _principal;
        public PopupImprimirAnalisisVentasGrupo(int idEmpresa, int idSucursal, Principal principal)
        {
            InitializeComponent();
            this.Loaded += new System.Windows.RoutedEventHandler(PopupImprimirAnalisisVentasGrupo_Loaded);
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _principal = principal;

            this.btnCancelar.Boton_Click += (s, a) => { Close(); };
            this.btnAceptar.Boton_Click += new System.EventHandler(btnAceptar_Boton_Click);

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // Key presses in each filter box run a catalog lookup against the given type,
            // searching by its Clave field.
            txtFiltroGrupo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Grupo), txtFiltroGrupo, true, null, "Clave", 0, "3"); };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante, true, null, "Clave", 0); };

        }

        private void PopupImprimirAnalisisVentasGrupo_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            CargarUltimosTecleados();
            txtFecha.Foco(1000);
            // The screen name, the bound layout and the parameter type are given to the
            // predefined-print control; the type matches the DataContext object set in
            // CargarUltimosTecleados.
            this.ctrlPredefinidoImp.NombrePantalla = "AnalisisVentasGrupo";
            this.ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
            this.ctrlPredefinidoImp.TipoUI = typeof(rptAnalisisVentaDiaUI);
            if (this.PopupBase != null)
            {
                this.PopupBase.AyudaPagina = "Ayuda02-12-1Ventas-AnalisisVentasGrupoCliente.htm";
            }
        }



        private void btnAceptar_Boton_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFecha.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar una fecha.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFecha.Foco(0); });
                return;
            }

            string wher = string.Empty;
            string rango = string.Empty;
            string strBuscar = string.Empty;
            string strOrder = string.Empty;

            IList<object> parametros = new List<object>();

            // The filter builder receives these boxes in this order and turns their contents into
            // the where text.
            parametros.Add(txtFiltroGrupo);
            parametros.Add(txtFiltroTipoComprobante);

            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();
            servicios.ObtenerFiltros(out wher, out rango, "rptAnalisisVentaDia", "", "", parametros, true, "_client", "", false, 0, "", false, false, false);

            // The builder prefixes every field with the "_client" alias passed below; only the
            // voucher-type key is moved to the "vd" prefix, and the other fields keep "_client".
            wher = wher.Replace("_client.Venta.TipoComprobanteVenta.Clave", "vd.Venta.TipoComprobanteVenta.Clave");

            // The bound object is reused, so the saved parameters include whatever the restored or
            // edited object already held, with these fields overwritten.
            rptAnalisisVentaDiaUI _parametros = (rptAnalisisVentaDiaUI)this.LayoutRoot_Fuente.DataContext;
            _parametros.IdEmpresa = _idEmpresa;
            _parametros.IdSucursal = _idSucursal;
            // The range always starts on 1 January of the chosen year: a chosen 15 May yields
            // FechaInicioString yyyy0101 and FechaFinString yyyy0515 of that year.
            _parametros.FechaInicio = new DateTime(txtFecha.Fecha.Value.Year, 1, 1);
            _parametros.FechaInicioString = _parametros.FechaInicio.ToString("yyyyMMdd");
            // Rebuilding from year, month and day drops any time part of the chosen value.
            _parametros.FechaFin = new DateTime(txtFecha.Fecha.Value.Year, txtFecha.Fecha.Value.Month, txtFecha.Fecha.Value.Day);
            _parametros.FechaFinString = _parametros.FechaFin.ToString("yyyyMMdd");
            _parametros.StrWhere = wher;
            _parametros.NombreReporte = "";
            _parametros.RangoFechas = "";
            _parametros.TipoReporte = enumTipoReporteAnalisisVentaDia.AnalisisVentasGrupoCliente;
            _parametros.IdGrupo = 0;
            _parametros.EsSubtotales = true;
            // The busy indicator stays on until the save response arrives, across both requests.
            this.busy.IsBusy = true;

            CorregirCuentasVentaAlveria((s, a) =>
            {
                AjaxRequest request = new AjaxRequest();
                request.Uri = "ventas/GuardarParametrosAnalisisVentaDia";
                request.Params = new Dictionary<string, object>() { { "objParametros", JsonManager.ConvertObjectToJSON(_parametros) } };
                request.AjaxResponse += (ss, aa) =>
                {
                    Tools.AbrirVisualizadorReporte(true);
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_parametros), _nombreArchivoUltimosTecleados);
                    this.busy.IsBusy = false;
                };
                request.Request();
            });
        }

        /// <summary>
        /// Sends the correction request and calls the callback once its response arrives, passing
        /// this and empty EventArgs, which the accept handler ignores; this is what orders the
        /// correction before the parameter save.
        /// </summary>
        private void CorregirCuentasVentaAlveria(EventHandler _callback)
        {
            AjaxRequest request = new AjaxRequest();
            request.Uri = "ventas/CorregirCuentasVentaAlveria";
            request.AjaxResponse += (ss, aa) =>
            {
                _callback(this, new EventArgs());
            };
            request.Request();
        }

        private void CargarUltimosTecleados()
        {
            string mParametros = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Defaults cover the current year up to today, so a first run without a stored file
            // still shows a usable range.
            rptAnalisisVentaDiaUI objParametros = new rptAnalisisVentaDiaUI()
            {
                IdEmpresa = _idEmpresa,
                IdSucursal = _idSucursal,
                FechaInicio = new DateTime(DateTime.Now.Year, 1, 1),
                FechaFin = DateTime.Today,
                NombreReporte = "",
                RangoFechas = "",
                TipoReporte = enumTipoReporteAnalisisVentaDia.AnalisisVentasGrupoCliente,
                IdGrupo = 0,
                EsSubtotales = true,
                TipoComprobanteFiltro = "",
                GrupoFiltro = ""
            };
            // The defaults are bound before parsing, so the form keeps a context when the file is
            // blank or the conversion returns null.
            this.LayoutRoot_Fuente.DataContext = objParametros;
            if (mParametros.Trim() != "")
            {
                // A restored object replaces the defaults entirely, including its stored company
                // and branch ids; the accept handler overwrites those ids and the dates before
                // sending.
                objParametros = (rptAnalisisVentaDiaUI)JsonManager.ConvertJsonToObject(typeof(rptAnalisisVentaDiaUI), mParametros);
                if (objParametros != null)
                {
                    this.LayoutRoot_Fuente.DataContext = objParametros;
                }
            }

        }
    }
}

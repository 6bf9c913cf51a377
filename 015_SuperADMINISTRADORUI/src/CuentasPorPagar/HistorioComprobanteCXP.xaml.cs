/*
 * Builds and sends the parameters for an accounts-payable voucher history report and then opens
 * the report viewer. When the page loads, both dates are set to today, each filter box is given a
 * quick-search handler, the help page is registered and the print button is hooked up. On print,
 * the filter controls are gathered in a list and ObtenerFiltros turns them into one filter string.
 * The date range and the "payments only" flag are added, and the resulting array is posted to the
 * server. The vendor search also reuses the branch filter, which briefly changes a property on the
 * branch box.
 */
using System; 
using System.Collections.Generic;
using System.Windows; 
using System.Windows.Controls; 
using VelleLio.Silverlight.Base; 
using VelleLio.Silverlight.Controls; 
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Net;

using System.Windows.Input; //keyup
using System.Windows.Threading;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class HistorioComprobanteCXP : PaginaBase
    {
        
        #region Constructores

        public HistorioComprobanteCXP()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(HistorioComprobante_Loaded);
        }

       

        #endregion

        #region Propiedades

        /// <summary>
        /// The `as` cast yields null if the resolved page is not a Principal.
        /// </summary>
        SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                return AdministradorPersistencia.ObtenerPaginaPrincipal(this) as SuperADMINISTRADOR.UI.Home.Principal;
            }
        }
        //propiedad necesaria para poder bloquear y desbloquear los controles del formulario
        VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                // Looks up an ancestor of type PaginaBase; the direct cast throws if the returned
                // object is some other type.
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }
        
        #endregion

        #region Eventos

        /// <summary>
        /// True while the report-parameter request is pending; only its response callback clears
        /// it.
        /// </summary>
        bool _imprimiendo = false;
        void HistorioComprobante_Loaded(object sender, RoutedEventArgs e)
        {

            #region Filtros
            txtFechaInicio.Fecha = DateTime.Today;
            txtFechaFin.Fecha = DateTime.Today;   

            // One search service instance serves every filter handler below.
            ServiciosBusquedaGenerica servicioBusquedaRapida = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { servicioBusquedaRapida.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave"); });

            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { servicioBusquedaRapida.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave"); });

            // Serie and Grupo pass false and an empty callback, where the other boxes pass true
            // and null.
            txtFiltroSerie.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { servicioBusquedaRapida.FiltrarBusqueda(a.Key, typeof(SerieFolioDocumento), txtFiltroSerie, false, new EventHandler ((aa, ss) => { }), "Serie"); });

            txtFiltroGrupo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { servicioBusquedaRapida.FiltrarBusqueda(a.Key, typeof(GrupoTipo), txtFiltroGrupo, false, new EventHandler((aa, ss) => { }), "Clave"); });

            // The series text is upper-cased when the box loses focus.
            txtFiltroSerie.LostFocus +=new RoutedEventHandler((s, a) =>{ txtFiltroSerie.Text = txtFiltroSerie.Text.ToUpper(); });

            txtFiltroCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { servicioBusquedaRapida.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave"); });

            txtFiltroCuenta.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { servicioBusquedaRapida.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorPagar), txtFiltroCuenta, true, null, "Clave"); });

            // The vendor search lists only users marked EsVendedor = 1 that also match the current
            // branch filter.
            txtFiltroVendedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                
                //todo el codigo es necesario para rectificar que el vendedor este incluido en el filtrado de sucursales  de acuerdo al reporte que estoy haciendo
                string filtroSucursal = string.Empty, filtroSucursalForaneas = string.Empty;
                IList<object> filtroControles = new List<object>();
                //propiedad del control a filtrar el concentrado en la tabla base
                txtFiltroSucursal.PropiedadFiltroReporte = "sucursal.clave|SucursalPertenece.Clave";
                filtroControles.Add(txtFiltroSucursal);
                new ServiciosImpresionGenerica().ObtenerFiltros(out filtroSucursal, out filtroSucursalForaneas, "rptDiarioCompras", string.Empty, string.Empty, filtroControles, true, string.Empty, string.Empty, false, 0, string.Empty, false, false, false);
                // The branch filter is appended after the vendor condition, so its "where" becomes
                // "and" and the paths are qualified with obj. For example, "where sucursal.clave…"
                // becomes "and obj.Sucursal.Clave…". Replace is case-sensitive, so
                // "SucursalPertenece.Clave" is not touched by the lower-case rule.
                filtroSucursal = filtroSucursal.Replace("where", "and");
                filtroSucursal = filtroSucursal.Replace("sucursal.clave", "obj.Sucursal.Clave");
                filtroSucursal = filtroSucursal.Replace("SucursalPertenece.Clave", "obj.SucursalPertenece.Clave");
                servicioBusquedaRapida.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor, true, null, "Clave",0," where obj.EsVendedor = 1 " + filtroSucursal );
                txtFiltroSucursal.PropiedadFiltroReporte = "sucursal.clave";
                
            });

            #endregion

            //el valor de la pagina debe indicarse al inicio del load para que pueda encontrar la ayuda al presionar f1, asi como su nombre y todo lo que este relacionado con la pagina
            this.PaginaBase.AyudaPagina = "Ayuda06-17CuentasPorPagar-HistoricoComprobantesCXP.htm";

            btnImprimirReporte.Boton_Click +=new EventHandler(btnImprimir_Boton_Click);

            // Puts the cursor in the start date once the page is ready.
            txtFechaInicio.Foco(500);
        }

        private void btnImprimir_Boton_Click(object sender, EventArgs e)
        {
            #region Filtros de Reportes
            string filtros = string.Empty;
            string filtrosFor = string.Empty;

            #endregion

            // These controls make up the report filter in this order; the dates are handled
            // separately.
            IList<object> filtroControles = new List<object>();
            filtroControles.Add(txtFiltroEmpresa);
            filtroControles.Add(txtFiltroSucursal);
            filtroControles.Add(txtFiltroGrupo);
            filtroControles.Add(txtFiltroVendedor);
            filtroControles.Add(txtFiltroCliente);
            filtroControles.Add(txtFiltroSerie);
            filtroControles.Add(txtFiltroFolio);
            filtroControles.Add(txtFacturaProveedor);
            filtroControles.Add(txtFiltroCuenta);

            #region Validaciones
            // Only the end date is required; a missing start date is sent as an empty string.
            if (txtFechaFin.Fecha == null)
            {
                CajaAlerta.Mostrar("Debe indicar la fecha fin.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarIgnorar, (s, a) => { txtFechaFin.Foco(1); });
                return;
            }
            #endregion

            ServiciosImpresionGenerica servicioImpresionGenerica = new ServiciosImpresionGenerica();
            servicioImpresionGenerica.ObtenerFiltros(out filtros, out filtrosFor, "HM", string.Empty, string.Empty, filtroControles, true, "", "", false, 0, "", false, false, false);
            string filtrosFechas = servicioImpresionGenerica.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha);
            // Every "where" in the filter text is removed, leaving only the conditions.
            filtros = filtros.Replace("where", "");

            #region Envio de Datos
            // Dates are sent as yyyyMMdd. The nullable checkbox value becomes "true" or "false",
            // or "" when it has no value.
            string[] parametros = { ((txtFechaInicio.Fecha == null) ? "" : txtFechaInicio.Fecha.Value.ToString("yyyyMMdd")),
                                  txtFechaFin.Fecha.Value.ToString("yyyyMMdd"),
                                  filtros,
                                  filtrosFechas,
                                  chkMostrarSoloPagos.IsChecked.ToString().ToLower()};

            // The array is built on each click, but it is sent only when no request is pending;
            // clicks in the meantime are dropped.
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                busy.IsBusy = true;

                new AjaxRequest()
                {
                    Uri = "CuentasPorPagar/GuardarParametrosHistoricoComprobantes",
                    Params = new Dictionary<string, object>()
				{
					 {"parametros", parametros}
				},
                    AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                    {
                        // The viewer opens once the server answers, whatever the response
                        // contains, and the guard is released afterwards.
                        busy.IsBusy = false;
                        VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                        _imprimiendo = false;

                    })
                }.Request();
            }

            #endregion
        }

        #endregion
    }
}

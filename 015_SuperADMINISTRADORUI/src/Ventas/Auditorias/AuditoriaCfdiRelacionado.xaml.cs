/*
 * A report-filter page for the audit of relations between CFDI documents. The first Loaded event
 * fills the state and content combos, sets both dates to today, connects the host page's print
 * button to ImprimirReporte, hides the host's totals box and button bar, and wires key-driven
 * lookups on the filter boxes. ImprimirReporte builds a condition string from the lookup boxes,
 * the state combo, the series and the relation types. It posts that string with the other
 * parameters to a server endpoint and, on success, opens the report viewer. Errors appear in an
 * alert. _imprimiendo blocks overlapping requests until the response arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.Auditorias
{
    public partial class AuditoriaCfdiRelacionado : PaginaBase
    {
        #region Variables, Constructor y Carga de la página
        /// <summary>
        /// Set by the first Loaded so a later Loaded does not repeat the setup or add the print
        /// handler again.
        /// </summary>
        private bool _cargo;
        /// <summary>
        /// True from the start of a print request until its response is handled.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Looks up the enclosing host page on every read, without caching it. It is only used from
        /// Loaded, once the control is in the tree.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this);
            }
        }
        public AuditoriaCfdiRelacionado()
        {
            InitializeComponent();
            this.Loaded += AuditoriaCfdiRelacionado_Loaded;
        }
        #endregion

        #region Metodos
        private void ImprimirReporte()
        {
            // A second click while a request is pending is ignored.
            if (_imprimiendo)
            {
                return;
            }
            _imprimiendo = true;

            busy.IsBusy = true;
            string filtrosUsuario = string.Empty;
            string filtroFiltros = string.Empty;
            IList<object> elementos = new List<object>();

            elementos.Add(txtFiltroEmpresa);
            elementos.Add(txtFiltroSucursal);
            elementos.Add(txtFiltroFolio);
            elementos.Add(txtFiltroCliente);
            elementos.Add(txtFiltroTC);

            var helperSAJAXVistas = new ServiciosImpresionGenerica();
            // The listed boxes feed ObtenerFiltros, which returns the user conditions in
            // filtrosUsuario.
            helperSAJAXVistas.ObtenerFiltros(out filtrosUsuario, out filtroFiltros, "AnticipoUtilizadoFactura", "", "", elementos, true);

            var filtroFechas = helperSAJAXVistas.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0);
            // Every occurrence of "where" is removed so the text can be appended as further
            // conditions behind " and ".
            filtrosUsuario = filtrosUsuario.Replace("where", "");
            if (!string.IsNullOrEmpty(filtrosUsuario))
            {
                filtrosUsuario = " and " + filtrosUsuario;
            }
            if (cboEstadoSAT.SelectedId != 3)
            {
                filtrosUsuario += " and " + "(doc.estado = " + (cboEstadoSAT.SelectedId == 1 ? "1" : "0") + ")";
            }
            if (!string.IsNullOrEmpty(txtFiltroSerie.Text))
            {
                // Single quotes are doubled and commas become list separators. For example, typing
                // A,B adds " and doc.serie in('A','B')".
                filtrosUsuario += " and doc.serie in('" + txtFiltroSerie.Text.Replace("'", "''").Replace(",", "','") + "')";
            }
            if (!string.IsNullOrEmpty(txtFiltroTipoRelacion.Text))
            {
                filtrosUsuario += " and tiporel.clave in('" + txtFiltroTipoRelacion.Text.Replace("'", "''").Replace(",", "','") + "')";
            }
            // The array is positional: report name, conditions, date filter, start date, end date
            // (both as yyyyMMdd), then the content option (1 related, 2 not related). Both date
            // boxes must hold a value, because .Value on an empty one throws.
            string[] parametros = new string[]
            {
                txtNombreReporte.Text,
                filtrosUsuario,
                filtroFechas,
                txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"),
                txtFechaFin.Fecha.Value.ToString("yyyyMMdd"),
                cboContenido.SelectedId.ToString(),
            };

            var helper = new VelleLio.Silverlight.Base.AjaxRequest
            {
                Uri = "Ventas/GuardarParametrosAuditoriaRelacionCFDI",
                Params = new Dictionary<string, object>
                {
                    { "parametros", parametros }
                },
                AjaxResponse = new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    // The flags are reset before the response is parsed, so a failed or rejected
                    // response still allows a new print.
                    _imprimiendo = false;
                    busy.IsBusy = false;
                    try
                    {
                        if (a.Error == null)
                        {
                            SuperADMINISTRADOR.UI.Core.ServerResult lResultado = (SuperADMINISTRADOR.UI.Core.ServerResult)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ServerResult), a.Result);
                            if (lResultado.success)
                            {
                                busy.IsBusy = false;
                                Tools.AbrirVisualizadorReporte(true);
                            }
                            else
                            {
                                // Thrown here and caught below, so a server rejection and a
                                // transport error both end in the same alert.
                                throw new Exception("Ocurrio un error al parametrizar el reporte.");
                            }
                        }
                        else
                        {
                            throw a.Error;
                        }
                    }
                    catch (Exception ex)
                    {
                        CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Alerta);
                    }
                })
            };
            helper.Request();
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Fills the combos and defaults before wiring the print button, so a print always finds
        /// filter values already set.
        /// </summary>
        void AuditoriaCfdiRelacionado_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo)
            {
                return;
            }
            _cargo = true;
            var listaEstado = new ListaConsultaGenerica();
            listaEstado.Add(new ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            listaEstado.Add(new ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            listaEstado.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoSAT.ItemsSource = listaEstado;
            // Defaults to no state filter.
            cboEstadoSAT.SelectedId = 3;

            var listaContenido = new ListaConsultaGenerica();
            listaContenido.Add(new ConsultaGenerica() { Id = 1, Clave = "Relacionados a otro CFDI", Nombre = "Relacionados a otro CFDI", ClaveNombre = "Relacionados a otro CFDI" });
            listaContenido.Add(new ConsultaGenerica() { Id = 2, Clave = "NO Relacionados a otro CFDI", Nombre = "NO Relacionados a otro CFDI", ClaveNombre = "NO Relacionados a otro CFDI" });
            cboContenido.ItemsSource = listaContenido;
            cboContenido.SelectedId = 1;

            // The report starts as a single-day range on today.
            txtFechaInicio.Fecha = txtFechaFin.Fecha = DateTime.Today;

            // Subscribed once because of the _cargo guard. A repeated subscription would send one
            // request per handler, and the extra ones would be blocked only while _imprimiendo is
            // set.
            PaginaBase.btnImprimir_onClick += (s, a) => { this.ImprimirReporte(); };
            PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
            PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
            PaginaBase.Titulo = "AUDITORÍA DE RELACIONES DE CFDI";

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // One search service serves every filter box. Each box looks up its own entity type as
            // keys are pressed.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true);
            txtFiltroTC.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTC, true);
            txtFiltroTipoRelacion.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(c_TipoRelacion), txtFiltroTipoRelacion, true);

            txtNombreReporte.Foco(200);
            // Help page shown by the host for this screen.
            PaginaBase.AyudaPagina = "Ayuda02-24-4Ventas-AuditoriaRelacionesSAT.htm";
        }
        #endregion
    }
}

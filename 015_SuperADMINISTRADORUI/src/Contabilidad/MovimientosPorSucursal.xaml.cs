/*
 * Serves a report-options page for movements by branch. Typing in the four filter boxes runs a
 * generic search, and the print action sends the collected filters, dates and options to the
 * server before opening the report viewer. The `_cargo` flag makes the Loaded setup run only once.
 * The `_imprimiendo` flag blocks a second print until the server answers, and that answer saves
 * the current form values to isolated storage. `CargarUltimoTeclado` reads those saved values back
 * on the next load.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using System.Linq;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class MovimientosPorSucursal : PaginaBase
    {
        #region KeyUps

        #region Constructor

        public MovimientosPorSucursal()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(MovimientosPorSucursal_Loaded);
            // Each filter box passes its key and its entity type to the shared `sbg` search
            // service, so the same handler serves company, branch, concept and sales account
            // lookups. `sbg` is set in its field initializer, which runs before this constructor
            // body.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal); };
            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ListaConceptoCargoAbonoCuentaPorCobrar), txtFiltroConcepto); };
            txtFiltroCuentaVenta.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaVenta), txtFiltroCuentaVenta); };
            
        }

        #endregion

        #region Eventos

        private SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica sbg = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();

        private void MovimientosPorSucursal_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the page is re-added to the visual tree, so the flag
            // keeps the handlers below from being attached twice and firing the print more than
            // once.
            if (!_cargo)
            {
                this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Cancelar, false);
                this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                this.PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += (s, a) =>
                {
                    Imprimir();
                };
                this.PaginaBase.btnImprimir_onClick += (s, a) =>
                {
                    Imprimir();
                };

                txtFiltroCuentaVenta.OnControlAdelante += (s, a) =>
                    {
                        Imprimir();
                    };
                // Configuration runs before `CargarUltimoTeclado`, so the combo defaults are set
                // first and the saved or default DataContext is applied afterwards.
                CargarConfiguracion();
                this.PaginaBase.CajaTotalRegistros.Text = "";
                txtNombreReporte.Foco(800);
                CargarUltimoTeclado();
                _cargo = true;
            }
        }

        public void CargarConfiguracion()
        {
            this.txtFechaInicio.Fecha = this.txtFechaFin.Fecha = DateTime.Today;

            ListaConsultaGenerica ls = new ListaConsultaGenerica();
            ls.Add(new ConsultaGenerica { Id = 1, Clave = "Contado", Nombre = "Contado", ClaveNombre = "Contado" });
            ls.Add(new ConsultaGenerica { Id = 2, Clave = "Crédito", Nombre = "Crédito", ClaveNombre = "Crédito" });
            cboTipo.ItemsSource = ls;
            // Id 1 is "Contado"; in `Imprimir` it turns the title prefix into "PEDIDOS ", and any
            // other id gives "FACTURAS ".
            cboTipo.SelectedId = 1;

            ListaConsultaGenerica ls3 = new ListaConsultaGenerica();
            ls3.Add(new ConsultaGenerica { Id = 1, Clave = "A Detalle", Nombre = "A Detalle", ClaveNombre = "A Detalle" });
            ls3.Add(new ConsultaGenerica { Id = 2, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            cboContenido.ItemsSource = ls3;
            cboContenido.SelectedId = 2;
        }
        #endregion

        #region Metodos

        #region Miembros

        const String _nombreArchivoUltimosTecleados = "ImpresionMovimientosPorsucursal";

        /// <summary>
        /// Looks up the nearest ancestor of type PaginaBase on every access. The property hides the
        /// type name, so `this.PaginaBase` inside this class means that ancestor.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        bool _cargo = false;

        #endregion

        #region Imprimir y Guardar ultimos teclados

        private void CargarUltimoTeclado()
        {
            string datosIs = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            Object objeto = null;


            // An empty string means nothing has been saved yet under
            // `_nombreArchivoUltimosTecleados`, so defaults are bound instead. Otherwise the
            // stored JSON is read again and deserialized into the report parameters object.
            if (datosIs != "")
            {
                objeto = (SuperADMINISTRADOR.UI.Core.rptMovimientosPorSucursal)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptMovimientosPorSucursal), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                LayoutRoot_Fuente.DataContext = objeto;
            }
            else
            {
                // Contenido 2 and Tipo 1 match the combo defaults set in `CargarConfiguracion` ("A
                // Totales" and "Contado").
                LayoutRoot_Fuente.DataContext = new SuperADMINISTRADOR.UI.Core.rptMovimientosPorSucursal() {Titulo = "PENDIENTES POR SURTIR", Contenido = 2, Tipo = 1,FechaInicio = DateTime.Today, FechaFin = DateTime.Today };
            }
        }

        private bool _imprimiendo = false;

        private void Imprimir()
        {
            // The flag is cleared only inside the AjaxResponse callback, so any click made while a
            // request is pending does nothing.
            if (!this._imprimiendo)
            {
                this._imprimiendo = true;

                String str = String.Empty;
                String filtros = String.Empty;

                IList<Object> clientesFiltrados = new List<Object>();

                clientesFiltrados.Add(txtFiltroEmpresa);
                clientesFiltrados.Add(txtFiltroSucursal);
                clientesFiltrados.Add(txtFiltroConcepto);
                clientesFiltrados.Add(txtFiltroCuentaVenta);

                ServiciosImpresionGenerica sig = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
                // Builds the filter clause in `str` from the four filter controls against the
                // detail table; `filtros` receives the second output and is not used afterwards.
                sig.ObtenerFiltros(out str, out filtros, tabla: "tblDocumentosVentasEmitidosDetalle", filtrosAdicionales: "", power: "",
                    controles: clientesFiltrados, omitirPVYEmpresa: false, prefijo: "", prefijoPadres: "", esImportacion: false, empresaId: 0, nombreEmpresa: "",
                    conFiltroEnSQLPropiedadesEspeciales: false, conPaginadoEspecialMaximo: false,validarNoMostrarRegistrosAnteriores:false);

                String rangoFechas = sig.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0);

                // The longer "where" form is removed first. Removing the shorter form first would
                // leave a stray " where" in front of the conditions, and the server needs only the
                // bare conditions.
                str = str.Replace("from tblDocumentosVentasEmitidosDetalle where", "");
                str = str.Replace("from tblDocumentosVentasEmitidosDetalle", "");

                // The order is positional: conditions, start and end dates as yyyyMMdd, content
                // id, title, page-break flag ("true" or "false" when the box is set) and type id.
                // The title is the type prefix, then the report name, then the date range text.
                String[] parametros = new String[7]{
                    str,
                    txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"),
                    txtFechaFin.Fecha.Value.ToString("yyyyMMdd"),
                    cboContenido.SelectedId.ToString(),                    
                    (cboTipo.SelectedId == 1 ? "PEDIDOS " : "FACTURAS ") + txtNombreReporte.Text + " " + rangoFechas,
                    chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower(),
                    cboTipo.SelectedId.ToString()
                };

                busy_movimientos_sucursal.IsBusy = true;

                new AjaxRequest {
                    Uri = "Ventas/GuardarParametrosComprobantesPendientesSurtir",
                    Params = new Dictionary<string, object>() { 
                        { "parametros", parametros }
                    },
                    AjaxResponse = (s, a) =>
                    {
                        busy_movimientos_sucursal.IsBusy = false;
                        // Only a completed request saves the current DataContext, so the next
                        // visit restores the values of the last report that was sent.
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(LayoutRoot_Fuente.DataContext), _nombreArchivoUltimosTecleados);
                        Tools.AbrirVisualizadorReporte(true);
                        _imprimiendo = false;
                    }
                }.Request(null, null);
            }
        }


        #endregion

        #endregion
        #endregion
        
    }
}

/*
 * Runs a daily sales report page. When the page loads and a host page is found, it hooks that
 * page's print button and its form-complete event. On form completion it selects the first
 * company, fills in defaults and restores the report inputs last saved in isolated storage.
 * Printing builds two filter strings, adds company, branch and voucher-type conditions to the
 * first, and posts ten parameters to the server. When the response arrives it opens the report
 * viewer and saves the form's data context as JSON for the next visit.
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
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas{
    public partial class InformeDiariodeVenta : PaginaBase
    {
        /// <summary>
        /// Looks up the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre each
        /// time it is read, so the Loaded handler checks it for null before using it.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Set when a print request starts and cleared only in its response handler, so print
        /// clicks made while a request is pending do nothing.
        /// </summary>
        private bool imprimiendo = false;

        /// <summary>
        /// Isolated-storage file that holds the JSON of the last inputs; the print response writes
        /// it and CargarUltimoTeclado reads it.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "InformeDiarioVenta_rptInformeDiarioVenta.txt";

        public InformeDiariodeVenta()
        {
            InitializeComponent();            
            this.Loaded += this.DiariodeVentas_Loaded;
            cboEmpresa.ElementoSeleccionado += this.cboEmpresa_ElementoSeleccionado;
        }

        private void DiariodeVentas_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.PaginaBase != null)
            {
                this._br = this.PaginaBase.ObtenerBarraBotones();
                // Printing is driven by the host page's button, and the host's FormComplete event
                // starts the initial data load.
                this.PaginaBase.btnImprimir_onClick += br_btnImprimir_onClick;
                this.PaginaBase.EsCatalogo = false;
                this.PaginaBase.Titulo = "INFORME DIARIO DE VENTAS";
                this.PaginaBase.RequestManager.FormComplete += RequestManager_FormComplete;

                this.PaginaBase.AyudaPagina = "Ayuda02-12Ventas-Informe-Diario-Ventas.htm";
            }
        }

        /// <summary>
        /// Defaults and restored values are loaded only if the company combo has items; focus moves
        /// to the combo either way.
        /// </summary>
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            if (cboEmpresa.ItemsSource.Count > 0)
            {
                cboEmpresa.SelectedId = cboEmpresa.ItemsSource[0].Id;
                this.CargarDatosIniciales();
                // Runs after CargarDatosIniciales so that saved values replace the defaults.
                CargarUltimoTeclado();
            }
            cboEmpresa.Foco(400);
        }

        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads branches filtered by the chosen company, for example "entidad.Empresa.Id =
            // 3" for company 3, and focuses the branch combo once the reload finishes.
            cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, (ss, ee) =>
            {
                cboSucursal.Foco(0);
            }, null, "0");
        }

        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (imprimiendo == false)
            {
                imprimiendo = true;

                string _filtros = string.Empty;
                string _tituloFiltros = string.Empty;
                // These six fields feed the main filter, and folio is included.
                List<object> camposFiltro = new List<object>();
                camposFiltro.Add(txtFiltroSerie);
                camposFiltro.Add(txtFiltroFolio);
                camposFiltro.Add(txtFiltroCliente);
                camposFiltro.Add(txtFiltroMoneda);
                camposFiltro.Add(cboMetodoPago);
                camposFiltro.Add(cboBanco); 

                string _filtrosVNC = string.Empty;
                string _tituloFiltrosVNC = string.Empty;
                // Same fields without folio; the resulting _filtrosVNC is sent as its own
                // parameter and does not get the company/branch/type clause added below.
                List<object> camposFiltroVNC = new List<object>();
                camposFiltroVNC.Add(txtFiltroSerie);                
                camposFiltroVNC.Add(txtFiltroCliente);
                camposFiltroVNC.Add(txtFiltroMoneda);
                camposFiltroVNC.Add(cboMetodoPago);
                camposFiltroVNC.Add(cboBanco); 

                ServiciosImpresionGenerica SIG = new ServiciosImpresionGenerica();
                SIG.ObtenerFiltros(out _filtros, out _tituloFiltros, "rptInformeDiarioVenta", "", "", camposFiltro,
                 true, "v", "", false, 0, "", false, false, false);

                SIG.ObtenerFiltros(out _filtrosVNC, out _tituloFiltrosVNC, "rptInformeDiarioVenta", "", "", camposFiltroVNC,
                 true, "v", "", false, 0, "", false, false, false);


                // With no user filters the fixed clause starts a where; otherwise it is joined
                // with "and". For example, company 1, branch 2, voucher type 5 and no filters give
                // "where (v.Empresa.Id = 1 and v.Sucursal.Id = 2 and v.TipoComprobanteVenta.Id =
                // 5) ", using the same "v" alias passed to ObtenerFiltros.
                if (_filtros == "")
                    _filtros += "where (v.Empresa.Id = " + cboEmpresa.SelectedId + " and v.Sucursal.Id = " + cboSucursal.SelectedId +
                    " and v.TipoComprobanteVenta.Id = " + cboComprobante.SelectedId + ") ";
                else
                    _filtros += "and (v.Empresa.Id = " + cboEmpresa.SelectedId + " and v.Sucursal.Id = " + cboSucursal.SelectedId +
                       " and v.TipoComprobanteVenta.Id = " + cboComprobante.SelectedId + ") ";

                string NombreReporte = txtNombreReporte.Text.ToUpper();
                string fchvalor = SIG.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

                // Positional array holding company, branch, voucher type, upper-cased report name,
                // both dates, the full filter, the date-range text, the font option id and the
                // folio-free filter.
                var parametros = new[] { cboEmpresa.SelectedId.ToString(), 
                cboSucursal.SelectedId.ToString(), 
                cboComprobante.SelectedId.ToString(),
                NombreReporte,
                cfFechaDesde.Fecha.ToString(),
                cfFechaHasta.Fecha.ToString(), 
                _filtros, 
                fchvalor, 
                cboTipoLetra.SelectedId.ToString(),
                _filtrosVNC};
                
                busy_diario_de_ventas.IsBusy = true;
                AjaxRequest ax = new AjaxRequest();
                ax.Uri = "Ventas/GuardarParametrosInformeDiarioVentasSL";
                ax.Params = new Dictionary<string, object>() { { "parametrosSL", parametros } };
                ax.AjaxResponse += (s, a) =>
                {
                    busy_diario_de_ventas.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    // The data context was set by CargarUltimoTeclado, so this saves what the
                    // form's bindings currently hold.
                    rptInformeDiarioVenta ultimosTecleados = (rptInformeDiarioVenta)this.LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ultimosTecleados), _nombreArchivoUltimosTecleados);
                    // Cleared last, which re-enables printing only after the viewer is opened and
                    // the inputs are saved.
                    imprimiendo = false;
                };                     
                ax.Request();
            }
        }

        private void CargarDatosIniciales()
        {            
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now; 
            // Both dates default to today, and the report gets its default title.
            txtNombreReporte.Text = "INFORME DIARIO DE VENTAS"; 
        }

        private void cargarCombos()
        {
            ListaConsultaGenerica semanas = new ListaConsultaGenerica();
            semanas = new ListaConsultaGenerica();
            // Font options for the report; the chosen Id is sent as a print parameter and is
            // restored later from the saved Tamano value.
            semanas.Add(new ConsultaGenerica() { Id = 1, Clave = "Arial 7 - Pequeña pero más caracteres impresos.", Nombre = "Arial 7 - Pequeña pero más caracteres impresos.", ClaveNombre = "Arial 7 - Pequeña pero más caracteres impresos." });
            semanas.Add(new ConsultaGenerica() { Id = 1, Clave = "Arial 8 - Menos pequeña.", Nombre = "Arial 8 - Menos pequeña.", ClaveNombre = "Arial 8 - Menos pequeña." });
            semanas.Add(new ConsultaGenerica() { Id = 2, Clave = "Verdana 8 - Grande pero menos caracteres impresos.", Nombre = "Verdana 8 - Grande pero menos caracteres impresos.", ClaveNombre = "Verdana 8 - Grande pero menos caracteres impresos." });
            cboTipoLetra.ItemsSource = semanas;
        }

        private void CargarUltimoTeclado()
        {
            string ultimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptInformeDiarioVenta ult = new rptInformeDiarioVenta();

            // If nothing is stored yet, a fresh object with today's dates and the default title is
            // used, and the defaults are applied again.
            if (ultimosTecleados != "")
            {
                ult = (rptInformeDiarioVenta)JsonManager.ConvertJsonToObject(typeof(rptInformeDiarioVenta), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                ult.FechaInicio = DateTime.Now;
                ult.FechaFin = DateTime.Now;
                ult.NombreReporte = "INFORME DIARIO DE VENTAS";  
                CargarDatosIniciales();
            }
            // When a company was saved, branches are reloaded for it, and after they load the
            // saved branch, voucher type and font option are selected.
            if (ult.Empresa.ToString() != "")
            {
                cboSucursal.Recargar("entidad.Empresa.Id = " + int.Parse(ult.Empresa.ToString()), (ss, ee) =>
                {
                    cboSucursal.SelectedId = int.Parse(ult.Sucursal.ToString());
                    cboComprobante.SelectedId = int.Parse(ult.TipoComprobanteVenta.ToString());
                    cboTipoLetra.SelectedId = int.Parse(ult.Tamano.ToString());
                }, null, "0");
            }            
            // This object is the one the print response later serializes back to storage.
            this.LayoutRoot_Fuente.DataContext = ult; 
        }
    }
}

/*
 * Builds the parameter page for a report that verifies fulfilled vouchers with transfers. On the
 * first Loaded it sets up the host page: help file, hidden button bar and totals box, and title.
 * It also fills the include combo with Requisiciones (1) and Traspasos (2), restores the
 * last-entered values from isolated storage, and wires the filter boxes and the print button.
 * Printing gathers a where clause through ServiciosImpresionGenerica and posts it to the server
 * with title, dates and type. On the reply it opens the report viewer and saves the current
 * DataContext as JSON for the next visit.
 */
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Net;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class VerificadorComprobantesSurtidosConTraspaso : PaginaBase
    {

        /// <summary>
        /// Finds the enclosing PaginaBase through AdministradorPersistencia on every read; the
        /// result is not cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Read when the page loads and rewritten after each successful print, so the form reopens
        /// with the last values used.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "Verificador_Comprobantes_Surtidos_Con_Traspaso.txt";

        public VerificadorComprobantesSurtidosConTraspaso()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(VerificadorChequesProtegidos_Loaded);

            
        }


        /// <summary>
        /// _imprimiendo stays true from the start of a print until the server replies. _loaded
        /// makes the setup below run once even if Loaded fires again.
        /// </summary>
        bool _imprimiendo, _loaded;
        void VerificadorChequesProtegidos_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded) { return; }
            _loaded = true;
            if (PaginaBase != null) {  PaginaBase.AyudaPagina = "Ayuda02-30Ventas-VerificadorComprobantesSurtidos.htm"; } 
            PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;
            
            
            PaginaBase.Titulo = "Verificador de Comprobantes Surtidos Con Traspaso";
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;


            // The combo is filled first so it already holds ids 1 and 2 when
            // CargarUltimosTecleados selects one.
            CargarCombos();
            CargarUltimosTecleados();

            //Se pone el foco para que se pueda cambiar el nombre del reporte
            txtNombreReporte.Foco(100);

            // Clicks are ignored while a print request is pending, which prevents duplicate
            // requests.
            PaginaBase.btnImprimir_onClick += (S, a) =>
            {
                if (_imprimiendo) {  return; }
                ImprimirReporte();
            };


            // One search service serves all three filter boxes; both branch boxes search the
            // Sucursal entity.
            ServiciosBusquedaGenerica SBG = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                {
                    SBG.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
                };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                SBG.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            };
            txtFiltroSucursalDestino.CajaTexto_KeyDown += (s, a) =>
            {
                SBG.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursalDestino);
            };

            cboIncluir.ElementoSeleccionado += new EventHandler(cboIncluir_ElementoSeleccionado);
        }

        void cboIncluir_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Id 1 gives the requisitions title; any other id gives the transfers title.
            if (cboIncluir.SelectedId == 1) { txtNombreReporte.Text = "VERIFICADOR DE REQUISICIONES EMITIDAS"; }
            else { txtNombreReporte.Text = "VERIFICADOR DE TRASPASOS EMITIDOS"; }
        }


        void CargarUltimosTecleados()
        {
            //Algunos controles
            txtfechaInicio.Fecha = txtFechaFin.Fecha = DateTime.Today;
            // These defaults apply before the stored values are bound and may be overridden by
            // them.
            cboIncluir.SelectedId = 1;

            string json = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            // The default DataContext keeps the page bound when the file is empty or its JSON
            // converts to null.
            rptVerificadorCheques r = new rptVerificadorCheques() { NombreReporte = "VERIFICADOR DE REQUISICIONES EMITIDAS" };//En caso de que el json esté vacío.
            LayoutRoot_Fuente.DataContext = r;

            // Content made only of whitespace counts as empty.
            if (json.Trim() != "")
            {
                r = (rptVerificadorCheques)JsonManager.ConvertJsonToObject(typeof(rptVerificadorCheques), json);                
                if (r != null)
                {
                    LayoutRoot_Fuente.DataContext = r;
                }
            }

            // This runs after the restore so the report title follows whichever combo selection is
            // in effect.
            if (cboIncluir.SelectedId == 1) { txtNombreReporte.Text = "VERIFICADOR DE REQUISICIONES EMITIDAS"; }
            else { txtNombreReporte.Text = "VERIFICADOR DE TRASPASOS EMITIDOS"; }

        }


        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // The list is created on first use; each item repeats the same name as Clave, Nombre
            // and ClaveNombre.
            if (cbo.ItemsSource == null) { cbo.ItemsSource = new ListaConsultaGenerica(); }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = id, Clave = nombre, Nombre = nombre, ClaveNombre = nombre });
        }

        void CargarCombos()
        {
            // Replacing the list on each call keeps repeated calls from duplicating the two items.
            cboIncluir.ItemsSource = new ListaConsultaGenerica();
            AgregarItemCombo(cboIncluir, 1, "Requisiciones");
            AgregarItemCombo(cboIncluir, 2, "Traspasos");
        }

        private void ImprimirReporte()
        {

            var sim = new ServiciosImpresionGenerica();
            // These controls are passed as omitirReportar, so ObtenerFiltros leaves them out of
            // what it reports.
            IList<object> controlesOmitir = new List<object>();
            controlesOmitir.Add(txtFiltroEmpresa);
            controlesOmitir.Add(txtFiltroSucursal);
            controlesOmitir.Add(txtFiltroSucursalDestino);

            controlesOmitir.Add(txtFiltroSerie);
            controlesOmitir.Add(txtFiltroFolio);
            controlesOmitir.Add(txtFiltroSerieOrigen);
            controlesOmitir.Add(txtFiltroFolioOrigen);

            // Set before the request and cleared only in the response handler.
            _imprimiendo = true;
            string where = "", filtros = "";
            sim.ObtenerFiltros(out where, out filtros,
                       omitirReportar: controlesOmitir, where: where);

            // The range text is appended to the report name to form the title sent to the server.
            string rangoFechas = sim.ObtenerRangoFechas(txtfechaInicio.Fecha, txtFechaFin.Fecha, 0, false);

            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Ventas/GuardarParametrosVerificadorComprobantesSurtidosTraspaso",
                Params = new Dictionary<string, object> 
				{
					{ "where", where },
                    { "titulo", txtNombreReporte.Text + " " + rangoFechas },
                    { "fechaInicio", txtfechaInicio.Fecha.Value.ToString("yyyyMMdd") },
                    { "fechaFin", txtFechaFin.Fecha.Value.ToString("yyyyMMdd") },
                    { "idTipo", cboIncluir.SelectedId }
				},
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    // The flag and busy indicator are cleared only when the server answers. The
                    // values typed are persisted only after that, so an unanswered request saves
                    // nothing.
                    _imprimiendo = false;
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    rptVerificadorCheques rvr = (rptVerificadorCheques)LayoutRoot_Fuente.DataContext;

                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(rvr), _nombreArchivoUltimosTecleados);
                })
            }.Request();
        }

    }
}

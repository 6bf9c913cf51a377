/*
 * Collects the filters for a ticket report and sends them to the server before opening the report
 * viewer. The constructor wires search-on-keypress for the filter boxes, keeps the company and
 * branch checkboxes consistent, and keeps the date range ordered. On Loaded, the combos are filled
 * and the form is bound either to defaults or to the values saved after the last print.
 * MetodoImprimir turns the filter controls into a WHERE string, posts the report object as JSON,
 * then opens the viewer and saves that JSON for next time. The _imprimiendo flag stops a second
 * request while one is pending.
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
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupDiarioTiques : Popup
    {
        /// <summary>
        /// Isolated-storage file that holds the form's last JSON; CargarUltimosTecleados reads it,
        /// and the print response rewrites it.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "diario_tiques_rptDirarioTiques.txt";
        /// <summary>
        /// Set when a print request is sent and cleared only in its response callback;
        /// MetodoImprimir does nothing while it is true.
        /// </summary>
        private bool _imprimiendo;

        public PopupDiarioTiques()
        {
            InitializeComponent();

            _imprimiendo = false;

            // One search service instance is shared by every filter box's key handler.
            var sbg = new ServiciosBusquedaGenerica();

            this.Loaded += PopupDiarioTiques_Loaded;

            bbDiarioTiques.btnImprimir_onClick += bbDiarioTiques_btnImprimir_onClick;
            bbDiarioTiques.btnSalir_onClick += (s, a) => { this.Close(); };

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };
            txtFiltroSerie.CajaTexto_KeyDown += (s, a) =>
            {
                // Both series boxes search SerieFolioDocumento with an empty callback and the
                // "Serie" argument, unlike the other boxes, which pass true and no callback.
                sbg.FiltrarBusqueda(a.Key, typeof(SerieFolioDocumento), txtFiltroSerie, false, (aa, ss) => { }, "Serie");
            };
            txtFiltroSerieTique.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SerieFolioDocumento), txtFiltroSerieTique, false, (aa, ss) => { }, "Serie");
            };
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) =>
           {
               sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor, true);
           };
            txtFiltroTrabajador.CajaTexto_KeyDown += (s, a) =>
           {
               sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroTrabajador, true);
           };
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) =>
           {
               sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora, true);
           };

            ////Control Siguiente
            chkEmpresa.ControlSiguiente = chkSucursal;
            chkSucursal.ControlSiguiente = txtFiltroEmpresa;

            // Together with the handler below, this allows only three states: neither box, Empresa
            // alone, or both; Sucursal can never be checked without Empresa.
            chkEmpresa.Click += (s, a) =>
            {
                if (!chkEmpresa.IsChecked) chkSucursal.IsChecked = false;
            };
            chkSucursal.Click += (s, a) =>
            {
                if (chkSucursal.IsChecked) chkEmpresa.IsChecked = true;
            };

            // Both checkboxes are enabled only while item Id 1, "Empresa - Sucursal", is chosen as
            // the first sort.
            cboOrdenadoPrimeroPor.ElementoSeleccionado += (s, a) =>
            {
                chkEmpresa.IsEnabled = cboOrdenadoPrimeroPor.SelectedId == 1;
                chkSucursal.IsEnabled = cboOrdenadoPrimeroPor.SelectedId == 1;
            };

            cfFechaDesde.FechaSeleccionada += (s, a) => { ValidaFecha(); };
            cfFechaHasta.FechaSeleccionada += (s, a) => { ValidaFecha(); };
            // Leaving the last filter box prints, just like the Imprimir button; the _imprimiendo
            // guard keeps the two paths from sending twice.
            txtFiltroUsuarioElabora.AntesEnviarSiguiente += (s, a) => { MetodoImprimir(); };
            txtFiltroUsuarioElabora.ControlSiguiente = bbDiarioTiques;
        }

        void PopupDiarioTiques_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            CargarCombos(); CargarUltimosTecleados();
            bbDiarioTiques.OcultarTodosLosBotones();
            bbDiarioTiques.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbDiarioTiques.MostrarBoton(enumTipoBoton.Salir, true);
            // Focus goes to the report name through a one-shot 500 ms timer.
            Tools.TimerUnaSolaVez(500, (s, a) => { txtNombreReporte.Foco(200); });
        }

        private void CargarUltimosTecleados()
        {
            string objFormulario = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            // Defaults are bound first; they are replaced only when the stored text is not blank
            // and deserializes to a non-null object, so an empty or unreadable file still leaves a
            // usable form.
            rptDiarioTiqueUI obj1 = new rptDiarioTiqueUI()
            {
                NombreReporte = "DIARIO DE TICKETS",
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now,
                Contenido = 1,
                Orden = 1,
                OrdenadoPor = 2,
                EstadoSAT = 3,
                EstadoFacturacion = 3
            };

            LayoutRoot_Fuente.DataContext = obj1;
            if (objFormulario.Trim() != "")
            {
                obj1 = (rptDiarioTiqueUI)JsonManager.ConvertJsonToObject(typeof(rptDiarioTiqueUI), objFormulario);
                if (obj1 != null) LayoutRoot_Fuente.DataContext = obj1;
            }
        }

        private void CargarCombos()
        {
            var lst = new ListaConsultaGenerica();
            lst.Add(new ConsultaGenerica { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            lst.Add(new ConsultaGenerica { Id = 2, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales" });
            cboContenido.ItemsSource = lst;

            lst = new ListaConsultaGenerica();
            lst.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lst.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = lst;

            lst = new ListaConsultaGenerica();
            lst.Add(new ConsultaGenerica { Id = 1, Clave = "Usuario Elabora", Nombre = "Usuario Elabora", ClaveNombre = "Usuario Elabora" });
            lst.Add(new ConsultaGenerica { Id = 2, Clave = "Vendedor", Nombre = "Vendedor", ClaveNombre = "Vendedor" });
            lst.Add(new ConsultaGenerica { Id = 3, Clave = "Trabajador", Nombre = "Trabajador", ClaveNombre = "Trabajador" });
            cboOrdenadoDespuesPor.ItemsSource = lst;

            lst = new ListaConsultaGenerica();
            lst.Add(new ConsultaGenerica { Id = 1, Clave = "Facturado", Nombre = "Facturado", ClaveNombre = "Facturado" });
            lst.Add(new ConsultaGenerica { Id = 2, Clave = "No Facturado", Nombre = "No Facturado", ClaveNombre = "No Facturado" });
            lst.Add(new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoFacturacion.ItemsSource = lst;

            lst = new ListaConsultaGenerica();
            lst.Add(new ConsultaGenerica { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            lst.Add(new ConsultaGenerica { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            lst.Add(new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoVigencia.ItemsSource = lst;

        }


        void bbDiarioTiques_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        private void MetodoImprimir()
        {
            // Nothing happens while a request is pending or when Tools.ValidarControles rejects
            // the form.
            if (!_imprimiendo && Tools.ValidarControles(busy_diario_tiques))
            {
                _imprimiendo = true;
                string filtros1 = "", filtros2 = "";
                var txts = new List<object>();

                txts.Add(txtFiltroEmpresa);
                txts.Add(txtFiltroSucursal);
                txts.Add(txtFiltroSerie);
                txts.Add(txtFiltroFolio);
                txts.Add(txtFiltroSerieTique);
                txts.Add(txtFiltroFolioTique);

                if (cboEstadoFacturacion.SelectedId != 3)
                    txts.Add(cboEstadoFacturacion);

                if (cboEstadoVigencia.SelectedId != 3)
                    txts.Add(cboEstadoVigencia);

                txts.Add(txtFiltroVendedor);
                txts.Add(txtFiltroTrabajador);
                txts.Add(txtFiltroUsuarioElabora);

                var rp = new ServiciosImpresionGenerica();
                // The filter text is built from the listed controls with the alias "v"; only
                // filtros1 is used afterwards.
                rp.ObtenerFiltros(out filtros1, out filtros2,
                    "rptDiarioTiques", "", "", txts, true, "v", "", false, 0, "", false, false, false);


                // Rewrites the generated conditions: "v.Estado = 1" becomes a null
                // FechaCancelacion test and "= 2" a non-null one. "v.TiquetFacturado = 2" becomes
                // a parenthesized test on TiquetFacturado = 0. The second TiquetFacturado replace
                // looks for "= 2", so the text added by the first one is not touched.
                filtros1 = filtros1.Replace("v.Estado = 1", "v.FechaCancelacion is null ").Replace("v.Estado = 2", "v.FechaCancelacion is not null");
                filtros1 = filtros1.Replace("v.TiquetFacturado = 1", " (v.TiquetFacturado = 1 or (Total > 0 and v.TiquetFacturado = 1)) ");
                filtros1 = filtros1.Replace("v.TiquetFacturado = 2", " (v.TiquetFacturado = 0 or (Total > 0 and v.TiquetFacturado = 0)) ");

                // The DataContext is the bound rptDiarioTiqueUI, so the user's edits are already
                // in it; only StrWhere and RangoFechas are added before it is serialized.
                var _rpt = (rptDiarioTiqueUI)LayoutRoot_Fuente.DataContext;
                _rpt.StrWhere = filtros1;
                _rpt.RangoFechas = rp.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);

                busy_diario_tiques.IsBusy = true;

                var requests = new AjaxRequest();
                requests.Uri = "Ventas/GuardarParametroDiarioTiques";
                requests.Params = new Dictionary <string, object>()
                    {
                        {"objParametros",JsonManager.ConvertObjectToJSON(_rpt) }
                    };
                // On response, the guard and busy indicator are cleared, the viewer opens, and the
                // same object is saved so the next opening restores these values.
                requests.AjaxResponse += (s, a) =>
                {
                    _imprimiendo = false;
                    busy_diario_tiques.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);

                };
                requests.Request();
            }
        }

        /// <summary>
        /// Runs when either date is picked. If both are set and Desde is after Hasta, Hasta is
        /// moved up to Desde; for example, Desde day 10 and Hasta day 5 leaves both on day 10.
        /// </summary>
        private void ValidaFecha()
        {
            if (cfFechaHasta.Fecha != null)
                if (cfFechaDesde.Fecha != null)
                    if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
                        cfFechaHasta.Fecha = cfFechaDesde.Fecha;

        }
    }
}

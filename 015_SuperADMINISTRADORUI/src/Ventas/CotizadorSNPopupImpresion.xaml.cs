/*
 * Collects parameters for a quotations report, sends them to the server, and then opens the report
 * viewer. On load it fills three combos and binds an rptCotizacionesUI object to
 * LayoutRoot_Fuente. That object holds current-month defaults, or whatever is read back from the
 * isolated-storage file. Printing can start from the print button or from leaving the last filter
 * box. It builds a condition from the filter controls through ServiciosImpresionGenerica, writes
 * that condition and a date range onto the bound object, and posts the object as Base64-encoded
 * JSON. The _imprimiendo flag blocks another print until the server answers.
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
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls.Core; 

using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class CotizadorSNPopupImpresion : VelleLio.Silverlight.Controls.Popup
    {
        #region "Constructor"
        /// <summary>
        /// Read on every Loaded; when its text converts to a non-null rptCotizacionesUI, that
        /// object becomes the form's DataContext in place of the defaults.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "cotizaciones.txt"; //nombre del archivo de ultimos registros tecleados
        /// <summary>
        /// Set while a save request is pending and cleared only in the AjaxResponse handler, so a
        /// repeated click or Enter cannot send a second request meanwhile.
        /// </summary>
        private bool _imprimiendo;

        public CotizadorSNPopupImpresion()
        {
            InitializeComponent();

            _imprimiendo = false;
            // One search service instance is shared by the four handlers below; each passes the
            // pressed key, the entity type to search and the box that receives the result.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            #region "Eventos controles"
            //1) de la popup
            this.Loaded += new RoutedEventHandler(CotizadorSNPopupImpresion_Loaded);

            //2) en la barra de botones
            bb_cotizaciones.btnImprimir_onClick += new EventHandler(bb_cotizaciones_btnImprimir_onClick);
            bb_cotizaciones.btnSalir_onClick += (s, a) => { Close(); };

            //busquedas Genericas
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal); };
            txtFiltroProspecto.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Prospecto), txtFiltroProspecto); };
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora); };

            //en los filtros tambien
            txtFiltroUsuarioElabora.AntesEnviarSiguiente += (s, a) => { MetodoImprimir(); };
            // Focus goes to the button bar after the last filter, and AntesEnviarSiguiente prints
            // first, so leaving this box acts like pressing the print button.
            txtFiltroUsuarioElabora.ControlSiguiente = bb_cotizaciones;

            //en la fecha
            dfFechaAlta.FechaSeleccionada += new EventHandler(dfFechaAlta_FechaSeleccionada);
            dfFechaCambio.FechaSeleccionada += new EventHandler(dfFechaCambio_FechaSeleccionada);
            dfFechaBaja.FechaSeleccionada += new EventHandler(dfFechaBaja_FechaSeleccionada);
            #endregion
        }
        #endregion

        #region "Eventos de controles"
        void CotizadorSNPopupImpresion_Loaded(object sender, RoutedEventArgs e)
        {
            //cargar combos
            CargarCombos();
            // The report object is bound after the combos are filled, and its Contenido and Orden
            // defaults (1) match ids added in CargarCombos.
            CargarUltimosTecleados();

            //mostrar los botones (y ocultar todos los demás)
            bb_cotizaciones.OcultarTodosLosBotones();
            bb_cotizaciones.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Imprimir, true);
            bb_cotizaciones.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.Salir, true);

            // Focus on the report name is set from a one-shot 500 ms timer instead of directly
            // inside Loaded.
            Tools.TimerUnaSolaVez(500, (s, a) =>
            {
                txtNombreReporte.Foco(200);
            });
        }

        /// <summary>
        /// The ids are the values the report object carries: 1 and 2 for content and order, and 0
        /// to 4 for state, where 0 means all states.
        /// </summary>
        private void CargarCombos()
        {
            //contenido
            AgregarItemCombo(cboContenido, 1, "Completo");
            AgregarItemCombo(cboContenido, 2, "Clave y Nombre");

            //Ordenados
            AgregarItemCombo(cboOrdenPor, 1, "Numérico");
            AgregarItemCombo(cboOrdenPor, 2, "Alfabético");

            //Estado
            AgregarItemCombo(cboEstado, 0, "Todos");
            AgregarItemCombo(cboEstado, 1, "Iniciada");
            AgregarItemCombo(cboEstado, 2, "Revisión");
            AgregarItemCombo(cboEstado, 3, "Rechazada");
            AgregarItemCombo(cboEstado, 4, "Aceptada");
        }

        /// <summary>
        /// The default range spans the whole current month; in a 30-day month, FechaInicio is day 1
        /// and FechaFin is day 30, because DaysInMonth supplies the last day.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string strJsonDatos = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            rptCotizacionesUI rptUI = new rptCotizacionesUI
            {
                NombreReporte = "COTIZACIONES",
                FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1),
                FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month)),
                Contenido = 1,
                Orden = 1
            };

            // The defaults are bound first, so the form keeps them when the file is blank or its
            // JSON converts to null.
            LayoutRoot_Fuente.DataContext = rptUI; //por default en todos los datos

            // A file holding only whitespace counts as empty and leaves the defaults in place.
            if (strJsonDatos.Trim() != "")
            {
                // The stored object replaces the defaults as a whole; its values are not merged
                // field by field with them.
                rptUI = (rptCotizacionesUI)JsonManager.ConvertJsonToObject(typeof(rptCotizacionesUI), strJsonDatos);
                if (rptUI != null)
                {
                    LayoutRoot_Fuente.DataContext = rptUI;
                }
            }
        }

        /// <summary>
        /// The combo's list is created on first use and then appended to. Clave is the id as text,
        /// and both Nombre and ClaveNombre get the label.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
                cbo.ItemsSource = new ListaConsultaGenerica();

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica { Id = id, Clave = id.ToString(), Nombre = nombre, ClaveNombre = nombre });
        }
        void bb_cotizaciones_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }
        #endregion

        #region "Métodos"
        /// <summary>
        /// imprime las cotizaciones
        /// </summary>
        private void MetodoImprimir()
        {
            // Nothing happens while a request is pending or when ValidarControles fails for the
            // bar's controls.
            if (!_imprimiendo && Tools.ValidarControles(bb_cotizaciones))
            {
                // The flag is set before any work, so re-entry through the filter box's
                // AntesEnviarSiguiente is also blocked.
                _imprimiendo = true;

                string strCondicion = string.Empty;
                string strCondicionCompleta = string.Empty;
                IList<Object> lstFiltros = new List<Object>();

                #region "Ojo leo filtros de la popup"
                // The seven controls are read by ObtenerFiltros, which returns the condition texts
                // through its out parameters; "cot" is the prefix that appears in the term removed
                // below.
                lstFiltros.Add(txtFiltroEmpresa);
                lstFiltros.Add(txtFiltroSucursal);
                lstFiltros.Add(txtFiltroCotizacion);
                lstFiltros.Add(txtFiltroFolio);
                lstFiltros.Add(txtFiltroProspecto);
                lstFiltros.Add(cboEstado);
                lstFiltros.Add(txtFiltroUsuarioElabora);
                #endregion

                ViewModels.ServiciosImpresionGenerica sif = new ServiciosImpresionGenerica();
                sif.ObtenerFiltros(out strCondicion, out strCondicionCompleta, "rptCotizaciones", "", "", lstFiltros, true, "cot");

                //modifico para no ver los registros borrados
                strCondicion = strCondicion.Replace("( cot.Status = 0)", "");

                //ajustamos el BO
                rptCotizacionesUI rptUI = (rptCotizacionesUI)LayoutRoot_Fuente.DataContext;
                // Only the reduced condition is stored. The Status = 0 term is removed by exact
                // text match, so it disappears only when ObtenerFiltros writes it with that exact
                // spacing and parentheses.
                rptUI.StrWhere = strCondicion;
                // The range comes from cfFechaDesde and cfFechaHasta, not from the three date
                // pairs handled at the end of the class.
                rptUI.RangoFechas = sif.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);

                //mostrar indicador de ocupado
                busy_impresion_cotizaciones.IsBusy = true;

                //cuando termine de guardar en base de datos imprimir el reporte
                AjaxRequest ajax = new AjaxRequest
                {
                    Uri = "Ventas/GuardarParametrosCotizaciones",
                    Params = new Dictionary<string, object> { { "obj", Security.Base64Encode(JsonManager.ConvertObjectToJSON(rptUI)) } }
                };
                // The handler does not look at a.Error or a.Result. It clears the flag and the
                // busy indicator and opens the viewer however the upload ended.
                ajax.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    _imprimiendo = false;

                    busy_impresion_cotizaciones.IsBusy = false;

                    //abrimos visualizador
                    Tools.AbrirVisualizadorReporte();
                });
                // The request is sent only after the handler is attached, so the response cannot
                // arrive unhandled.
                ajax.Request();
            }
        }
        #endregion

        #region "Controles de fechas"
        /// <summary>
        /// Picking a start date stops the box's own navigation and moves focus to its paired end
        /// box. Clearing it disables and empties the end box, so no half range stays filled.
        /// </summary>
        void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaAlta.Fecha != null)
            {
                dfFechaAlta.CancelarNavegacion = true;
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco();
            }
            else
            {
                dfFechaAlta2.IsEnabled = false;
                dfFechaAlta2.Text = "";
                dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// Same pairing as the registration dates, applied to the change-date boxes.
        /// </summary>
        void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaCambio.Fecha != null)
            {
                dfFechaCambio.CancelarNavegacion = true;
                dfFechaCambio2.IsEnabled = true;
                dfFechaCambio2.Foco();
            }
            else
            {
                dfFechaCambio2.IsEnabled = false;
                dfFechaCambio2.Text = "";
                dfFechaCambio2.Fecha = null;
            }
        }

        /// <summary>
        /// Same pairing again, for the removal-date boxes.
        /// </summary>
        void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            if (dfFechaBaja.Fecha != null)
            {
                dfFechaBaja.CancelarNavegacion = true;
                dfFechaBaja2.IsEnabled = true;
                dfFechaBaja2.Foco();
            }
            else
            {
                dfFechaBaja2.IsEnabled = false;
                dfFechaBaja2.Text = "";
                dfFechaBaja2.Fecha = null;
            }
        }        
        #endregion
    }
}

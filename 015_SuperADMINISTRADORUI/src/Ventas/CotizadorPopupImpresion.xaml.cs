/*
 * A Silverlight popup that gathers filters and options for a quotations report, sends them to the
 * server and then opens the report viewer. The constructor wires the lookup boxes, the button bar
 * and the date pickers. Loaded fills the combos, binds a parameter object read from isolated
 * storage (or defaults) as the form's DataContext, and focuses the report name. MetodoImprimir
 * builds a WHERE clause from the filter controls, stores it with the date range in that bound
 * object, and posts it as Base64-encoded JSON. When the server answers, it opens the viewer.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Browser;


namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class CotizadorPopupImpresion : Popup
    {
        /// <summary>
        /// Isolated-storage file whose JSON, when present and convertible, replaces the default
        /// parameters in CargarUltimosTecleados.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "cotizaciones.txt";
        /// <summary>
        /// Set to true when a request is sent and back to false in its response handler, so a
        /// second print trigger in between does nothing.
        /// </summary>
        private bool _imprimiendo;

        public CotizadorPopupImpresion()
        {
            InitializeComponent();
            _imprimiendo = false;

            // A single search-service instance is captured and shared by the four lookup handlers
            // below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            this.Loaded += new RoutedEventHandler(CotizadorPopupImpresion_Loaded);
            bb_cotizaciones.btnImprimir_onClick += new EventHandler(bb_cotizaciones_btnImprimir_onClick);
            bb_cotizaciones.btnSalir_onClick += (s, a) => {
                this.Close();
            };

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0);
            };

            txtFiltroProspecto.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Prospecto), txtFiltroProspecto, true, null, "Clave", 0);
            };

            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora, true, null, "Clave", 0);
            };

            // Printing also runs when focus is about to leave the last filter box, so it can be
            // started from the keyboard as well as from the button.
            txtFiltroUsuarioElabora.AntesEnviarSiguiente += (s, a) => {
                this.MetodoImprimir();
            };

            txtFiltroUsuarioElabora.ControlSiguiente = bb_cotizaciones;

            dfFechaAlta.FechaSeleccionada += dfFechaAlta_FechaSeleccionada;
            dfFechaCambio.FechaSeleccionada += dfFechaCambio_FechaSeleccionada;
            dfFechaBaja.FechaSeleccionada += dfFechaBaja_FechaSeleccionada;
        }

        /// <summary>
        /// The combos are filled before the DataContext is set. The button bar is reduced to
        /// Actualizar and Salir, and focus moves to the report name only after a 500 ms one-shot
        /// timer.
        /// </summary>
        private void CotizadorPopupImpresion_Loaded(object sender, RoutedEventArgs e)
        {
            this.CargarCombos();
            this.CargarUltimosTecleados();

            bb_cotizaciones.OcultarTodosLosBotones();
            bb_cotizaciones.MostrarBoton(enumTipoBoton.Actualizar, true);
            bb_cotizaciones.MostrarBoton(enumTipoBoton.Salir, true);

            Tools.TimerUnaSolaVez(500, (s, a) => {
                txtNombreReporte.Foco(200);
            });
        }

        private void CargarCombos()
        {
            this.AgregarItemCombo(cboContenido, 1, "Completo");
            this.AgregarItemCombo(cboContenido, 2, "Clave y Nombre");

            this.AgregarItemCombo(cboOrdenPor, 1, "Numérico");
            this.AgregarItemCombo(cboOrdenPor, 2, "Alfabético");

            this.AgregarItemCombo(cboEstado, 0, "Todos");
            this.AgregarItemCombo(cboEstado, 1, "Iniciada");
            this.AgregarItemCombo(cboEstado, 2, "Revisión");
            this.AgregarItemCombo(cboEstado, 3, "Rechazada");
            this.AgregarItemCombo(cboEstado, 4, "Aceptada");
        }

        private void CargarUltimosTecleados()
        {
            string json = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            // The defaults cover the current calendar month, from day 1 to DaysInMonth. For
            // February 2024 that gives 1 Feb to 29 Feb.
            rptCotizacionesUI obj = new rptCotizacionesUI()
            {
                NombreReporte = "COTIZACIONES",
                FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1),
                FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month)),
                Contenido = 1,
                Orden = 1
            };

            // The defaults are bound first, so the form still has values when the file is empty or
            // its JSON does not convert (obj null).
            LayoutRoot_Fuente.DataContext = obj;

            if (json.Trim() != "")
            {
                obj = (rptCotizacionesUI)JsonManager.ConvertJsonToObject(typeof(rptCotizacionesUI), json);

                if (obj != null)
                {
                    LayoutRoot_Fuente.DataContext = obj;
                }
            }
        }

        /// <summary>
        /// The list is created on the first add for each combo, and later adds append to it. Id and
        /// Clave both come from the same number.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            }

            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() {
                Id = id,
                Clave = id.ToString(),
                Nombre = nombre,
                ClaveNombre = nombre
            });
        }

        #region Eventos

        private void bb_cotizaciones_btnImprimir_onClick(object sender, EventArgs e)
        {
            this.MetodoImprimir();
        }

        #endregion

        #region Metodos

        private void MetodoImprimir()
        {
            // Nothing happens while a request is pending or when the button bar's validation
            // fails.
            if (!_imprimiendo && Tools.ValidarControles(bb_cotizaciones))
            {
                _imprimiendo = true;
                string Where = string.Empty;
                string Origen = string.Empty;
                List<object> Controles = new List<object>{
                    this.txtFiltroEmpresa,
                    this.txtFiltroSucursal,
                    this.txtFiltroCotizacion,
                    this.txtFiltroFolio,
                    this.txtFiltroProspecto,
                    this.cboEstado,
                    this.txtFiltroUsuarioElabora
                };

                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                // The filter builder fills Where from the listed controls, using "cot" as the
                // table alias.
                sig.ObtenerFiltros(out Where, out Origen, "rptCotizaciones", "", "", Controles, true, "cot");

                Where = Where.Replace("( cot.Status = 0)", "");

                // The bound parameter object is modified directly, so the same instance carries
                // the form values, the WHERE clause and the date range.
                rptCotizacionesUI obj = (rptCotizacionesUI)LayoutRoot_Fuente.DataContext;
                obj.StrWhere = Where;
                obj.RangoFechas = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);

                busy_impresion_cotizaciones.IsBusy = true;

                // The object is serialized to JSON and then Base64-encoded before it is sent as
                // the single "obj" parameter.
                AjaxRequest ajax = new AjaxRequest()
                {
                    Uri = "Ventas/GuardarParametrosCotizaciones",
                    Params = new Dictionary<string, object>(){ 
                        { "obj", Security.Base64Encode(JsonManager.ConvertObjectToJSON(obj))}
                    }
                };
                // The response handler clears the guard flag and the busy indicator before opening
                // the viewer. It does not look at the response content.
                ajax.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) => {
                    _imprimiendo = false;
                    busy_impresion_cotizaciones.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                });
                ajax.Request();
            }
        }

        /// <summary>
        /// Picking the first date cancels the picker's usual navigation, enables the paired second
        /// date and focuses it after 70 ms. Clearing the first date disables the second and empties
        /// both its text and its value, so a lone second date cannot remain.
        /// </summary>
        private void dfFechaAlta_FechaSeleccionada(object sender, EventArgs e)
        {
            DateTime? fecha = dfFechaAlta.Fecha;
            if (fecha.HasValue)
            {
                dfFechaAlta.CancelarNavegacion = true;
                dfFechaAlta2.IsEnabled = true;
                dfFechaAlta2.Foco(70);
            }
            else
            {
                dfFechaAlta2.IsEnabled = false;
                dfFechaAlta2.Text = "";
                dfFechaAlta2.Fecha = null;
            }
        }

        /// <summary>
        /// Same pairing as for the alta dates, applied to dfFechaCambio and dfFechaCambio2.
        /// </summary>
        private void dfFechaCambio_FechaSeleccionada(object sender, EventArgs e)
        {
            DateTime? fecha = dfFechaCambio.Fecha;
            if (fecha.HasValue)
            {
                dfFechaCambio.CancelarNavegacion = true;
                dfFechaCambio2.IsEnabled = true;
                dfFechaCambio2.Foco(70);
            }
            else
            {
                dfFechaCambio2.IsEnabled = false;
                dfFechaCambio2.Text = "";
                dfFechaCambio2.Fecha = null;
            }
        }

        /// <summary>
        /// Same pairing as for the alta dates, applied to dfFechaBaja and dfFechaBaja2.
        /// </summary>
        private void dfFechaBaja_FechaSeleccionada(object sender, EventArgs e)
        {
            DateTime? fecha = dfFechaBaja.Fecha;
            if (fecha.HasValue)
            {
                dfFechaBaja.CancelarNavegacion = true;
                dfFechaBaja2.IsEnabled = true;
                dfFechaBaja2.Foco(70);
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

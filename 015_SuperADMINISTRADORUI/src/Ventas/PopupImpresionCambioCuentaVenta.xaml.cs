/*
 * Collects filter values, a date range and a content option for the account-change report, then
 * posts them to the server before opening the report viewer. Loading the popup configures the
 * toolbar so that only print is active. Loading also sets default dates and content, and wires
 * each lookup box to the generic search for its entity type. Printing builds a query fragment from
 * the filter boxes and sends it with the other parameters. When the response arrives, the form's
 * data context is saved as JSON under a fixed name and the viewer is opened.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupImpresionCambioCuentaVenta : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Storage file name used to persist the last entered filter values.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "ImpresionMovimientosCuentaVenta";
        ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
        /// <summary>
        /// Set while a save request is pending, so repeated print clicks send nothing until the
        /// response clears it.
        /// </summary>
        private bool _imprimiendo;
        
        public PopupImpresionCambioCuentaVenta()
        {
            InitializeComponent();
            this.Loaded += PopupImpresionCambioCuentaVenta_Loaded;          
        }

        void PopupImpresionCambioCuentaVenta_Loaded(object sender, RoutedEventArgs e)
        {
           barra.MostrarBoton(enumTipoBoton.Agregar, false);
           barra.MostrarBoton(enumTipoBoton.Imprimir, true);

          barra.btnImprimir_onClick += (s, a) => { Imprimir(); };

          CargarConfiguracion();
          CargarUltimoTeclado();

          // Serie and Folio have no lookup handler here, although both are still passed as filters
          // when printing.
          txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null); };
          txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null); };
          txtFiltroTipoComp.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComp, true, null); };
          txtFiltroCuentaAnterior.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaVenta), txtFiltroCuentaAnterior, true, null); };
          txtFiltroCuentaNueva.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaVenta), txtFiltroCuentaNueva, true, null); };
          txtFiltroUsuario.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuario, true, null); };

          txtNombreReporte.Foco(700);
        }

        private void Imprimir()
        {
          // The flag is reset only inside the response callback.
          if (!_imprimiendo)
          {
            _imprimiendo = true;

            string consulta;
            string filtros;

            var lista = new List<object>();
            lista.Add(txtFiltroEmpresa);
            lista.Add(txtFiltroSucursal);
            lista.Add(txtFiltroTipoComp);
            lista.Add(txtFiltroSerie);
            lista.Add(txtFiltroFolio);
            lista.Add(txtFiltroCuentaAnterior);
            lista.Add(txtFiltroCuentaNueva);
            lista.Add(txtFiltroUsuario);

            var sit = new ServiciosImpresionGenerica();
            // Fills consulta with a query built from the filter boxes for CambioCuentaVenta and
            // filtros with their description.
            sit.ObtenerFiltros(out consulta, out filtros, "CambioCuentaVenta", "", "", lista, false);

            var RangoFecha = sit.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha);

            // The longer text is removed first; removing the bare "from CambioCuentaVenta" first
            // would leave a stray "where" at the start of the fragment.
            consulta = consulta.Replace("from CambioCuentaVenta where", "");
            consulta = consulta.Replace("from CambioCuentaVenta", "");

            // Dates are sent as yyyyMMdd, and the content id comes from cboContenido. The title is
            // the report name followed by the formatted date range, e.g. name "Cambios" gives
            // "Cambios " plus the range.
            var parametros = new string[] { consulta, txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"), txtFechaFin.Fecha.Value.ToString("yyyyMMdd"), cboContenido.SelectedId.ToString(), "1", txtNombreReporte.Text + " " + RangoFecha };

            busy_imprimir_cambio_cv.IsBusy = true;

            new AjaxRequest
            {
              Uri = "Ventas/GuardarParametrosCambioCuentaVenta",
              Params = new Dictionary<string, object>
              {
                { "parametros", parametros }
              },
              AjaxResponse = (s, a) =>
              {
                _imprimiendo = false;

                busy_imprimir_cambio_cv.IsBusy = false;

                // The whole bound form state is persisted only after the server has accepted the
                // parameters.
                var datos = this.LayoutRoot_Fuente.DataContext;

                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(datos), _nombreArchivoUltimosTecleados);

                Tools.AbrirVisualizadorReporte(true);

              }
            }.Request();
          }
        }

        public void CargarConfiguracion()
        {
          // Both dates default to today, so an untouched form reports a single day.
          this.txtFechaInicio.Fecha = this.txtFechaFin.Fecha = DateTime.Today;

          ListaConsultaGenerica ListaEjercicios = new ListaConsultaGenerica();
          // Id 1 requests detail and id 2 totals; the chosen id travels as the fourth print
          // parameter.
          ListaEjercicios.Add(new ConsultaGenerica { Id = 1, Clave = "A Detalle", Nombre = "A Detalle", ClaveNombre = "A Detalle" });
          ListaEjercicios.Add(new ConsultaGenerica { Id = 2, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
          cboContenido.ItemsSource = ListaEjercicios;
          cboContenido.SelectedId = 1;
        }

        
    }
}

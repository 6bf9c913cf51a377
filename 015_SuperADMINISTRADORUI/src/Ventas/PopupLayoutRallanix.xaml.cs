/*
 * Collects a report name, a date range and optional company, branch and voucher-type filters, asks
 * the server to build a Rallanix file, and opens the resulting zip in the browser. The form is
 * bound to an rptRallanix object in LayoutRoot_Fuente.DataContext. That object is restored from
 * isolated storage when the popup loads and saved back after each successful request. The generate
 * button validates the fields, then builds an HQL filter from the filter boxes and sends it with
 * the request.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Core;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Windows.Browser;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupLayoutRallanix : Popup
    {
        #region "Constructor"
        public PopupLayoutRallanix()
        {
            InitializeComponent();

            // INICIALIZA LOS EVENTOS EN LAS PÁGINAS
            this.Loaded += new System.Windows.RoutedEventHandler(PopupLayoutRallanix_Loaded);
        }

        /// <summary>
        /// Isolated storage file name under which the last used form values are kept between
        /// sessions; read by CargarUltimoTeclado and written after a successful generation.
        /// </summary>
        private const string NOMBRE_ARCHIVO = "Rallanix_data";

        private void PopupLayoutRallanix_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // CONFIGURA LAS CAJAS TEXTO
            var sbg = new Servicios.ServiciosBusquedaGenerica();
            // One search service instance is shared by the three filter boxes; each key press is
            // handed to it along with the entity type that box searches.
            txtFiltroEmpresa.CajaTexto_KeyDown += ((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Empresa), (CajaTexto)txtFiltroEmpresa, true);
            });
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Sucursal), (CajaTexto)txtFiltroSucursal, true);
            };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.TipoComprobanteVenta), (CajaTexto)txtFiltroTipoComprobante, true);
            };

            // SE ESTABLECE LA RUTA DE LA AYUDA
            this.PopupBase.AyudaPagina = "Ayuda02-16Ventas-LayoutRallanix.htm";
           
            CargarUltimoTeclado();

            // CONFIGURA EL BOTON
            btnGenerar.Boton_Click +=new System.EventHandler(btnGenerar_Boton_Click);

            CargarUltimoTeclado();

            // Focus goes to the file name box once the saved or default values are in place.
            txtNombreReporte.Foco(700);
        }


        /// <summary>
        /// Checks run in order: name, start date, end date. The first empty one shows an alert that
        /// refocuses that field when dismissed, and the method returns before anything is sent.
        /// </summary>
        private void btnGenerar_Boton_Click(object sender, System.EventArgs e)
        {
            // BUSCA SI SE INGRESARON FILTROS
            var hql = string.Empty;
            var filtros = string.Empty;
            if (string.IsNullOrEmpty(txtNombreReporte.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar el nombre del archivo.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarSoloCancelar, (s, a) =>
                {
                    txtNombreReporte.Foco();
                });
                return;
            }

            if (string.IsNullOrEmpty(cfFechaDesde.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha inicial.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarSoloCancelar, (s, a) =>
                {
                    cfFechaDesde.Foco();
                });
                return;
            }

            if (string.IsNullOrEmpty(cfFechaHasta.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha final.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarSoloCancelar, (s, a) =>
                {
                    cfFechaHasta.Foco();
                });
                return;
            }
            else
            {
                // The three filter boxes are handed to ObtenerFiltros, which fills hql from them
                // for the rptRallanix report; hql is then sent to the server along with the name
                // and dates.
                var _filtros = new List<object>();
            
                _filtros.Add(txtFiltroEmpresa);
                _filtros.Add(txtFiltroSucursal);
                _filtros.Add(txtFiltroTipoComprobante);

                var reportGenerador = new ViewModels.ServiciosImpresionGenerica();
                reportGenerador.ObtenerFiltros(out hql,out filtros, "rptRallanix", "","", _filtros);

                // LLAMA AL SERVICIO FINAL
                this.busy_layout.IsBusy = true;
                // Both dates are sent as eight digits, year then month then day, with no
                // separators; Fecha.Value is read only after the Text checks above have passed.
                new AjaxRequest
                {
                    Uri = "Ventas/ObtenerArchivoRallanix",
                    Params = new Dictionary<string, object>
                        {
                            { "nombre", this.txtNombreReporte.Text},
                            { "fechaInicio", this.cfFechaDesde.Fecha.Value.ToString("yyyyMMdd")},
                            { "fechaFin", this.cfFechaHasta.Fecha.Value.ToString("yyyyMMdd")},
                            {"hql", hql}
                        },
                    AjaxResponse = (s, a) =>
                    {
                        // The busy indicator is cleared before the result is parsed, so it goes
                        // away whether the server reports success or failure.
                        this.busy_layout.IsBusy = false;

                        var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (result.success)
                        {
                            // Saving the bound object here means the next time the popup opens,
                            // CargarUltimoTeclado restores exactly these values.
                            var control = (rptRallanix)this.LayoutRoot_Fuente.DataContext;
                            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(control), NOMBRE_ARCHIVO);

                            // For a name of Clientes the browser is sent to the server root
                            // followed by LayoutRallanix/Clientes.zip; the name is appended as
                            // typed, without encoding.
                            var url = Tools.ServerUri() + @"LayoutRallanix/" + this.txtNombreReporte.Text + @".zip";
                            HtmlPage.Window.Invoke("open", url);
                        }
                        else
                        {
                            CajaAlerta.Mostrar("No se pudo obtener el archivo.");
                        }
                    }
                }.Request();
            }
        }

        /// <summary>
        /// Restores the form from the JSON saved under NOMBRE_ARCHIVO, or falls back to the
        /// defaults set by CargarDatosIniciales when nothing is stored.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            var osRallanix = IsolatedStorage.LeerArchivo(NOMBRE_ARCHIVO);
            if (!string.IsNullOrEmpty(osRallanix))
            {
                var rallanix = (rptRallanix)JsonManager.ConvertJsonToObject(typeof(Core.rptRallanix), osRallanix);
                this.LayoutRoot_Fuente.DataContext = rallanix;
            }
            else
            {
                this.LayoutRoot_Fuente.DataContext = new Core.rptRallanix();
                this.CargarDatosIniciales();
            }
        }

        /// <summary>
        /// Defaults used when no saved values exist: a fixed file name and a range that starts and
        /// ends today.
        /// </summary>
        private void CargarDatosIniciales()
        {
            var reporteRallanix = new Core.rptRallanix();
            reporteRallanix.NombreArchivo = "Clientes Rallanix";
            reporteRallanix.FechaInicio = System.DateTime.Today;
            reporteRallanix.FechaFin = System.DateTime.Today;
            this.LayoutRoot_Fuente.DataContext = reporteRallanix;
        }
        #endregion

    }
}

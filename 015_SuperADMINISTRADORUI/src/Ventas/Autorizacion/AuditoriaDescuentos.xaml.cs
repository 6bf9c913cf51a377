/*
 * Runs a discount audit report screen. On load it restores the last-used filter values from
 * isolated storage, wires lookup searches onto the filter boxes, and hooks both the parent page's
 * print button and the authoriser box's forward action to ImprimirReporte. ImprimirReporte
 * validates the dates, turns the filter controls into a SQL condition fragment and posts it to the
 * server with the dates. Once the server accepts it, the report viewer opens and the current
 * screen values are saved for the next visit. The _imprimiendo flag and the busy indicator are
 * shared between the print path and the asynchronous response, so a second print is ignored while
 * one is pending.
 */
namespace SuperADMINISTRADOR.UI.Ventas.Autorizacion
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.Base;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Servicios;
    using SuperADMINISTRADOR.UI.ViewModels;

    public partial class AuditoriaDescuentos : PaginaBase
    {
        /// <summary>
        /// Isolated storage file holding the JSON of the last screen values; CargarUltimoTeclado
        /// reads it and each successful print rewrites it.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "archivoauditoriaanticipos.txt";
        /// <summary>
        /// Set when a print starts and cleared when validation fails or the server responds;
        /// ImprimirReporte does nothing while it is true.
        /// </summary>
        private bool _imprimiendo = false;
        public bool Imprimiendo { get { return _imprimiendo; } set { _imprimiendo = value; } }

        /// <summary>
        /// Casts the result of AdministradorPersistencia.ObtenerPadre to PaginaBase on every
        /// access; the loaded handler uses it to reach the shared print button, title, counter and
        /// toolbar.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }

        #region Constructor
        public AuditoriaDescuentos()
        {
            InitializeComponent();
            // Handlers are attached in Loaded rather than here, so the parent page lookup runs
            // after the control has loaded.
            this.Loaded += new RoutedEventHandler(AuditoriaAnticiposFacturas_Loaded);
        }

        void AuditoriaAnticiposFacturas_Loaded(object sender, RoutedEventArgs e)
        {
            // Both triggers go through ImprimirReporte, whose _imprimiendo check turns a repeated
            // trigger during a pending request into a no-op.
            this.txtFiltroAutoriza.OnControlAdelante += (s, a) =>
            {
                ImprimirReporte();
            };

            this.PaginaBase.btnImprimir_onClick += (s, a) =>
            {
                ImprimirReporte();
            };

            // Hides the parent page's record counter and button bar and retitles it, leaving
            // printing as the only action.
            this.PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            this.PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            this.PaginaBase.Titulo = "Impresión";

            // Previous values are restored into the DataContext before any search handler is
            // attached.
            CargarUltimoTeclado();

            // One search service instance is shared by every filter box's key handler; each call
            // passes the key, the entity type to look up and the box to fill, searching on
            // "Clave".
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
            };
            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
            };
            this.txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave", 0, "", false, "", "", null, "");
            };
            this.txtFiltroArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtFiltroArticulo, true, null, "Clave", 0, "", false, "", "", null, "");
            };
            this.txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave", 0, "", false, "", "", null, "");
            };
            this.txtFiltroAutoriza.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroAutoriza, true, null, "Clave", 0, "", false, "", "", null, "");
            };
            this.txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora, true, null, "Clave", 0, "", false, "", "", null, "");
            };

            this.PaginaBase.AyudaPagina = "Ayuda02-32Ventas-AuditoriaDescuentos.htm";
            txtNombreReporte.Foco(200);
        }

        #endregion

        private void ImprimirReporte()
        {
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                busy_auditoria.IsBusy = true;

                #region Validaciones
                // An empty date stops the print, clears the flag and busy indicator before
                // returning, and sends focus back to the missing field when the alert closes.
                if (string.IsNullOrEmpty(txtFechaInicio.Text))
                {
                    _imprimiendo = false;
                    busy_auditoria.IsBusy = false;
                    CajaAlerta.Mostrar("Debe de indicar la fecha inicial.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarSiNoCancelar, (s, a) => { txtFechaInicio.Foco(50); });
                    return;
                }

                if (string.IsNullOrEmpty(txtFechaFin.Text))
                {
                    _imprimiendo = false;
                    busy_auditoria.IsBusy = false;
                    CajaAlerta.Mostrar("Debe de indicar la fecha final.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarSiNoCancelar, (s, a) => { txtFechaFin.Foco(50); });
                    return;
                }

                // A reversed range is collapsed rather than rejected: with start on the 10th and
                // end on the 5th, start becomes the 5th and the report covers that single day.
                if (txtFechaFin.Fecha < txtFechaInicio.Fecha)
                {
                    txtFechaInicio.Fecha = txtFechaFin.Fecha;
                }
                #endregion

                #region Se elaboran los filtros de informacion
                string sWhere = string.Empty;
                string sJoin = string.Empty;

                List<object> lista = new List<object>
                {
                    txtFiltroEmpresa,
                    txtFiltroSucursal,
                    txtFiltroFolio,
                    txtFiltroCliente,
                    txtFiltroAutoriza,
                    txtFiltroUsuarioElabora
                };
                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                // Builds WHERE and JOIN fragments from the listed filter controls against
                // "AnticipoUtilizadoFactura"; only sWhere is used afterwards.
                sig.ObtenerFiltros(out sWhere, out sJoin, "AnticipoUtilizadoFactura", "", "", lista, true, "", "", false, 0);

                // Text describing the chosen range, sent to the server alongside the raw dates.
                string rangoFechas = sig.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0);
                #endregion

                #region Se elimina el Where porque tiene mas condiciones despues
                if (!string.IsNullOrEmpty(sWhere))
                {
                    // Every lower-case " where " surrounded by spaces is replaced, so " where x =
                    // 1" becomes " and x = 1"; other spellings pass through unchanged.
                    sWhere = sWhere.Replace(" where ", " and ");
                }
                #endregion

                #region Filtros adicionales que no se manejan en los controles
                // Serie and article are not in the generic filter list, so they are appended by
                // hand; single quotes are doubled, so A'B becomes A''B inside the literal.
                if (!string.IsNullOrEmpty(txtFiltroSerie.Text))
                {
                    sWhere += " and (bd.serie = '" + txtFiltroSerie.Text.Replace("'", "''") + "') ";
                }
                if (!string.IsNullOrEmpty(txtFiltroArticulo.Text))
                {
                    sWhere += " and (art.clave = '" + txtFiltroArticulo.Text.Replace("'", "''") + "') ";
                }
                #endregion

                #region Se guarda en la sesion
                // Positional values: report name, condition text, range text, then start and end
                // dates as eight digits, year then month then day with no separators.
                string[] parametros = new string[]
                {
                    txtNombreReporte.Text,
                    sWhere,
                    rangoFechas,
                    txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"),
                    txtFechaFin.Fecha.Value.ToString("yyyyMMdd")
                };

                VelleLio.Silverlight.Base.AjaxRequest ajaxRequest = new VelleLio.Silverlight.Base.AjaxRequest
                {
                    Uri = "Ventas/GuardarParametrosAuditoriaDescuentos",
                    Params = new System.Collections.Generic.Dictionary<string, object>() { { "parametros", parametros } },
                    AjaxResponse = (s, a) =>
                    {
                        // Flag and busy indicator are cleared first, so the screen is usable again
                        // whether the call succeeded, failed or threw.
                        _imprimiendo = false;
                        busy_auditoria.IsBusy = false;
                        try
                        {
                            if (a.Error == null)
                            {
                                // The response JSON is parsed into ServerResult; a false success
                                // is raised as an exception so it reaches the same alert as a
                                // transport error.
                                ServerResult serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                                if (serverResult.success)
                                {
                                    busy_auditoria.IsBusy = false;
                                    // The viewer opens only after the server has stored the
                                    // parameters; the DataContext is then saved as JSON so the
                                    // next load restores these values.
                                    Tools.AbrirVisualizadorReporte(true);
                                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON((rptDiariodeVentas)LayoutRoot_Fuente.DataContext), _nombreArchivoUltimosTecleados);
                                }
                                else
                                {
                                    throw new Exception("Ocurrio un error al parametrizar el reporte.");
                                }
                            }
                            else { throw a.Error; }
                        }
                        catch (Exception ex)
                        {
                            // Any error ends here as an alert showing its message; nothing is
                            // retried.
                            CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Error);
                        }
                    }
                };
                ajaxRequest.Request();
                #endregion
            }
        }

        private void CargarUltimoTeclado()
        {
            string parametros = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiariodeVentas rdv = new rptDiariodeVentas();
            // Non-empty content is deserialized, reading the file a second time; otherwise both
            // dates default to the current time, sort order to 1 and the report name to the
            // default title.
            if (parametros != "")
                rdv = (rptDiariodeVentas)JsonManager.ConvertJsonToObject(typeof(rptDiariodeVentas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            else
            {
                rdv.FechaInicio = DateTime.Now;
                rdv.FechaFin = DateTime.Now;
                rdv.OrdenadoPor = 1;
                rdv.NombreReporte = "AUDITORÍA DE DESCUENTOS";
            }
            // The screen's fields bind to this object, and it is the same object the print
            // response later serializes to storage.
            LayoutRoot_Fuente.DataContext = rdv;
        }
    }
}

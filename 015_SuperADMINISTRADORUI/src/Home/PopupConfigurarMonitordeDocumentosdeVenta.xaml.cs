/*
 * A popup that loads, edits and saves a sales-document monitor configuration for one company and
 * branch. It has three parallel cascades of combo boxes: main, invoicing (Fac) and advance
 * (Anticipo). In each, choosing a company reloads its branches, choosing a branch clears the
 * series, and choosing a document type reloads the series for that company, branch and type.
 * Loading waits until PopupBase.RequestManager raises FormComplete, and then BuscarConfiguracion
 * fills every control from the server. Guardar copies the controls back into the shared _config
 * object, which it JSON-encodes, Base64-encodes and posts. It closes the popup once a response
 * arrives.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupConfigurarMonitordeDocumentosdeVenta : Popup
    {
        #region Propiedades
        /// <summary>
        /// Company id passed to the constructor. When the server has no stored configuration, it
        /// becomes the default company in all three cascades.
        /// </summary>
        int _idEmpresa;
        /// <summary>
        /// Branch id passed to the constructor. It is selected in all three branch lists when no
        /// configuration exists.
        /// </summary>
        int _idSucusal;
        /// <summary>
        /// Article for advances, set either by the search callback or rebuilt from the stored
        /// configuration. Guardar saves its Id and Clave, or 0 and "" when it is null.
        /// </summary>
        ArticuloServicio _articulo;
        /// <summary>
        /// Configuration loaded from the server, or null if none exists. Guardar overwrites fields
        /// on this same instance and only creates a new one when nothing was loaded.
        /// </summary>
        ConfiguraciondeMonitorDocumentosdeVentas _config;
        #endregion
        #region Constructor
        public PopupConfigurarMonitordeDocumentosdeVenta(int idEmpresa, int idSucursal)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucusal = idSucursal;
            // Wires the cascade handlers. Each company, branch and document-type combo drives the
            // list below it in its own group.
            cboTipo.ElementoSeleccionado += new EventHandler(cboTipo_ElementoSeleccionado);
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
            cboEmpresaFacturar.ElementoSeleccionado += new EventHandler(cboEmpresaFacturar_ElementoSeleccionado);
            cboSucursalFac.ElementoSeleccionado += new EventHandler(cboSucursalFac_ElementoSeleccionado);
            cboTipoFac.ElementoSeleccionado += new EventHandler(cboTipoFac_ElementoSeleccionado);
            cboTipoComprobantePaso1.ElementoSeleccionado += new EventHandler(cboTipoComprobantePaso1_ElementoSeleccionado);
            cboTipoComprobantePaso2.ElementoSeleccionado += new EventHandler(cboTipoComprobantePaso2_ElementoSeleccionado);
            cboTipoComprobantePaso3.ElementoSeleccionado += new EventHandler(cboTipoComprobantePaso3_ElementoSeleccionado);
            cboEmpresaAnticipo.ElementoSeleccionado +=new EventHandler(cboEmpresaAnticipo_ElementoSeleccionado);
            cboSucursalAnticipo.ElementoSeleccionado +=new EventHandler(cboSucursalAnticipo_ElementoSeleccionado);
            cboComprobanteAnticipo.ElementoSeleccionado +=new EventHandler(cboComprobanteAnticipo_ElementoSeleccionado);
            
            // The accept button only saves. Validation happens inside Guardar.
            btnAceptar.Boton_Click += (s, a) => Guardar();
            // One search service instance is captured by the key handler and reused for every
            // keystroke in the article box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtArticuloAnticipo.CajaTexto_KeyDown += (s, a) =>
                {
                    // Each key press is passed to the generic search for ArticuloServicio. Only
                    // the selection callback changes _articulo, so typed text that is never chosen
                    // from the search does not alter what Guardar saves.
                    sbg.FiltrarBusqueda(a.Key, typeof(ArticuloServicio), txtArticuloAnticipo, true, (ss, aa) =>
                        {
                            _articulo = (ArticuloServicio)ss;
                        });
                };
            // Loading is deferred to FormComplete instead of running in the constructor, so
            // BuscarConfiguracion runs only after the request manager signals completion.
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }
        #endregion

        #region Eventos

        /// <summary>
        /// A branch change empties the series list and resets its id to 0 and its text to "". This
        /// stops a series from the previous branch from being saved. The list is only refilled when
        /// a document type is chosen.
        /// </summary>
        void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSerie.ItemsSource = new ListaConsultaGenerica();
            cboSerie.SelectedId = 0;
            cboSerie.Text = "";
            
        }
        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Builds the branch filter by concatenation; company 3 gives "entidad.Empresa.Id = 3".
            // Focus moves to the branch combo only after the reload finishes.
            cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId,
                            (ss, aa) =>
                            {
                                cboSucursal.Foco(1);
                            });
        }
        void cboTipo_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The busy indicator is raised before the asynchronous reload and cleared in its
            // callback.
            busy.IsBusy = true;
            // Filters series by all three main selections. For example, company 1, branch 2 and
            // type 5 give "entidad.Empresa.Id=1 and entidad.Sucursal.Id=2 and
            // entidad.TipoComprobante.Id=5".
            cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}",
                 cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipo.SelectedId),
                            (sss, aaa) =>
                            {
                                busy.IsBusy = false;

                                // When exactly one series matches, it is selected automatically
                                // and focus skips ahead to the invoicing company. Otherwise focus
                                // stays on the series combo for a manual choice. dynamic reads
                                // Count before the list is cast for indexing.
                                if (((dynamic)cboSerie.ItemsSource).Count == 1)
                                {
                                    cboSerie.SelectedId = ((ListaConsultaGenerica)cboSerie.ItemsSource)[0].Id;
                                    cboEmpresaFacturar.Foco(1);
                                }
                                else
                                    cboSerie.Foco(1);
                            });
        }
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            BuscarConfiguracion(_idEmpresa, _idSucusal);
        }
        /// <summary>
        /// Advance cascade: a company change reloads its branches and focuses the branch combo
        /// afterwards.
        /// </summary>
        void cboEmpresaAnticipo_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursalAnticipo.Recargar("entidad.Empresa.Id = " + cboEmpresaAnticipo.SelectedId,
                           (ss, aa) =>
                           {
                               cboSucursalAnticipo.Foco(1);
                           });
        }
        /// <summary>
        /// Clears the advance series for the same reason as the main branch handler, so a series
        /// from another branch cannot stay selected.
        /// </summary>
        void cboSucursalAnticipo_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSerieAnticipo.ItemsSource = new ListaConsultaGenerica();
            cboSerieAnticipo.SelectedId = 0;
            cboSerieAnticipo.Text = "";
        }
        void cboComprobanteAnticipo_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            cboSerieAnticipo.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}",
                 cboEmpresaAnticipo.SelectedId, cboSucursalAnticipo.SelectedId, cboComprobanteAnticipo.SelectedId),
                            (sss, aaa) =>
                            {
                                busy.IsBusy = false;

                                // A single match is auto-selected as in the main cascade. Unlike
                                // there, focus goes to the series combo in both cases.
                                if (((dynamic)cboSerieAnticipo.ItemsSource).Count == 1)
                                {
                                    cboSerieAnticipo.SelectedId = ((ListaConsultaGenerica)cboSerieAnticipo.ItemsSource)[0].Id;
                                }
                                cboSerieAnticipo.Foco(1);
                            });
        }
        void cboTipoComprobantePaso3_ElementoSeleccionado(object sender, EventArgs e)
        {
        }
        void cboTipoComprobantePaso2_ElementoSeleccionado(object sender, EventArgs e)
        {
        }
        void cboTipoComprobantePaso1_ElementoSeleccionado(object sender, EventArgs e)
        {
        }
        void cboTipoFac_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            // Invoicing series are filtered by the invoicing company, branch and type, which can
            // differ from the main ones.
            cboSerieFac.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}",
                 cboEmpresaFacturar.SelectedId, cboSucursalFac.SelectedId, cboTipoFac.SelectedId),
                            (sss, aaa) =>
                            {
                                busy.IsBusy = false;

                                // A single matching series is selected and focus jumps to the
                                // accept button, since this is the last cascade in the tab order
                                // used here.
                                if (((dynamic)cboSerieFac.ItemsSource).Count == 1)
                                {
                                    cboSerieFac.SelectedId = ((ListaConsultaGenerica)cboSerieFac.ItemsSource)[0].Id;
                                    btnAceptar.Foco(1);
                                }
                                else
                                    cboSerieFac.Foco(1);
                            });
        }
        /// <summary>
        /// Clears invoicing series so that a branch change cannot leave a series that belongs to
        /// the old branch.
        /// </summary>
        void cboSucursalFac_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSerieFac.ItemsSource = new ListaConsultaGenerica();
            cboSerieFac.SelectedId = 0;
            cboSerieFac.Text = "";
        }
        void cboEmpresaFacturar_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads invoicing branches for the chosen invoicing company, then focuses the branch
            // combo.
            cboSucursalFac.Recargar("entidad.Empresa.Id = " + cboEmpresaFacturar.SelectedId,
                            (ss, aa) =>
                            {
                                cboSucursalFac.Foco(1);
                            });
        }
        #endregion
        #region Metodos
        /// <summary>
        /// Fetches the stored configuration for the given company and branch and fills all
        /// controls. Lists are always reloaded before their SelectedId is set, because an id can
        /// only match items that have already been loaded.
        /// </summary>
        void BuscarConfiguracion(int idEmpresa, int idSucursal)
        {
            busy.IsBusy = true;

            new AjaxRequest
                {
                    Uri = "Home/ObtenerConfiguracionMonitordeDoctosdeVenta",
                    Params = new Dictionary<string, object>()
                        {
                            {"idEmpresa", idEmpresa},
                            {"idSucursal", idSucursal}
                        },
                    AjaxResponse =(s, a) =>
                        {
                            // An empty result means nothing is stored. The constructor ids become
                            // defaults in all three cascades and _config stays null.
                            if (String.IsNullOrEmpty(a.Result))
                            {
                                // Busy is cleared at once on this path. The three branch reloads
                                // below are not tracked by the indicator.
                                busy.IsBusy = false;
                                cboEmpresa.SelectedId = idEmpresa;
                                cboEmpresaFacturar.SelectedId = idEmpresa;
                                cboEmpresaAnticipo.SelectedId = idEmpresa;

                                DesHabilitarControles(false);
                                
                                // The filter uses the field _idEmpresa; the only caller passes
                                // that same field as idEmpresa, so both values agree.
                                cboSucursal.Recargar("entidad.Empresa.Id = " + _idEmpresa,
                                                    (ss, aa) =>
                                                    {
                                                        cboSucursal.SelectedId = idSucursal;
                                                        cboTipo.Foco(1);
                                                    });
                                cboSucursalFac.Recargar("entidad.Empresa.Id = " + _idEmpresa,
                                                    (ss, aa) =>
                                                    {
                                                        cboSucursalFac.SelectedId = idSucursal;
                                                    });
                                cboSucursalAnticipo.Recargar("entidad.Empresa.Id = " + _idEmpresa,
                                                    (ss, aa) =>
                                                        {
                                                            cboSucursalAnticipo.SelectedId = idSucursal;
                                                        });
                                // Returning here skips the fill-in below, so Guardar later builds
                                // a new configuration object.
                                return;
                            }

                            // A non-empty result is deserialized into the configuration type.
                            var configuracion = (ConfiguraciondeMonitorDocumentosdeVentas)JsonManager.ConvertJsonToObject(typeof(ConfiguraciondeMonitorDocumentosdeVentas), a.Result);

                            cboEmpresa.SelectedId = configuracion.IdEmpresa;
                            cboCuentaInventario.SelectedId = configuracion.IdCuentaInventarioProductos;

                            // The series reload is nested inside the branch callback because its
                            // filter needs the branch, and cboSerie's list must exist before its
                            // text is set. The series is restored by Text, not by id.
                            cboSucursal.Recargar("entidad.Empresa.Id = " + configuracion.IdEmpresa,
                                            (ss, aa) =>
                                            {
                                                cboSucursal.SelectedId = configuracion.IdSucursal;
                                                cboTipo.SelectedId = configuracion.IdTipoComprobante;


                                                cboSerie.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}",
                                                     configuracion.IdEmpresa, configuracion.IdSucursal, configuracion.IdTipoComprobante),
                                                                (sss, aaa) =>
                                                                {
                                                                    cboSerie.Text = configuracion.Serie;
                                                                    // Both the main and the invoicing series callbacks
                                                                    // clear busy, so the indicator drops when whichever
                                                                    // one finishes first completes.
                                                                    busy.IsBusy = false;
                                                                    btnAceptar.Foco(1);
                                                                });
                                            });

                            // Company and document type are set directly. Only the branch must
                            // wait for its list to reload, as in the main cascade.
                            cboEmpresaFacturar.SelectedId = configuracion.IdEmpresaFac;
                            cboTipoFac.SelectedId = configuracion.IdTipoComprobanteFac;
                            cboSucursalFac.Recargar("entidad.Empresa.Id = " + configuracion.IdEmpresaFac,
                                            (ss, aa) =>
                                            {
                                                cboSucursalFac.SelectedId = configuracion.IdSucursalFac;
                                                

                                                cboSerieFac.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}",
                                                     configuracion.IdEmpresaFac, configuracion.IdSucursalFac, configuracion.IdTipoComprobanteFac),
                                                                (sss, aaa) =>
                                                                {
                                                                    cboSerieFac.Text = configuracion.SerieFac;
                                                                    busy.IsBusy = false;
                                                                });
                                            });

                            // The three step document types and the quote series are plain values
                            // with no dependent lists, so they are set immediately.
                            cboTipoComprobantePaso1.SelectedId = configuracion.IdTipoComprobantePaso1;
                            cboTipoComprobantePaso2.SelectedId = configuracion.IdTipoComprobantePaso2;
                            cboTipoComprobantePaso3.SelectedId = configuracion.IdTipoComprobantePaso3;
                            txtSeriesCotizacion.Text = configuracion.SerieCotizacionFacturarSinRemision;

                            cboEmpresaAnticipo.SelectedId = configuracion.IdEmpresaAnticipo;
                            // The advance cascade follows the same nested reload order: branch
                            // list, then branch and type, then series.
                            cboSucursalAnticipo.Recargar("entidad.Empresa.Id = " + configuracion.IdEmpresaAnticipo,
                                            (ss, aa) =>
                                            {
                                                cboSucursalAnticipo.SelectedId = configuracion.IdSucursalAnticipo;
                                                cboComprobanteAnticipo.SelectedId = configuracion.IdTipoComprobanteAnticipo;


                                                cboSerieAnticipo.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1} and entidad.TipoComprobante.Id={2}",
                                                     configuracion.IdEmpresaAnticipo, configuracion.IdSucursalAnticipo, configuracion.IdTipoComprobanteAnticipo),
                                                                (sss, aaa) =>
                                                                {
                                                                    // A null stored advance series is shown as an empty
                                                                    // string.
                                                                    cboSerieAnticipo.Text = configuracion.SerieAnticipo != null ? configuracion.SerieAnticipo : "";
                                                                });
                                            });
                            // The article is rebuilt from the stored Id and Clave only when the id
                            // is positive. Otherwise it stays null, so a later save writes 0 and
                            // "".
                            _articulo = null;
                            if (configuracion.IdArticuloAnticipo > 0)
                            {
                                _articulo = new ArticuloServicio { Id = configuracion.IdArticuloAnticipo, Clave = configuracion.ClaveArticuloAnticipo };
                            }
                            txtArticuloAnticipo.Text = string.IsNullOrEmpty(configuracion.ClaveArticuloAnticipo) ? "" : configuracion.ClaveArticuloAnticipo;
                            // Keeps the loaded object so Guardar updates it rather than a new one.
                            _config = configuracion;
                            btnAceptar.Foco(500);
                        }
                }.Request();
        }
        void DesHabilitarControles(bool habilitar)
        {

        }
        private void Guardar()
        {
            // Saving proceeds only when Tools.ValidarControles(busy) returns true. Otherwise
            // nothing is sent and the popup stays open.
            if (Tools.ValidarControles(busy))
            {
                if (_config == null)
                    _config = new ConfiguraciondeMonitorDocumentosdeVentas();

                // Copies every control into _config. Main and invoicing series are saved only as
                // text, while the advance series stores both its id and its text.
                _config.IdEmpresa = cboEmpresa.SelectedId;
                _config.IdSucursal = cboSucursal.SelectedId;
                _config.IdTipoComprobante = cboTipo.SelectedId;
                _config.Serie = cboSerie.Text;
                _config.IdEmpresaFac = cboEmpresaFacturar.SelectedId;
                _config.IdSucursalFac = cboSucursalFac.SelectedId;
                _config.IdTipoComprobanteFac = cboTipoFac.SelectedId;
                _config.SerieFac = cboSerieFac.Text;
                _config.IdTipoComprobantePaso1 = cboTipoComprobantePaso1.SelectedId;
                _config.IdTipoComprobantePaso2 = cboTipoComprobantePaso2.SelectedId;
                _config.IdTipoComprobantePaso3 = cboTipoComprobantePaso3.SelectedId;
                _config.SerieCotizacionFacturarSinRemision = txtSeriesCotizacion.Text;
                _config.IdCuentaInventarioProductos = cboCuentaInventario.SelectedId;
                _config.IdEmpresaAnticipo = cboEmpresaAnticipo.SelectedId;
                _config.IdSucursalAnticipo = cboSucursalAnticipo.SelectedId;
                _config.IdTipoComprobanteAnticipo = cboComprobanteAnticipo.SelectedId;
                _config.IdSerieAnticipo = cboSerieAnticipo.SelectedId;
                _config.SerieAnticipo = cboSerieAnticipo.Text;
                // With no article chosen or loaded, the id 0 and empty key are saved.
                _config.IdArticuloAnticipo = _articulo != null ? _articulo.Id : 0;
                _config.ClaveArticuloAnticipo = _articulo != null ? _articulo.Clave : "";

                // The object is serialized to JSON and then Base64-encoded before being sent as
                // the single strObject parameter.
                var strJson = JsonManager.ConvertObjectToJSON(_config);
                strJson = Security.Base64Encode(strJson);

                new AjaxRequest
                     {
                         Uri = "Home/GuardarConfiguracionMonitorDocumentosVenta2",
                         Params = new Dictionary<string, object>
                             {
                                 {"strObject", strJson}
                             },
                         AjaxResponse =(s, e) =>
                             {
                                 // The popup closes on any response, and the response content is
                                 // never inspected.
                                 Close();
                             }
                     }.Request();
            }
        }
        #endregion
    }
}

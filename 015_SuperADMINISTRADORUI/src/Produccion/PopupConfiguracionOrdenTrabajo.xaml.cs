/*
 * Edits a work-order configuration in a popup. On load it turns on a busy indicator and links
 * combo boxes in two parallel groups: choosing a company reloads its branches, and choosing a
 * voucher type reloads the series. Once the request manager raises FormComplete, it fetches the
 * print formats and then the saved configuration, which fills the fields and replays both
 * cascades. Aceptar posts every field to the server and closes the popup when the server responds;
 * Cancelar closes it at once.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using System.Collections.Generic;


namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class PopupConfiguracionOrdenTrabajo : Popup
    {
        public PopupConfiguracionOrdenTrabajo()
        {
            InitializeComponent();
            // Event wiring waits until the popup is loaded, so all handlers attach at that point.
            this.Loaded += PopupConfiguracionOrdenTrabajo_Loaded;
        }

        void PopupConfiguracionOrdenTrabajo_Loaded(object sender, RoutedEventArgs e)
        {
            // The indicator stays on through two chained requests and is only cleared in the
            // response handler of ObtenerConfiguracion.
            busy.IsBusy = true;

            // Loading starts only when FormComplete fires, and then runs in order: formats, then
            // configuration.
            PopupBase.RequestManager.FormComplete += RequestManager_FormComplete;
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            cboEmpresa2.ElementoSeleccionado += new EventHandler(cboEmpresa2_ElementoSeleccionado);
            cboComprobante.ElementoSeleccionado += new EventHandler(cboComprobante_ElementoSeleccionado);
            cboComprobante2.ElementoSeleccionado += new EventHandler(cboComprobante2_ElementoSeleccionado);
            btnCancelar.Boton_Click += delegate(object s, EventArgs a) { this.Close(); };
            btnAceptar.Boton_Click += delegate(object s, EventArgs a) { GuardarConfiguracionOrdenTrabajo(); };
        }

        void cboComprobante2_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The series list is filtered by all three selections of group 2; with company 1,
            // branch 3 and type 5 the filter reads "entidad.Empresa.Id = 1 and entidad.Sucursal.Id
            // = 3 and entidad.TipoComprobante = 5". Focus moves to the series combo once the
            // reload's callback runs.
            cboSerie2.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante = {2}", cboEmpresa2.SelectedId, cboSucursal2.SelectedId, cboComprobante2.SelectedId), delegate(object s, EventArgs a) { cboSerie2.Foco(50); });
        }

        void cboEmpresa2_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Picking a company narrows the branch list to that company and focuses it after the
            // reload.
            cboSucursal2.Recargar("entidad.Empresa.Id = " + cboEmpresa2.SelectedId, new EventHandler(delegate(object s, EventArgs a) { cboSucursal2.Foco(50); }));
        }

        void cboComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Same cascade as group 2, reading the first group's company, branch and voucher
            // selections.
            cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante = {2}", cboEmpresa.SelectedId, cboSucursal.SelectedId, cboComprobante.SelectedId), delegate(object s, EventArgs a) { cboSerie.Foco(50); });
        }

        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, new EventHandler(delegate(object s, EventArgs a) { cboSucursal.Foco(50); }));
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {

            ObtenerFormatosdeImpresion();
        }

        void GuardarConfiguracionOrdenTrabajo()
        {
            // The indicator is not cleared here, because the popup closes when the response
            // arrives.
            busy.IsBusy = true;

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Produccion/GuardarConfiguracionOrdenTrabajo";

            // An empty dias or meses value is sent as "0", but copias is sent exactly as typed,
            // even if empty. Formats, series and article go by their text; company, branch and
            // voucher go by SelectedId.
            ajax.Params = new Dictionary<string, object>()
            {
            {"formato" , cboFormatoImpresion.Text},
            {"dias"  , string.IsNullOrEmpty(txtDias.Text)?"0":txtDias.Text },
            {"copias"  , txtCopias.Text },
            {"meses"  , string.IsNullOrEmpty(txtMeses.Text)?"0":txtMeses.Text },
            {"formatoVerificador" , cboFormatoImpresionVerificador.Text},
            {"idEmpresa"  , cboEmpresa.SelectedId },
            {"idSucursal"  , cboSucursal.SelectedId },
            {"idComprobante"  , cboComprobante.SelectedId },
            {"serie"  , cboSerie.Text },
            {"idEmpresa2"  , cboEmpresa2.SelectedId },
            {"idSucursal2"  , cboSucursal2.SelectedId },
            {"idComprobante2"  , cboComprobante2.SelectedId },
            {"serie2"  , cboSerie2.Text },
            {"nombreArticulo"  , txtArticulo.Text },
            };
            // The popup closes on any response, and the result is not inspected.
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(delegate(Object s, UploadStringCompletedEventArgs a) { this.Close(); });
            ajax.Request();
        }

        void ObtenerFormatosdeImpresion()
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Produccion/ObtenerFormatoImpresion";

            ajax.AjaxResponse += new UploadStringCompletedEventHandler(delegate(Object s, UploadStringCompletedEventArgs a)
            {
                // The same response text is deserialized twice, once for each format combo.
                cboFormatoImpresion.ItemsSource = (IList<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result);
                cboFormatoImpresionVerificador.ItemsSource = (IList<ConsultaGenerica>)JsonManager.ConvertJsonToObject(typeof(IList<ConsultaGenerica>), a.Result);
                // Chaining here makes the configuration arrive only after both format lists have
                // their items.
                ObtenerConfiguracion();
            });

            ajax.Request();
        }

        void ObtenerConfiguracion()
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Produccion/ObtenerConfiguracionOrdenTrabajo";
            ajax.AjaxResponse += new UploadStringCompletedEventHandler(delegate(Object s, UploadStringCompletedEventArgs a)
            {
                busy.IsBusy = false;
                // An empty result leaves every field as it is; only the focus on Aceptar follows.
                if (!string.IsNullOrEmpty(a.Result))
                {
                    var config = (ConfiguracionOrdenTrabajo)JsonManager.ConvertJsonToObject(typeof(ConfiguracionOrdenTrabajo), a.Result);
                    cboFormatoImpresion.Text = config.NombreFormato;

                    // The verifier format and the article are overwritten only when the saved
                    // value is non-empty. The main format, days, copies and months are always
                    // assigned.
                    if (!string.IsNullOrEmpty(config.NombreFormatoVerificador))
                    { cboFormatoImpresionVerificador.Text = config.NombreFormatoVerificador; }

                    txtDias.Text = config.NumeroDias.ToString();
                    txtCopias.Text = config.Copias;
                    txtMeses.Text = config.Meses.ToString();

                    if (!string.IsNullOrEmpty(config.NombreArticulo))
                    { txtArticulo.Text = config.NombreArticulo; }

                    #region Link #1
                    // This replays the cascade by hand: reload branches for the saved company,
                    // then set branch and voucher in the callback, then reload series with the
                    // saved ids and set the series text once that reload finishes. A company id of
                    // 0 or less skips the group. A missing branch sets only the company.
                    if (config.IdEmpresa > 0) {
                        cboEmpresa.SelectedId = config.IdEmpresa;

                        if (config.IdSucursal > 0)
                        {
                            cboSucursal.Recargar("entidad.Empresa.Id = " + config.IdEmpresa, new EventHandler(delegate(object ss, EventArgs aa)
                            {
                                cboSucursal.SelectedId = config.IdSucursal;

                                // The voucher combo is set directly without a reload, unlike the
                                // branch and series combos.
                                cboComprobante.SelectedId = config.TipoComprobante;

                                cboSerie.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante = {2}", config.IdEmpresa, config.IdSucursal, config.TipoComprobante), new EventHandler(delegate(object sss, EventArgs aaaa)
                                {
                                    cboSerie.Text = config.Serie;
                                }));

                            }));
                        }
                    }
                    #endregion

                    #region Link #2
                    // Same replay for the second group, using the fields that end in 2.
                    if (config.IdEmpresa2 > 0) {
                        cboEmpresa2.SelectedId = config.IdEmpresa2;

                        if (config.IdSucursal2 > 0)
                        {
                            cboSucursal2.Recargar("entidad.Empresa.Id = " + config.IdEmpresa2, new EventHandler(delegate(object ss, EventArgs aa)
                            {
                                cboSucursal2.SelectedId = config.IdSucursal2;

                                cboComprobante2.SelectedId = config.TipoComprobante2;

                                cboSerie2.Recargar(string.Format("entidad.Empresa.Id = {0} and entidad.Sucursal.Id = {1} and entidad.TipoComprobante = {2}", config.IdEmpresa2, config.IdSucursal2, config.TipoComprobante2), new EventHandler(delegate(object sss, EventArgs aaaa)
                                {
                                    cboSerie2.Text = config.Serie2;
                                }));

                            }));
                        }
                    }
                    #endregion

                }
                // Runs whether or not a configuration was returned, though the series reloads
                // above may still be pending.
                btnAceptar.Foco(50);

            });
            ajax.Request();
        }
    }
}

/*
 * Lets the user pick a label print format for a purchase, asks the server to build the labels, and
 * opens the address it returns in a new browser window that fills the available screen. Once the
 * popup is loaded it requests the format list and preselects a format only when exactly one comes
 * back. The print button sends the purchase as JSON together with the chosen format's text. A flag
 * makes clicks while a print request is pending do nothing. A link opens a ReporteadorCircular
 * window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.CuentasPorPagar;


namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupImpresionEtiquetasCompra : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// The purchase given to the constructor; it is converted to JSON on every print request.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.Compra _compra;

        public event EventHandler CerroPopup;

        public PopupImpresionEtiquetasCompra(SuperADMINISTRADOR.UI.Core.Compra compra)
        {
            InitializeComponent();
            _compra = compra;

            LabelEditarFormato.Hipervinculo_onClick += new EventHandler(LabelEditarFormato_Hipervinculo_onClick);
            btnSalirimp.Boton_Click += new EventHandler(btnSalirimp_Boton_Click);
            btnImprimirEti.Boton_Click += new EventHandler(btnImprimirEti_Boton_Click);
            // Formats are requested from the Loaded handler, not from the constructor, so the list
            // is fetched when the popup is shown.
            this.Loaded += new RoutedEventHandler(PopupCostos_Loaded);
        }

        /// <summary>
        /// Set when a print request goes out and cleared at the start of its response handler, so
        /// repeated clicks send only one request at a time.
        /// </summary>
        bool imprimiendo = false;
        private void btnImprimirEti_Boton_Click(object sender, EventArgs e)
        {
            if (!imprimiendo)
            {
                busy_emitir_comprobantes_compras.IsBusy = true;
                imprimiendo = true;
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Compras/ImprimirEtiquetaCompra";
                ajax.Params = new Dictionary<string, object>
                        {
                            { "compra", JsonManager.ConvertObjectToJSON(_compra) },
                            { "nombreFormato",  cboFormatoImpresion.Text},
                        };
                ajax.AjaxResponse += (ss, aa) =>
                {
                    imprimiendo = false;
                    busy_emitir_comprobantes_compras.IsBusy = false;
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                    if (result.success)
                    {
                        // On success the message is not shown to the user: it is the path appended
                        // to the server URI to form the address that is opened.
                        string url = VelleLio.Silverlight.Base.Tools.ServerUri() + result.message;

                        // Screen size is read through JavaScript and parsed as decimal, then
                        // passed as the window's height and width with left and top at zero, so
                        // the window covers the usable screen.
                        decimal diponibleW = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                        decimal diponibleH = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());

                        #region Todos los navigator deben ser window.open y  no hipervinculo
                        HtmlPage.Window.Eval(@"window.open(""" + url + @""",""ImpresionComprobante"",""left=0,top=0,resizable=1,scrollbars=1,height=" + diponibleH + ",width=" + diponibleW + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                        #endregion
                    }
                    else
                    {
                        // On failure the server's message is shown in an alert box and nothing is
                        // opened.
                        VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(result.message,
                       VelleLio.Silverlight.Controls.enumTipoAlerta.adminstrador,
                       VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.AceptarCancelar, null,
                       "", "_Aceptar", "_Si", "_No", "_Cancelar");
                    }
                };
                ajax.Request(null, RequestManager);
            }
        }

        private void ObtenerFormatosdeImpresion()
        {
            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Compras/ObtenerFormatoImpresionSL";
            ajax.Params = new Dictionary<string, object>();
            ajax.AjaxResponse += (s, a) =>
            {
                cboFormatoImpresion.ItemsSource = JsonManager.ConvertJsonToObject(typeof(VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica), a.Result) as VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica;
                // Exactly one format is selected by its id so the user can print straight away;
                // with zero or several, both the selected id and the text are cleared so nothing
                // is preselected.
                if (((IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>)cboFormatoImpresion.ItemsSource).Count == 1)
                {
                    cboFormatoImpresion.SelectedId = ((IList<VelleLio.Silverlight.Controls.Core.ConsultaGenerica>)cboFormatoImpresion.ItemsSource)[0].Id;
                }
                else {
                    cboFormatoImpresion.SelectedId = 0;
                    cboFormatoImpresion.Text = "";
                }
                cboFormatoImpresion.Foco(1);
            };
            ajax.Request();
        }

        void btnSalirimp_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void LabelEditarFormato_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens a ReporteadorCircular built with the arguments 3 and true; this popup does not
            // wait for it to close.
            ReporteadorCircular pop = new ReporteadorCircular(3, true);
            pop.Show();
            pop.CerroVentana += (s, a) =>
            {
            };
        }

        private void PopupCostos_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerFormatosdeImpresion();
            this.Closed += new EventHandler(PopupCostos_Closed);
        }

        void PopupCostos_Closed(object sender, EventArgs e)
        {
        }
    }
}

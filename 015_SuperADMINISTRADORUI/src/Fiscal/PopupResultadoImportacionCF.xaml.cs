/*
 * Shows imported fiscal vouchers in a grid and, when a hyperlink cell is clicked, asks the server
 * to print that row's voucher and opens the returned file in a browser window. The constructor
 * stores the list, the Loaded handler binds it to the grid and hooks the click, and the click
 * handler passes the row's first description token to ImprimirCFDCFDI. ImprimirCFDCFDI posts the
 * request and opens the file from its asynchronous callback.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Windows.Ink;
using System.Net.Browser;
using System.Windows.Browser;
using Microsoft.Maps.MapControl;
using Microsoft.Maps.MapControl.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Fiscal
{
    public partial class PopupResultadoImportacionCF : Popup
    {
        ListaComprobanteImportacion _comprobantes;

        public PopupResultadoImportacionCF(ListaComprobanteImportacion comprobantes)
        {
            // Required to initialize variables
            InitializeComponent();

            _comprobantes = comprobantes;
            // Grid binding waits for Loaded, so the list given here is only stored until then.
            this.Loaded += new RoutedEventHandler(PopupResultadoImportacionCF_Loaded);
        }

        void PopupResultadoImportacionCF_Loaded(object sender, RoutedEventArgs e)
        {
            this.gridComprobantes.TipoEntidadCaptura = typeof(ComprobanteImportacion);
            this.gridComprobantes.TipoEntidadCapturaLista = typeof(ListaComprobanteImportacion);
            this.gridComprobantes.FuenteDatos = _comprobantes;
            this.gridComprobantes.HipervinculoCeldaClic += new EventHandler(gridComprobantes_HipervinculoCeldaClic);
        }

        void gridComprobantes_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            decimal widthPantalla = Decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
            decimal heightPantalla = Decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
            // The sender is read as an object array whose first item is a 1-based row number, so a
            // value of 3 selects index 2. The row's DescripcionValidacion is split on spaces.
            String[] req = ((ListaComprobanteImportacion)gridComprobantes.ObtenerListaDatos())[(int)((Object[])sender)[0]-1].DescripcionValidacion.Split(' ');
            ImprimirCFDCFDI(req);
        }

        /// <summary>
        /// Only ids[0] is sent. esNomina stays false on the click path.
        /// </summary>
        private void ImprimirCFDCFDI(String[] ids, bool esNomina = false)
        {
            AjaxRequest response = new AjaxRequest();
            response.Uri = "Fiscal/ImprimirComprobantesSL";
            response.Params = new Dictionary<string, object>
                                    {
                                            { "ids", ids[0] },
                                            { "tipoBusqueda", 0 },
                                            { "pantalla", "Imprimir, Enviar, Descargar y/o Regenerar Comprobantes Fiscales" },
                                            { "empresa", 0 },
                                            { "sucursal", 0 },
                                            { "esNomina", esNomina }
                                    };
            response.AjaxResponse += (s, a) =>
            {
                // If the call fails or the result is unsuccessful, nothing happens and no message
                // is shown.
                if (a.Error == null)
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (!result.success)
                    {
                        return;
                    }

                    // The message is pipe-separated, and its first part is appended to the server
                    // root: "a.pdf|x" opens ServerUri() followed by "a.pdf".
                    String pathArchivo = Tools.ServerUri() + result.message.Split('|')[0];
                    HtmlPage.Window.Invoke("open", pathArchivo);

                }
            };
            // The handler is attached before this call, so it is already in place when the
            // response arrives.
            response.Request();
        }
    }
}

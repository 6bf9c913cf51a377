/*
 * Shows a list of credit-note PDFs in a grid and prints one when its image cell is clicked. The
 * click handler maps the clicked row to a list item and passes its Id to Imprimir. Imprimir
 * requests the PDF from the server, then shows it either in an in-app help popup or in a browser
 * window, depending on an application property. After a successful print request the voucher is
 * marked as printed on the server. A flag blocks a second print request while one is pending.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupDescargarNotasCredito : VelleLio.Silverlight.Controls.Popup
    {
        public PopupDescargarNotasCredito(ListaArchivoPDF lista)
        {
            InitializeComponent();
            // The grid needs both the item type and the list type to build its rows and to return
            // its data as a ListaArchivoPDF.
            gridNotas.TipoEntidadCaptura = typeof(ArchivoPDF);
            gridNotas.TipoEntidadCapturaLista = typeof(ListaArchivoPDF);

            gridNotas.ImagenCeldaClic += gridNotas_ImagenCeldaClic;

            gridNotas.FuenteDatos = lista;
        }

        void gridNotas_ImagenCeldaClic(object sender, EventArgs e)
        {
            // The sender's first element is the clicked row number counted from 1, hence the minus
            // one when indexing; row 1 selects lista[0].
            var fila = int.Parse(((object[])sender)[0].ToString());
            ListaArchivoPDF lista = gridNotas.ObtenerListaDatos();
            ArchivoPDF NotaCreditoPDF = lista[fila - 1];
            Imprimir(NotaCreditoPDF.Id);
        }

        /// <summary>
        /// True from sending a print request until its response arrives; clicks in between are
        /// ignored.
        /// </summary>
        bool _imprimiendo = false;
        private void Imprimir(long id)
        {
            if (!_imprimiendo)
            {
                busy_nc.IsBusy = true;
                _imprimiendo = true;

                // Read before opening a browser window; when it is true, no window is opened.
                var popupBloqueo = VelleLio.Silverlight.Base.Tools.PopupBloqueados();

                new AjaxRequest
                {
                    Uri = "Ventas/ImprimirVentaPDF",
                    Params = new Dictionary<string, object> { { "idVenta", id } },
                    AjaxResponse = (ss, aa) =>
                    {
                        var result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);

                        _imprimiendo = false;
                        busy_nc.IsBusy = false;

                        if (result.success)
                        {
                            // The server message holds a path before any '|'; only that first part
                            // is appended to the server address.
                            string url = Tools.ServerUri() + result.message.Split('|')[0];

                            // Available screen size, used as the size of the opened window.
                            var anchoPantalla = decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availWidth").ToString());
                            var altoPantalla = decimal.Parse(System.Windows.Browser.HtmlPage.Window.Eval("screen.availHeight").ToString());
                            // ImprimirInterno is read by reflection from whatever the application
                            // type is; when the property is missing, the browser window path is
                            // used.
                            var seleccionoImpresionInterna = Application.Current.GetType().GetProperty("ImprimirInterno");
                            if (seleccionoImpresionInterna != null)
                            {
                                bool esImprimirInterno = (bool)seleccionoImpresionInterna.GetValue(Application.Current, null);
                                if (esImprimirInterno)
                                {
                                    string titulo = "Impresión Comprobante de VENTA";
                                    bool mostrarCerrar = false;
                                    VelleLio.Silverlight.Controls.ctrlPopupAyuda.Mostrar(url, null, null, true, (VelleLio.Silverlight.Controls.UserControlContainer)Application.Current.RootVisual, null, titulo, mostrarCerrar, null);
                                }
                                else if (!popupBloqueo)
                                    System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + url + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + altoPantalla + ",width=" + anchoPantalla + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                            }
                            else if (!popupBloqueo)
                                System.Windows.Browser.HtmlPage.Window.Eval("window.open(\"" + url + "\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + altoPantalla + ",width=" + anchoPantalla + ",toolbar=0,status=no,fullscreen=0,location=0\")");

                            // Runs after every successful response, whichever display path was
                            // taken or skipped.
                            MarcarComprobanteComoImpreso(id);
                        }
                        else
                            VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(result.message, VelleLio.Silverlight.Controls.enumTipoAlerta.Info);
                    }
                }.Request();
            }
        }
        /// <summary>
        /// Sends a request flagging the voucher as printed and ignores its response.
        /// </summary>
        private void MarcarComprobanteComoImpreso(long idComprobante = 0)
        {
            new AjaxRequest
            {
                Uri = "Ventas/MarcarComprobanteComoImpreso", Params = new Dictionary<string, object> { { "idComprobante", idComprobante }, { "esImpreso", true } },
                AjaxResponse = (s, a) => { }
            }.Request();
        }
    }
}

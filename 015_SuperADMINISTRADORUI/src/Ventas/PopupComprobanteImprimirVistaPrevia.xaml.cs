/*
 * Lets the user print or preview one sales document, identified by the id passed in, by choosing
 * option 1 (Imprimir) or 2 (Vista Previa) in a combo. Accepting sends the id and the chosen option
 * to the server's Ventas/ImprimirVentaSL action, which answers with a path to a PDF. The reply
 * handler then either opens that PDF in a screen-sized browser window or, for direct printing,
 * hands it to the silent-print helper. The combo is only filled in the Loaded handler, so the
 * popup must be loaded before accepting.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Collections.Generic;
using System.Windows.Browser;
using VelleLio.Silverlight.Base.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas {
    public partial class PopupComprobanteImprimirVistaPrevia : Popup {
        private long _idComprobante;
        private PaginaBase _paginaBase;
        /// <summary>
        /// When true, option 1 prints through the silent-print helper instead of opening a browser
        /// window; preview ignores this flag.
        /// </summary>
        private bool _esImpresionDirecta;

        public PopupComprobanteImprimirVistaPrevia(long idComprobante, PaginaBase paginaBase, bool esImpresionDirecta) {
            InitializeComponent();
            _idComprobante = idComprobante;
            _paginaBase = paginaBase;
            _esImpresionDirecta = esImpresionDirecta;
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            this.Loaded += new RoutedEventHandler(PopupComprobanteImprimirVistaPrevia_Loaded);
        }

        /// <summary>
        /// The combo is filled first so that setting SelectedId to 1 finds the Imprimir item, which
        /// means the popup opens with print preselected.
        /// </summary>
        private void PopupComprobanteImprimirVistaPrevia_Loaded(object sender, RoutedEventArgs e) {
            cargarComboImprimir();

            this.cboImprimir.Foco(1000);
            this.cboImprimir.SelectedId = 1;
        }

        void btnCancelar_Boton_Click(object sender, EventArgs e) {
            this.Close();
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e) {
            this.imprimirComprobante();
        }

        private void cargarComboImprimir() {
            ListaConsultaGenerica lista = new ListaConsultaGenerica() {
                new ConsultaGenerica() { Id = 1, Clave = "Imprimir", Nombre = "Imprimir", ClaveNombre = "Imprimir" },
                new ConsultaGenerica() { Id = 2, Clave = "Vista Previa", Nombre = "Vista Previa", ClaveNombre = "Vista Previa" }
            };

            this.cboImprimir.ItemsSource = lista;
        }

        /// <summary>
        /// SelectedId above zero means one of the two loaded options is chosen; otherwise an alert
        /// is shown and nothing is sent.
        /// </summary>
        private void imprimirComprobante() {
            if (cboImprimir.SelectedId > 0) {
                this.imprimirVistaPrevia();
            } else {
                CajaAlerta.Mostrar("Debe de indicar la opción de impresión", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, null);
            }
        }

        /// <summary>
        /// The server call sends the document id as idVenta and the combo id as tipo, and the busy
        /// indicator stays on until the reply arrives.
        /// </summary>
        private void imprimirVistaPrevia() {
            busy_impresion_vista_previa.IsBusy = true;
            new AjaxRequest {
                Uri = "Ventas/ImprimirVentaSL",
                Params = new Dictionary<string, object>() { { "idVenta", _idComprobante }, { "tipo", cboImprimir.SelectedId } },
                AjaxResponse = (s, a) => {
                    var response = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    busy_impresion_vista_previa.IsBusy = false;

                    // For print (id 1) the popup closes as soon as the reply arrives, before the
                    // result is checked, so an error alert for a print request appears after the
                    // popup is gone; preview keeps the popup open.
                    if (cboImprimir.SelectedId.Equals(1)) {
                        this.Close();
                    }

                    string path;
                    if (response.success) {
                        // response.message carries the file path relative to the server root
                        // without extension, and .pdf is appended below. screen.availHeight and
                        // availWidth are read so the new window fills the usable screen.
                        path = VelleLio.Silverlight.Base.Tools.ServerUri() + response.message;
                        decimal height = decimal.Parse(HtmlPage.Window.Eval("screen.availHeight").ToString());
                        decimal width = decimal.Parse(HtmlPage.Window.Eval("screen.availWidth").ToString());
                        if (cboImprimir.SelectedId > 1) {
                            HtmlPage.Window.Eval("window.open(\"" + path + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + height + ",width=" + width + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                        } else {
                            if (_esImpresionDirecta) {
                                Tools.ImpresionSileciosaDocumento(path + ".pdf", enumTiposDocumentos.Pdf, Tools.ServerUri() + "Ejecutables/KillAcroRd32.exe");
                            } else {
                                HtmlPage.Window.Eval("window.open(\"" + path + ".pdf\",\"ImpresionComprobante\",\"left=0,top=0,resizable=1,scrollbars=1,height=" + height + ",width=" + width + ",toolbar=0,status=no,fullscreen=0,location=0\")");
                            }
                        }
                    } else {
                        CajaAlerta.Mostrar(response.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null);
                    }
                }
            }.Request(busy_impresion_vista_previa, null);
        }
    }
}

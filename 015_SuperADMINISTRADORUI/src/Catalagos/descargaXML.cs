/*
 * Collects a date range, an emitted-or-received choice, issuer and receiver RFCs and a validate
 * flag, then posts them to Fiscal/DescargaXML and opens the file path the server returns in a
 * browser window. The Loaded handler wires the inputs, and the two RFC boxes choose their lookup
 * entity from the current direction. Pressing download first checks both dates, then locks the
 * button and starts listening on a socket session keyed by the uuid from the constructor, so
 * server progress text appears in the busy indicator. The response handler stops the socket and
 * unlocks the button before opening the result.
 */
#region Referencias
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base.Mensajes;
#endregion

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class descargaXML : Popup
    {
        /// <summary>
        /// Session id given to the socket reader. It is set once in the constructor and read on
        /// every download.
        /// </summary>
        string _uuid = "";
        public descargaXML(string uuid)
        {
            InitializeComponent();
            _uuid = uuid;
            Loaded += (descargaXML_Loaded);
        }

        private void descargaXML_Loaded(object sender, RoutedEventArgs e)
        {
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // With Emitidos checked the issuer is looked up among Empresa records and the receiver
            // among Cliente records. With Recibidos checked the issuer comes from Proveedor and
            // the receiver from Empresa.
            txtRFCEmisor.CajaTexto_KeyDown += (s, a) =>
            {
                if (chkEmitidos.IsChecked)
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtRFCEmisor, rfc: "Rfc");
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtRFCEmisor, rfc: "Rfc");
            };

            txtRFCReceptor.CajaTexto_KeyDown += (s, a) =>
            {
                if (chkEmitidos.IsChecked)
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtRFCReceptor, rfc: "Rfc");
                else
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtRFCReceptor, rfc: "Rfc");
            };

            btnDecargar.Boton_Click += btnDecargar_Boton_Click;

            // Both dates start on today, so a one-day range is ready without typing.
            txtfechaInicio.Fecha = txtfechaFin.Fecha = DateTime.Today;

            chkEmitidos.IsChecked = true;

            txtfechaInicio.Foco(50);

            // If the box reads unchecked here, it is set back to checked and both RFC fields are
            // cleared, because RFCs typed for one direction belong to other entity types.
            // Recibidos is unchecked in every case, so only this box ends up selected.
            chkEmitidos.Click += (s, a) =>
            {
                if (!chkEmitidos.IsChecked)
                {
                    chkEmitidos.IsChecked = true;
                    txtRFCEmisor.Text = txtRFCReceptor.Text = "";
                }

                chkRecibidos.IsChecked = false;
            };

            // Mirror of the Emitidos handler, so the two boxes work as an exclusive pair.
            chkRecibidos.Click += (s, a) =>
            {
                if (!chkRecibidos.IsChecked)
                {
                    chkRecibidos.IsChecked = true;
                    txtRFCEmisor.Text = txtRFCReceptor.Text = "";
                }

                chkEmitidos.IsChecked = false;
            };
        }

        /// <summary>
        /// Shows a starting message, then lets each socket callback replace it with the text it
        /// carries. Empty text leaves the last message in place, and if setting the text throws,
        /// the indicator is blanked instead.
        /// </summary>
        void LeerSocket(string sessionId)
        {
            busy.BusyContent = "Generando descarga";
            new Sockets.SocketService().IniciarLecturaSocket(sessionId, (sender, a) =>
            {
                if (!string.IsNullOrEmpty(sender.ToString()))
                {
                    try
                    {
                        busy.BusyContent = sender.ToString();
                    }
                    catch
                    {
                        busy.BusyContent = "";
                    }
                }
            });
        }
        /// <summary>
        /// Each missing date shows an alert whose callback puts focus back on the empty field, and
        /// the method returns without sending anything.
        /// </summary>
        void btnDecargar_Boton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtfechaInicio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha inicio.",
                                        enumTipoAlerta.Alerta,
                                        enumTipoSecuenciaBotones.Aceptar,
                                        (ss, aa) =>
                                        {
                                            txtfechaInicio.Foco(50);
                                        });
                return;
            }
            if (string.IsNullOrEmpty(txtfechaFin.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha fin.",
                                        enumTipoAlerta.Alerta,
                                        enumTipoSecuenciaBotones.Aceptar,
                                        (ss, aa) =>
                                        {
                                            txtfechaFin.Foco(50);
                                        });
                return;
            }

            // Locking the button keeps a second request from starting while this one runs. Only
            // the response handler unlocks it.
            busy.IsBusy = true;
            btnDecargar.IsEnabled = false;

            // Socket reading starts before the request, so progress from the server can arrive
            // while the request is still pending.
            LeerSocket(_uuid);

            // Dates go as yyyyMMdd, eight digits with no separators. The direction and the
            // validate option go as the checkbox values.
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Fiscal/DescargaXML",
                Params = new
                    Dictionary<string, object>
                {
                    {"fechaInicio", txtfechaInicio.Fecha.Value.ToString("yyyyMMdd")},
                    {"fechaFin", txtfechaFin.Fecha.Value.ToString("yyyyMMdd")},
                    {"emitido", chkEmitidos.IsChecked},
                    {"rfcEmisor", txtRFCEmisor.Text},
                    {"rfcReceptor", txtRFCReceptor.Text},
                    {"validar", chkValidar.IsChecked}
                },

                AjaxResponse = (s, a) =>
                {
                    new Sockets.SocketService().DetenerSocket();
                    busy.IsBusy = false;
                    btnDecargar.IsEnabled = true;
                    // The server returns a path relative to Tools.ServerUri(), which is prefixed
                    // here to build the address opened through the browser's window.open.
                    string Path = Tools.ServerUri() + a.Result;
                    HtmlPage.Window.Invoke("open", Path);
                    Tools.AbrirVisualizadorReporte(true);
                }
            };
            peticion.Request();
        }
    }
}

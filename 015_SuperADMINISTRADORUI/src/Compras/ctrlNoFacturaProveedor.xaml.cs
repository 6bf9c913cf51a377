/*
 * Asks for a supplier invoice number, optionally checks it with the server, and then reports the
 * result to the host through two events. When the text box raises its forward event,
 * BuscarFolioFacturaProveedor runs. If the text is empty or proveedorClave is 0, it accepts at
 * once without any request. Otherwise it sends the supplier, company, branch, folio and purchase
 * id to the server. If the server reports a failure, an alert lets the user accept the number
 * anyway or clear it and retry. The back event raises cancelarConversion and hides the control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class ctrlNoFacturaProveedor : UserControl
    {
        /// <summary>
        /// Subscribers receive the boxed enviarFoco flag as the sender, not this control.
        /// </summary>
        public event EventHandler cancelarConversion;
        /// <summary>
        /// Subscribers receive as sender an object[] whose single element is the invoice number
        /// text.
        /// </summary>
        public event EventHandler aceptarConversion;

        /// <summary>
        /// These values, proveedorClave and idCompra are sent to the server unchanged, so the host
        /// must set them before the user moves forward.
        /// </summary>
        public int idEmpresa;
        public int idSucursal;

        public int proveedorClave;
        public long idCompra;

        public ctrlNoFacturaProveedor()
        {
            this.InitializeComponent();
            txtNumeroFacturaProv.OnControlAdelante += new EventHandler(txtNumeroFacturaProv_OnControlAdelante);
            txtNumeroFacturaProv.OnControlAtras += new EventHandler(txtNumeroFacturaProv_OnControlAtras);
            txtNumeroFacturaProv.LostFocus += new RoutedEventHandler(txtNumeroFacturaProv_LostFocus);
            this.Loaded += new RoutedEventHandler(ctrlConversiones_Loaded);
        }

        private void txtNumeroFacturaProv_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        private void txtNumeroFacturaProv_OnControlAtras(object sender, EventArgs e)
        {
            // The host is notified before the control collapses, so its handler still sees the
            // control visible.
            CancelarConversion(true);
            this.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void txtNumeroFacturaProv_OnControlAdelante(object sender, EventArgs e)
        {
            // This callback runs only when the server lookup succeeds, and it accepts only a
            // non-empty number.
            BuscarFolioFacturaProveedor(new EventHandler((aa, ss) =>
            {
                if (!string.IsNullOrEmpty(txtNumeroFacturaProv.Text))
                {
                    Aceptar(new object[] { txtNumeroFacturaProv.Text });
                }
            }));
        }

        private void Aceptar(object[] obj)
        {
            if (this.aceptarConversion != null)
                this.aceptarConversion(obj, new EventArgs());


            // The control hides itself whether or not anyone handled the event.
            this.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void ctrlConversiones_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void BuscarFolioFacturaProveedor(EventHandler callback = null)
        {
            // With no text or no supplier, there is nothing to check, so the else branch accepts
            // directly, even with an empty number.
            if (!string.IsNullOrEmpty(txtNumeroFacturaProv.Text) && proveedorClave != 0)
            {
                // The box stays disabled while the request is pending so the folio cannot change
                // mid-check; the response handler re-enables it before anything else.
                txtNumeroFacturaProv.IsEnabled = false;

                new AjaxRequest
                {
                    Uri = "Compras/BuscarFolioFacturaProveedorSL",
                    Params = new Dictionary<string, object>
                    {
                        { "claveProveedor", proveedorClave },
                        { "idEmpresa", idEmpresa },
                        { "idSucursal", idSucursal },
                        { "FolioProveedor", txtNumeroFacturaProv.Text},
                        { "idCompra", idCompra}
                    },

                    AjaxResponse = (s, a) =>
                    {
                        txtNumeroFacturaProv.IsEnabled = true;

                        var resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (resultado.success == false)
                        {
                            // The failure message is split on commas. Parts 0 and 1 are parsed as
                            // integers and padded to three digits, for example "5" becomes "005".
                            // Part 2 is shown as the folio, and part 3 is inserted into the
                            // sentence.
                            CajaAlerta.Mostrar("La Factura del proveedor " + txtNumeroFacturaProv.Text + ", fue ingresada en la " + resultado.message.Split(',')[3] +
                                ",  Empresa: " + int.Parse(resultado.message.Split(',')[0]).ToString("000") + ", Sucursal: " + int.Parse(resultado.message.Split(',')[1]).ToString("000") +
                                ", Folio: " + resultado.message.Split(',')[2], enumTipoAlerta.Alerta,
                                     enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                                     {
                                         // The alert passes the pressed button as its sender.
                                         // Aceptar keeps the already registered number, and any
                                         // other choice clears the box and puts focus back on it.
                                         if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Aceptar)
                                         {
                                             Aceptar(new object[] { txtNumeroFacturaProv.Text });
                                         }
                                         else { txtNumeroFacturaProv.Text = ""; txtNumeroFacturaProv.Foco(0); }
                                     }, "", "_Aceptar", "_Si", "_No", "_Cancelar");
                        }
                        else
                        {
                            // A successful lookup does nothing further unless a callback was
                            // supplied.
                            if (callback != null)
                                callback(this, new EventArgs());
                        }
                    }
                }.Request();
            }
            else{
                Aceptar(new object[] { txtNumeroFacturaProv.Text });
            }
        }

        /// <summary>
        /// Any caller can raise this directly. The back handler always passes true.
        /// </summary>
        public void CancelarConversion(bool enviarFoco = true)
        {
            if (this.cancelarConversion != null)
                this.cancelarConversion(enviarFoco, new EventArgs());
        }
    }
}

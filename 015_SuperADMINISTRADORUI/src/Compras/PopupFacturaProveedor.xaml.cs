/*
 * A popup that asks for a replacement supplier invoice number for a given purchase. It posts the
 * number with the purchase's id, company, branch, series, folio and supplier id. A successful
 * response marks the popup accepted and closes it. The Closed handler then raises CerroVentana,
 * passing the entered text as sender when accepted and null otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupFacturaProveedor : Popup
    {
        public PopupFacturaProveedor(Compra comprobanteActual)
        {
            // Accepting reads _compra's Empresa, Sucursal and Proveedor, so those must be set.
            _compra = comprobanteActual;

            InitializeComponent();

            Loaded += new RoutedEventHandler(PopupObservacionesEnvioImportacion_Loaded);
        }

        public event EventHandler CerroVentana;

        private void PopupObservacionesEnvioImportacion_Loaded(object sender, RoutedEventArgs e)
        {
            // Buttons and Closed are wired in Loaded rather than in the constructor.
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            Closed += new EventHandler(PopupGenerarSeriesPorRango_Closed);

            txtFacturaProveedor.Foco(100);
        }

        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            // An empty number is not sent. Instead an alert appears, and closing it puts the
            // cursor back in the text box.
            if (!string.IsNullOrEmpty(txtFacturaProveedor.Text))
            {
                new AjaxRequest
                {
                    Uri = "Compras/ActualizarFactProv",
                    Params = {
                                 {"idCompra" ,_compra.Id }, 
                                 {"iEmpresa" ,_compra.Empresa.Id }, 
                                 {"iSucursal",_compra.Sucursal.Id }, 
                                 {"facturaProveedor" ,txtFacturaProveedor.Text},
                                 {"serie" ,_compra.Serie },
                                 {"folio" ,   _compra.Folio },
                                 {"idProveedor" ,   _compra.Proveedor.Id },
                                    },

                    AjaxResponse = (s, a) =>
                    {
                        // Set before Close because the Closed handler reads this flag.
                        _esAceptar = true;
                        Close();
                    },

                }.Request();
            }
            else
            {
                CajaAlerta.Mostrar("Debe Capturar la factura Proveedor con la que remplazara la anterior.",
                    enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Defecto, (aa, ee) =>
                    {
                        txtFacturaProveedor.Foco(1);
                    }, string.Empty);
            }

        }


        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = false;
            Close();
        }

        /// <summary>
        /// Tells the Closed handler whether to report the typed number or null.
        /// </summary>
        private bool _esAceptar;

        private Compra _compra;

        void PopupGenerarSeriesPorRango_Closed(object sender, EventArgs e)
        {
            // The event has no custom arguments. Subscribers read the invoice number from sender,
            // and null means cancelled.
            if (CerroVentana != null)
            {
                if (_esAceptar)
                    CerroVentana(txtFacturaProveedor.Text, new EventArgs());
                else
                    CerroVentana(null, new EventArgs());
            }
        }
    }
}

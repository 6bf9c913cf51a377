/*
 * Shows a list of payment-complement invoices in a popup grid: the constructor sets the grid's
 * entity and list types, fills it with the given list from a deferred callback, and the accept
 * button closes the popup.
 */
using System.Windows;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupFacturasComplementoPago : Popup
    {
        public PopupFacturasComplementoPago(ListaFacturaComplementoPago pago)
        {
            this.InitializeComponent();
            gridAnticipos.TipoEntidadCaptura = typeof(FacturaComplementoPago);
            gridAnticipos.TipoEntidadCapturaLista = typeof(ListaFacturaComplementoPago);
            // The data source is assigned inside the callback given to Tools.TimerUnaSolaVez, not
            // directly during construction.
            Tools.TimerUnaSolaVez(1000, (s, a) =>
            {
                gridAnticipos.FuenteDatos = pago;
            });
            btnAceptar.Boton_Click += (s, a) =>
            {
                Close();
            };
        }
    }
}

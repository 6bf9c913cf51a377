/*
 * Shows a popup whose grid edits a purchase-list detail and reports the outcome to whoever
 * subscribed to CerroVentana. The grid is bound to the object rebuilt from a JSON round trip of
 * the detail passed in. Accept and Cancel both close the popup first and then raise the event,
 * passing an object array as the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupPrioridadesSolicitudCompra : VelleLio.Silverlight.Controls.Popup
    {
        #region Eventos que se lanzan

        public event EventHandler CerroVentana;

        #endregion

        public PopupPrioridadesSolicitudCompra(ListaCompraDetalle detalle)
        {
            InitializeComponent();

            // The grid receives the object produced by serializing the incoming detail to JSON and
            // deserializing it back as a ListaCompraDetalle, not the reference the caller passed.
            ListaCompraDetalle _detalle = (ListaCompraDetalle)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaCompraDetalle), 
                VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(detalle));

            gridDetalle.FuenteDatos = _detalle;

            btnAceptar.Boton_Click += (s, a) =>
            {
                this.Close();
                // The sender is { true, grid rows }, so a handler reads index 0 for the outcome
                // and index 1 for the edited data.
                CerroVentana(new object[] { true, gridDetalle.ObtenerListaDatos()},new EventArgs());
            };

            btnCancelar.Boton_Click += (s, a) =>
            {                
                this.Close();
                // On cancel the sender holds only { false }, so a handler must check index 0
                // before reading index 1.
                CerroVentana(new object[] { false }, new EventArgs());
            };
        }
    }
}

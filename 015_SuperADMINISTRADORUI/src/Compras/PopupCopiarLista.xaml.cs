/*
 * Confirmation popup that, when closed through Aceptar, raises CerrarCargoPieza with a
 * JSON-serialized value as the sender. Closing through Cancelar raises nothing. Both buttons set
 * _esAceptar before calling Close, so the Closed handler can tell which one ended the popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Ventas;
using SuperADMINISTRADOR.UI.Compras.Clases;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupCopiarLista: Popup
    {
        /// <summary>
        /// Remains false unless Aceptar was pressed, so any other way of closing raises no event.
        /// </summary>
        bool _esAceptar = false;
        public event EventHandler CerrarCargoPieza;
 
        public PopupCopiarLista()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupCargosPieza_Loaded);

            btnCancelar.Boton_Click += (s, a) => { _esAceptar = false; this.Close(); };
            btnAceptar.Boton_Click += (s, a) => { _esAceptar = true; this.Close(); };
            this.Closed += new EventHandler(PopupComprobantePagos_Closed);
        }

        void PopupComprobantePagos_Closed(object sender, EventArgs e)
        {
            // The null check lets the popup be used with no subscriber.
            if (_esAceptar && CerrarCargoPieza != null)
            {
                CerrarCargoPieza(JsonManager.ConvertObjectToJSON(""), new EventArgs());
            }
        }

        void PopupCargosPieza_Loaded(object sender, RoutedEventArgs e)
        {
            var cargoporpieza = new ListaCargoFletePorPieza();

        }

        
    }
}

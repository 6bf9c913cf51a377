/*
 * Popup that captures a single reception number in txtOrden and reports, on close, whether it was
 * confirmed along with the entered text. The optional addenda argument only changes the title and
 * help text, and only for two recognized values. Confirmation happens only through txtOrden's
 * OnControlAdelante when the text is non-empty. Closing the popup any other way leaves _esAceptar
 * false, and the Closed handler raises CerroVentana in every case.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Services;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteExtra : VelleLio.Silverlight.Controls.Popup
    {
        #region Declaraciones
      
        /// <summary>
        /// This is set to true only when the user advances from a non-empty txtOrden. The Closed
        /// handler reads it to tell a confirm from a cancel.
        /// </summary>
        bool _esAceptar;

        #endregion

        #region Constructores

        public PopupComprobanteExtra(string addenda = "")
        {
            InitializeComponent();

            this.Loaded += PopupComprobanteExtra_Loaded;
            this.Closed += PopupComprobanteExtra_Closed;

            // The comparison is exact and case-sensitive. The default empty string matches neither
            // branch, so the title and help text stay unchanged.
            if (addenda == "Pepsico")
            {
                this.Titulo ="Id de la recepción";
                txtOrden.TextoAyuda = "Se utiliza para especificar el número con el cuál entra la mercancía al almacén. Este dato es proporcionado por PEPSICO al proveedor";
            }
            else if (addenda == "MovistarPedido")
            {
                this.Titulo = "Número de la recepción";
                txtOrden.TextoAyuda = "Se utiliza para especificar el número con el cuál entra la mercancía al almacén. Este dato es proporcionado por Movistar al proveedor";
            }

            txtOrden.OnControlAdelante += txtOrden_OnControlAdelante;
   
        }

        void txtOrden_OnControlAdelante(object sender, EventArgs e)
        {
            // Whitespace-only text counts as non-empty here, so it is accepted.
            if (!string.IsNullOrEmpty(txtOrden.Text))
            {
                _esAceptar = true;
                this.Close();
            }
            else
            {
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar("Debe de indicar un número de ticket", VelleLio.Silverlight.Controls.enumTipoAlerta.Error, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a) { txtOrden.Foco(); });
            }
        }

       

        #endregion
        
        public event EventHandler CerroVentana;

        void PopupComprobanteExtra_Closed(object sender, EventArgs e)
        {
          
             // The sender is an object[] with the bool confirmation flag at index 0 and the
             // entered text at index 1.
             CerroVentana(new object[]{ _esAceptar, txtOrden.Text}, new EventArgs());
        }

        void PopupComprobanteExtra_Loaded(object sender, RoutedEventArgs e)
        {
            txtOrden.Foco(700);

        }
    }
}

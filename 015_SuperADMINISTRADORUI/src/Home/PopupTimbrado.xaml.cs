/*
 * Shows a message popup, by default a notice about CFDI stamping with a suggestion to issue sales
 * notes, puts focus on Aceptar, and closes when Aceptar is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Home
{
    public partial class PopupTimbrado : Popup
    {
        public PopupTimbrado(string mensaje = "Se informa que por el momento no hay timbrado de CFDI, se recomienda emitir Notas de Ventas (tickets)")
        {
            InitializeComponent();

            txtMensaje.Text = mensaje;
            btnAceptar.Foco(50);
            btnAceptar.Boton_Click += (s,a) =>
                {
                    Close();
                };

            

        }
    }
}

/*
 * Shows a given message in a popup whose single accept button closes it.
 */
using System.Windows; 
using System.Windows.Controls; 
using System.Windows.Ink; 
using System.Windows.Media.Animation; 
using System.Windows.Threading;
using VelleLio.Silverlight.Controls; 
 
namespace SuperADMINISTRADOR.UI.Home 
{
    public partial class PopupMensaje : Popup
    {
        public PopupMensaje(string mensaje)
        {
            InitializeComponent();
            txtMensaje.Text = mensaje;
            btnAceptar.Foco(50);


            // Closing is the button's only action; the popup returns no result.
            btnAceptar.Boton_Click += (s, a) => Close();
        }
    }
}

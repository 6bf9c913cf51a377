/*
 * Drives a progress bar for sending a fixed number of emails. The constructor stores the total,
 * Loaded resets the bar to zero, and each assignment to Avance turns a count of sent items into a
 * percentage of that total.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupEnviarCorreosEstadoCuenta : VelleLio.Silverlight.Controls.Popup
    {
        int _numeroCorreos;
        public PopupEnviarCorreosEstadoCuenta(int numeroCorreos)
        {
            this.InitializeComponent();
            _numeroCorreos = numeroCorreos;
            this.Loaded += PopupEnviarCorreosEstadoCuenta_Loaded;
        }

        private void PopupEnviarCorreosEstadoCuenta_Loaded(object sender, RoutedEventArgs e)
        {
            this.barraProgreso.ValorProgreso = 0;
        }

        public int Avance
        {
            set
            {
                // The division is done in int before widening to double, so 3 of 7 gives 300 / 7 =
                // 42, not 42.86; a total of zero throws DivideByZeroException.
                double avance = (value * 100) / this._numeroCorreos;
                this.barraProgreso.ValorProgreso = avance;
            }
        }
    }
}

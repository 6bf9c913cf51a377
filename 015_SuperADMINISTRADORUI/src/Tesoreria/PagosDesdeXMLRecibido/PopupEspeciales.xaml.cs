/*
 * Shows a popup where the user enters percentages to apply to an invoice's subtotal and IVA, and
 * previews the resulting total. On accept, the two entries are saved to isolated storage and
 * parsed. They are then sent out through CerroVentana, and the next popup restores them.
 */
using VelleLio.Silverlight.Base;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Tesoreria.PagosDesdeXMLRecibido
{
    public partial class PopupEspeciales : VelleLio.Silverlight.Controls.Popup
    {

        /// <summary>
        /// Holds the last accepted entries as "subtotal|iva" text.
        /// </summary>
        const string _nombreArchivo = "xmlExpeciales.txt";


        /// <summary>
        /// Set only by Aceptar, so the Closed handler can tell an accept from any other close.
        /// </summary>
        bool _esAceptar = false;
        decimal _subtotalFactura = 0;
        decimal _ivaFactura = 0;


        /// <summary>
        /// The sender is an object[] of {accepted flag, subtotal percent, IVA percent}.
        /// </summary>
        public event EventHandler CerroVentana;

        public PopupEspeciales(decimal subtotalFactura, decimal IvaFactura, bool ocultar = false)
        {
            InitializeComponent();
            _subtotalFactura = subtotalFactura;
            _ivaFactura = IvaFactura;
            if (ocultar)
                lblmensaje.Visibility = lblTotal.Visibility = Visibility.Collapsed;
            txtSubtotal.LostFocus += (s, a) => CalcularTotales();
            txtIva.LostFocus += (s, a) => CalcularTotales();
            // Until a field loses focus, the label shows the full invoice amount, as if both
            // percentages were 100.
            lblTotal.Text = (_subtotalFactura + _ivaFactura).ToString("#,##0.00");
            btnCancelar.Boton_Click += (s, a) => { if (CerroVentana != null)CerroVentana(new object[] { false, 0, 0 }, new EventArgs()); this.Close(); };
            btnAceptar.Boton_Click += (s, a) => { _esAceptar = true; this.Close(); };

            Closed += (s, a) =>
            {
                if (!_esAceptar)
                    CerroVentana(new object[] { false, 0, 0 }, new EventArgs());
                else
                {
                    // Deleting before writing leaves only the latest pair in the file.
                    IsolatedStorage.BorrarArchivo(_nombreArchivo);
                    IsolatedStorage.GrabarArchivo(txtSubtotal.Text + "|" + txtIva.Text, _nombreArchivo);

                    decimal subtotal = txtSubtotal.Text == "" ? 0 : decimal.Parse(txtSubtotal.Text);
                    decimal iva = txtIva.Text == "" ? 0 : decimal.Parse(txtIva.Text);
                    CerroVentana(new object[] { true, subtotal, iva }, new EventArgs());
                }

            };

            txtSubtotal.Foco(500);

            // Restored values don't update the label until a field loses focus.
            var xml = IsolatedStorage.LeerArchivo(_nombreArchivo);
            if (!string.IsNullOrEmpty(xml))
            {
                var array = xml.Split('|');
                txtSubtotal.Text = array[0];
                txtIva.Text = array[1];
            }
        }


        private void CalcularTotales()
        {
            decimal subtotal = txtSubtotal.Text == "" ? 0 : decimal.Parse(txtSubtotal.Text);
            decimal iva = txtIva.Text == "" ? 0 : decimal.Parse(txtIva.Text);

            // Entries act as percentages capped at 100, with no lower bound.
            if (subtotal > 100) subtotal = 100;
            if (iva > 100) iva = 100;

            txtSubtotal.Text = subtotal.ToString();
            txtIva.Text = iva.ToString();

            // For example, an invoice subtotal of 1000 at 16 gives 160.00, and IVA of 160 at 50
            // gives 80.00, for a total of 240.00.
            decimal totalSub = Math.Round((_subtotalFactura * subtotal) / 100, 2);
            decimal totalIva = Math.Round((_ivaFactura * iva) / 100, 2);

            lblTotal.Text = (totalSub + totalIva).ToString("#,##0.00");
        }
    }
}

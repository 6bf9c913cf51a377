/*
 * Lets the user edit a replacement cost, shows a list price computed from it and a profit
 * percentage, and on accept posts cost, price, list and article id to the server. The constructor
 * stores the inputs and hooks Loaded. The Loaded handler fills the textbox, computes the first
 * price and wires the buttons. Losing focus recomputes the price, and closing raises CerroVentana
 * with the accept flag and the typed text.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupCambiarPrecioLista : Popup
    {
        /// <summary>
        /// Set only after Aceptar sends the request, so every other close reports false.
        /// </summary>
        private bool _esAceptar;
        private decimal _costoRep;
        private string _PorcUtilidadArt;
        private decimal precio = 0;
        private string _listaAmodifSubioCosto;
        private long _idArticulo;

        public event EventHandler CerroVentana;

        public PopupCambiarPrecioLista(decimal costoRep, string PorcUtilidadArt, string listaAmodifSubioCosto, long idArticulo)
        {
            // Required to initialize variables
            InitializeComponent();

            _costoRep = costoRep;
            _idArticulo = idArticulo;
            _listaAmodifSubioCosto = listaAmodifSubioCosto;
            _PorcUtilidadArt = PorcUtilidadArt;
            Loaded += PopupCapturaRetencionManual_Loaded;
        }

        void PopupCapturaRetencionManual_Loaded(object sender, RoutedEventArgs e)
        {
            txtImporte.Foco(150);
            txtImporte.Text = _costoRep.ToString();

            // The price makes the profit that percent of the selling price: cost 80 at 20% gives
            // 80 / 0.8 = 100. A percentage of 100 makes the divisor zero, and decimal division
            // then throws.
            precio = _costoRep / (1 - (decimal.Parse(_PorcUtilidadArt)) / 100);

            lblPreciosLista.Text = "% Utilidad = " + decimal.Parse(_PorcUtilidadArt).ToString("#0.00") + " Precio para lista = " + precio.ToString("#,##0.00");

            btnCancelar.Boton_Click += delegate { Close(); };
            txtImporte.LostFocus+=new RoutedEventHandler(txtImporte_LostFocus);
            Closed += PopupCapturaRetencionManual_Closed;

            btnAceptar.Boton_Click += delegate
            {
                // Only emptiness is checked; the price sent is whatever the last focus loss or the
                // load computed.
                if (string.IsNullOrEmpty(txtImporte.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar el importe de la retención.",
                        enumTipoAlerta.Informacion,
                        enumTipoSecuenciaBotones.Aceptar,
                        delegate { txtImporte.Foco(150); }, tamańoBoton: 270);
                }

                else
                {
                    // The popup closes right after sending, without waiting, and the empty
                    // response handler ignores the reply.
                    new AjaxRequest
                    {
                        Uri = "Compras/CambioPrecioListaDirectoEnCompra",
                        Params = new Dictionary<string, object> { 
                        { "CostoRep", _costoRep },{"PrecioLista", precio},
                        { "listaPrecio", _listaAmodifSubioCosto },{ "idArticulo", _idArticulo }},
                        AjaxResponse = delegate
                        {
                        }
                    }.Request();
                    _esAceptar = true;
                    Close();
                }
            };
        }
        void txtImporte_LostFocus(object sender, RoutedEventArgs e)
        {
            // An empty box counts as cost 0; text that is not a number makes decimal.Parse throw.
            _costoRep = string.IsNullOrEmpty(txtImporte.Text) ? 0 : decimal.Parse(txtImporte.Text);

            precio = _costoRep / (1 - (decimal.Parse(_PorcUtilidadArt)) / 100);

            lblPreciosLista.Text = "% Utilidad = " + decimal.Parse(_PorcUtilidadArt).ToString("#0.00") + " Precio para lista = " + precio.ToString("#,##0.00");
        
        }

        void PopupCapturaRetencionManual_Closed(object sender, EventArgs e)
        {
            // Listeners get an object array as the sender: the accept flag first, then the textbox
            // text as typed.
            CerroVentana(new object[] { _esAceptar, txtImporte.Text }, new EventArgs());
        }
    }
}

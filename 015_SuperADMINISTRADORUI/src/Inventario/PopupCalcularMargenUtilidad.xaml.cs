/*
 * Lets the user pick a profit margin for one article against its last purchase cost. The
 * constructor stores the company, branch, inventory account, article and incoming margin, then
 * asks the server for the cost. When the cost arrives, a suggested price is derived from the
 * incoming margin. Each time the price box loses focus, the margin is recomputed from that price.
 * Closing raises CerroVentana with the chosen margin as the sender argument: Cancel sends the
 * original margin, Accept sends whatever the margin box holds. A cost of zero or less shows an
 * alert and closes the popup.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupCalcularMargenUtilidad : Popup
    {
        private int _idEmpresa = 0;
        private int _idSucursal = 0;
        private int _idCuenta = 0;
        private long _idArticulo = 0;
        private decimal _costoActual = 0, _margenActual = 0;

        public event EventHandler CerroVentana;

        public PopupCalcularMargenUtilidad(int idEmpresa, int idSucursal, int idCuenta, long idArticulo, decimal margenActual = 0)
        {
            InitializeComponent();
            this.Loaded += PopupCalcularMargenUtilidad_Loaded;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCuenta = idCuenta;
            _idArticulo = idArticulo;
            _margenActual = margenActual;

            // The request is asynchronous, so this runs before Loaded and the response may arrive
            // later; until then _costoActual stays 0.
            ObtenerCostoActual();

            btnCancelar.Boton_Click += delegate
            {
                if (CerroVentana != null)
                    CerroVentana(_margenActual, new EventArgs());
                this.Close();
            };

            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);

            txtPrecio.LostFocus += delegate
            {
                CalcularMargen();
            };
        }

        private void PopupCalcularMargenUtilidad_Loaded(object sender, RoutedEventArgs e)
        {
            txtMargen.Text = _margenActual.ToString("#,##0.00");
        }

        private void ObtenerCostoActual()
        {
            busy.IsBusy = true;
            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Ventas/ObtenerCostoUltimaCompra";
            peticion.Params = new Dictionary<string, object>();
            peticion.Params.Add("idEmpresa", _idEmpresa);
            peticion.Params.Add("idSucursal", _idSucursal);
            peticion.Params.Add("idCuentaInventario", _idCuenta);
            peticion.Params.Add("idArticulo", _idArticulo);

            peticion.AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                busy.IsBusy = false;
                // The response body is parsed directly as a decimal, and any text that is not a
                // number throws here.
                _costoActual = decimal.Parse(a.Result);
                if (_costoActual > 0)
                {
                    txtCostoActual.Text = _costoActual.ToString();
                    // The price is derived only once the cost is known, so it can use the incoming
                    // margin; focus then moves to the price box for editing.
                    CalcularPrecio();
                    txtPrecio.Focus();
                }
                else
                {
                    CajaAlerta.Mostrar("El costo actual es de CERO, favor de revisar.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, delegate
                    {
                        this.Close();
                    });
                }
            };
            peticion.Request();
        }

        private void CalcularMargen()
        {
            decimal _nuevoPrecio = string.IsNullOrEmpty(txtPrecio.Text) ? 0 : decimal.Parse(txtPrecio.Text);
            if (_nuevoPrecio > 0)
            {
                // Margin as a fraction of price; for example, cost 80 and price 100 give 1 - 0.8 =
                // 0.2, shown as "20.00".
                decimal _nuevoMargen = 1 - (_costoActual / _nuevoPrecio);
                txtMargen.Text = (_nuevoMargen * 100).ToString("0.00####");
            }
        }

        private void CalcularPrecio()
        {
            // With a margin of 0 or less, the price box is left empty for the user to fill.
            if (_margenActual > 0)
            {
                decimal _porMargen = 100 - _margenActual;
                // Inverts the margin formula; for example, cost 80 and margin 20 give 8000 / 80 =
                // 100.
                decimal _precioObtenido = (_costoActual * 100) / (_porMargen);
                txtPrecio.Text = _precioObtenido.ToString("#,##0.00####");
            }
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                // The margin box holds a percentage, either formatted on load or recomputed from
                // the price, and that value is sent unchanged.
                decimal _nuevoMargen = string.IsNullOrEmpty(txtMargen.Text) ? 0 : decimal.Parse(txtMargen.Text);
                CerroVentana(_nuevoMargen, new EventArgs());
            }
            this.Close();
        }
    }
}

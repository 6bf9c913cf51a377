/*
 * Handles the reply to a string upload that checks a production order's quantity against the
 * pending invoice balance. A usable reply is a pipe-delimited record whose eighth field is the
 * order quantity. That quantity is compared with the balance raised by an optional excess
 * percentage, and is either warned about or copied into the quantity box. Any other reply is shown
 * as an alert, and the new action and button bar are turned off.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using System.Net;
using System.ServiceModel;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class ProduccionBatchConKityCostosIndirectos : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Valida la cantidad de la orden de produccion indicada contra el saldo pendiente de la factura
        /// </summary>
        private void ValidarCantidadOrdenProduccion_Completed(object sender, UploadStringCompletedEventArgs args)
        {
            EventHandler alCerrarAlerta = null;

            // The reply counts as data only when it is non-empty, is not the text "false" and does
            // not start with "Error"; anything else falls through to the alert below.
            if (!string.IsNullOrEmpty(args.Result) && args.Result != "false" && args.Result.Substring(0, 5) != "Error")
            {
                string[] campos = args.Result.Split(new char[] { '|' });
                decimal cantidadOrden = decimal.Parse(campos.GetValue(7).ToString());
                decimal factorExceder = 1m;

                if (_dPorcentajeExcederCantidadProducir > 0m)
                {
                    // Example: an excess of 10 gives a factor of 1.10, so a balance of 100 allows
                    // up to 110, and a quantity of 115 raises the warning.
                    factorExceder += _dPorcentajeExcederCantidadProducir / 100m;
                }

                if (_saldoPendienteFactura * factorExceder < cantidadOrden)
                {
                    string mensaje = "La Cantidad en la Orden Indicada [" + txtSerieOrdendeCompra.Text + txtFolioOrdendeCompra.Text + "] es mayor que el saldo en la Factura: " + _saldoPendienteFactura.ToString() + " , \n\nFavor de Verificar ó indicar otra Orden de Produccion";

                    if (alCerrarAlerta == null)
                    {
                        alCerrarAlerta = (s, e) =>
                        {
                            // Closing the warning puts focus back on the order series box so
                            // another order can be entered.
                            txtSerieOrdendeCompra.Foco(0);
                        };
                    }

                    CajaAlerta.Mostrar(mensaje, enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, alCerrarAlerta, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270d, null);
                }
                else
                {
                    txtCantidad.Text = campos.GetValue(7).ToString();
                }

                // Both outcomes store the field-eight quantity as the balance.
                _saldoPendienteFactura = decimal.Parse(campos.GetValue(7).ToString());
                busy_ProduccionUnitaria.IsBusy = false;
                return;
            }

            CajaAlerta.Mostrar(args.Result.Replace("Error la Orden de Producción indicada no es de Concreto o no Existe ", ""), enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270d, null);
            ctrlAP.OcultarNuevo();
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
            busy_ProduccionUnitaria.IsBusy = false;
        }
    }
}

/*
 * Validates the amount typed into the selected row of the cheque detail grid. It marks the row as
 * selected when the amount is nonzero and compares the amount with the row's balance. A smaller
 * amount is flagged as partial with a suggestion to settle it. A larger amount triggers an alert
 * and holds the grid's CancelarEdicion flag until the user accepts. An amount equal to the balance
 * adds no observation.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using SuperADMINISTRADOR.UI.Contabilidad;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Sockets;
using SuperADMINISTRADOR.UI.Servicios;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class EmitirComprobantesCheques : PaginaBase
    {
        private void ImporteComprobante_Cambiado(object s, EventArgs a)
        {
            ChequeDetalle _comprobante = (ChequeDetalle)gridComprobantes.ItemSeleccionado;

            // Column 11 holds the editable amount text box for the selected row.
            CajaTexto _txt = (CajaTexto)gridComprobantes.ObtenerControlColumna(11);


            // Text that cannot be parsed leaves the amount at 0, which deselects the row.
            decimal _importe = 0;
            decimal.TryParse(
                _txt.Text
                , out _importe);

            // The amount is compared after formatting to two decimals, so 0.004 becomes "0.00" and
            // the row is not selected.
            _comprobante.Seleccionado = _importe.ToString("0.00") != "0.00";

            if (_comprobante.Seleccionado)
            {
                // This comparison uses the unrounded amount. For example, 40 against a balance of
                // 100 is treated as partial.
                if (_importe < _comprobante.Saldo)
                {
                    // Avisar que es un pago parcial ¿Te gustaria liquidarlo?
                    AsignarObservacionesDetalle(gridComprobantes.IndiceSeleccionado - 1, "Parcial", "¿Liquidar?");
                }
                else if (_importe > _comprobante.Saldo)
                {
                    // Muestra Mensaje de error
                    CajaAlerta.Mostrar(
                                        "No se puede capturar un importe mayor.",
                                        enumTipoAlerta.Aceptar,
                                        enumTipoSecuenciaBotones.Aceptar,
                                        delegate(object ss, EventArgs aa)
                                        {
                                            // Once the alert is accepted, focus returns to the
                                            // amount box and the edit flag is cleared.
                                            _txt.Foco(1);
                                            gridComprobantes.CancelarEdicion = false;
                                        });
                    // The flag is set while the alert is open and cleared again in its callback.
                    gridComprobantes.CancelarEdicion = true;
                }
            }
        }
    }
}

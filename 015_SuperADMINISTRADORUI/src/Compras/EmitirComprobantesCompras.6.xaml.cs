/*
 * Runs the final checks before a purchase voucher is saved, then hands off to AntesGrabarEntidad.
 * The screen's configuration flags, the current voucher type in _tipodetipoComprobante and the
 * values in the controls and in ComprobanteActual decide which checks apply. The checks run in a
 * fixed order, and the first one that fails shows a CajaAlerta and returns. Its OK callback moves
 * focus to the control that needs fixing, so the user sees only one problem per attempt. Saving
 * goes ahead only after every check has passed, guardar is true and noGuardarOrden is false.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.CBFE;
using VelleLio.Silverlight.Controls.EditorHTML;
using VelleLio.Silverlight.Controls.MonthPicker;
using VelleLio.Silverlight.Controls.Resources;
using VelleLio.Silverlight.Controls.Timeline;
using VelleLio.ToolBar;
using Lite.ExcelLibrary.BinaryFileFormat;
using SLVisifire.Charts;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.CRM;
using SuperADMINISTRADOR.UI.Tablero2;
using SuperADMINISTRADOR.UI.UserControls;
using SuperADMINISTRADOR.UI.Core.ResultadoConsulta;
using SuperADMINISTRADOR.UI.VelleLioService;
using SuperADMINISTRADOR.UI.Authentication;
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Xml.Serialization;
using Divelements.SilverlightTools.Menus;
using System.Windows.Browser;
using Lite.Library;
using System.ServiceModel;
using System.Windows.Threading;
using System.ServiceModel.Channels;


namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        /// <summary>
        /// guardar lets the caller block the save even when every check passes, and noGuardarOrden
        /// turns a passing save into the message that purchase orders cannot be updated. Nothing is
        /// returned: the method either shows an alert or calls AntesGrabarEntidad.
        /// </summary>
        private void despuesdedarguardar(Boolean guardar, Boolean noGuardarOrden)
        {
            // Vehicle, driver, odometer, movement type and fuel capacity checks apply only to
            // counter-receipts (full or partial), purchases, expense purchases, service orders and
            // fuel loads.
            if(_tipodetipoComprobante==(int)enumTiposComprobantesInventario.CONTRARECIBO || _tipodetipoComprobante==(int)enumTiposComprobantesInventario.CONTRARECIBOPARCIAL ||
                _tipodetipoComprobante == (int)enumTiposComprobantesInventario.COMPRA || _tipodetipoComprobante == (int)enumTiposComprobantesInventario.COMPRAGASTOS ||
                _tipodetipoComprobante == (int)enumTiposComprobantesInventario.ORDENES_SERVICIO ||  _tipodetipoComprobante == (int)enumTiposComprobantesInventario.CARGACOMBUSTIBLE)
            {
                // A vehicle, driver or odometer value is required only when
                // _datosVehiculosObligatorio is set and the control is visible, so a hidden
                // control never blocks the save.
                if ( _datosVehiculosObligatorio && (cboVehiculo.SelectedId == 0 && cboVehiculo.Visibility == Visibility.Visible))
                {
                    CajaAlerta.Mostrar("Debe de capturar el Vehiculo.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { cboVehiculo.Foco(1); });
                    guardar = false;
                    return;

                }
                if (_datosVehiculosObligatorio && (cboChofer.SelectedId == 0 && cboChofer.Visibility == Visibility.Visible))
                {
                    CajaAlerta.Mostrar("Debe de capturar el Chofer.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { cboChofer.Foco(1); });
                    guardar = false;
                    return;

                }
                if (_datosVehiculosObligatorio && (string.IsNullOrEmpty(txtMarcador.Text) && txtMarcador.Visibility == Visibility.Visible) )
                {
                    CajaAlerta.Mostrar("Debe de capturar el Marcador.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { txtMarcador.Foco(1); });
                    guardar = false;
                    return;

                }
                // An empty odometer counts as 0. The check runs only for a new voucher (Id 0), so
                // editing an existing one skips it. Example: with _odometroOriginal 15000,
                // entering 15000 is rejected and 15001 passes.
                if ((string.IsNullOrEmpty(txtMarcador.Text)?0:decimal.Parse(txtMarcador.Text)) <= _odometroOriginal && txtMarcador.Visibility == Visibility.Visible && ComprobanteActual.Id==0)
                {
                    CajaAlerta.Mostrar("No puede ser igual ni menor, el marcador actual al marcador anterior.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { txtMarcador.Foco(1); });
                    guardar = false;
                    return;
                }
                // Unlike the vehicle fields, the movement type is required whenever the voucher
                // type matches, whatever the configuration flags say.
                if(cboTipoMov.SelectedId==0)
                {
                    CajaAlerta.Mostrar("Debe de capturar el Tipo Movimiento.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { cboTipoMov.Foco(1); });
                    guardar = false;
                    return;

                }
                // The litres to load are the sum of Cantidad1 over the detail lines plus the
                // approximate litres already in the tank. Example: lines of 30 and 10 plus 20 in
                // the tank give 60, which exceeds a capacity of 50.
                decimal cantidad = 0;
                foreach (var v in ComprobanteActual.Detalle)
                {
                    cantidad += v.Cantidad1;
                }
                if(!string.IsNullOrEmpty(txtLitrosAproxActual.Text))
                {
                    cantidad += int.Parse(txtLitrosAproxActual.Text);
                }
                // The capacity limit applies only when a capacity is known (greater than 0) and
                // the selected movement type is TANQUE.
                if (_capacidadCombustible > 0 && cantidad > _capacidadCombustible && _tipoMovimientoTipo == (int)enumTiposMovimientosCompra.TANQUE)
                {
                    CajaAlerta.Mostrar("La capacidad de litros del Vehículo es menor a la que se le quiere Cargar.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { cboVehiculo.Foco(1); });
                    guardar = false;
                    return;
                }
            }

            // When _movCXPFechaFacturaProv is set, the supplier invoice date is required, but only
            // for purchase entries and purchases.
            if(ComprobanteActual.FechaEmisionProveedor==null && _movCXPFechaFacturaProv)
           { 
               if (_tipodetipoComprobante == (int)enumTiposComprobantesInventario.ENTRADAPORCOMPRA || _tipodetipoComprobante == (int)enumTiposComprobantesInventario.COMPRA)
                {
                        CajaAlerta.Mostrar("Debe de capturar la fecha de Factura de Proveedor.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { txtFechaEmisionProv.Foco(1); });
                        guardar = false;
                        return;
                    }
                }
            if (_origenDestinoObligatorio)
            {
                if( cboOrigenDestino.SelectedId==0)
                {
                    CajaAlerta.Mostrar("Debe de capturar el orige y destino.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { cboOrigenDestino.Foco(1); });
                    guardar = false;
                    return;

                }
            }
            
            // This runs only when configured and when _comprobantesCopiar names the originating
            // voucher types. The voucher must then point to its origin, with branch, voucher,
            // series and folio all filled in. The message lists the allowed origin types.
            if(_NoGuardarSinCompOrigConfigurado && !string.IsNullOrEmpty(_comprobantesCopiar))
            {
                if(cboSucursalCopia.SelectedId==0 || cboComprobanteCopia.SelectedId == 0 || cboSerieCopia.SelectedId==0 || string.IsNullOrEmpty(txtFolioCopia.Text))
                {
                    CajaAlerta.Mostrar("No puede guardar el Comprobante sin relacionarlo con un Comprobante que lo origina("+ _comprobantesCopiar +").", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { txtFacturaProveedor.Foco(1); });
                    guardar = false;
                    return;

                }
            }
            
            if (_noCancelarConFechaMenorMayor && !string.IsNullOrEmpty(txtFechaCancelacion.Text))
            {
                // Both dates are formatted as day-month-year, so only the calendar day is compared
                // and the time of day is ignored. Fecha.Value is read once the text is non-empty.
                if (txtFechaCancelacion.Fecha.Value.ToString("ddMMyyyy") != DateTime.Now.ToString("ddMMyyyy"))
                {
                    CajaAlerta.Mostrar("No se puede cancelar el Comprobante con fecha diferente a la actual.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { txtFechaCancelacion.Foco(1); });
                    guardar = false;
                    return;
                }
            }
            
            // A credit note needs the supplier's credit-note folio, which is typed into
            // txtFacturaProveedor.
            if (_tipodetipoComprobante == (int)enumTiposComprobantesInventario.NOTADECREDITO)
            {
                if (txtFacturaProveedor.Text == "")
                {
                    CajaAlerta.Mostrar("Debe de capturar el Folio Nota de crédito.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { txtFacturaProveedor.Foco(1); });
                    guardar = false;
                    return;
                }
            }
            // With _noModificarEntradaPorCompra, an existing purchase entry or purchase cannot be
            // changed. Filling in a cancellation date is the only edit that gets past this check.
            if(ComprobanteActual.Id!=0 && _noModificarEntradaPorCompra )
            {
                if (_tipodetipoComprobante == (int)enumTiposComprobantesInventario.ENTRADAPORCOMPRA || _tipodetipoComprobante == (int)enumTiposComprobantesInventario.COMPRA)
                {
                    if(string.IsNullOrEmpty(txtFechaCancelacion.Text))
                    {
                   CajaAlerta.Mostrar("No se permite Actualizar las Compras.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { txtFacturaProveedor.Foco(1); });
                    guardar = false;
                    return;
                    }
                }
            }
            bool hayProveedorVacio = false; bool hayOrigenDestinoVacio = false;
            string renglones = "";
            // By C# precedence this reads as (several suppliers allowed and no header supplier) or
            // row-level origin/destination. The loop below collects both facts in a single pass.
            if (_capturarVariosProveedoresPorCompra && ComprobanteActual.Proveedor == null || _origenDestinoVehiculoDet)
            {
                for (int i = 0; i < ComprobanteActual.Detalle.Count; i++)
                {
                    // A missing origin/destination object and one with Id 0 both count as empty.
                    if (ComprobanteActual.Detalle[i].OrigenDestino == null)
                    {
                        hayOrigenDestinoVacio = true;
                    }
                    else if (ComprobanteActual.Detalle[i].OrigenDestino.Id == 0)
                    {
                        hayOrigenDestinoVacio = true;
                    }
                    // Only rows with a real article (Id not 0) need a supplier, so blank rows are
                    // ignored. renglones builds a 1-based row list for the message, for example
                    // "2,5," when the second and fifth rows lack a supplier.
                    if (ComprobanteActual.Detalle[i].Proveedor == null && ComprobanteActual.Detalle[i].Articulo.Id != 0)
                    {
                        hayProveedorVacio = true;
                        renglones += (i + 1) + ",";
                    }
                }
                // Per-row suppliers are enforced only when the voucher has no header supplier. A
                // header supplier covers every row.
                if (_capturarVariosProveedoresPorCompra && ComprobanteActual.Proveedor == null)
                {
                    if (hayProveedorVacio)
                    {
                        CajaAlerta.Mostrar("No se han asignado los proveedores a los siguientes renglones: " + renglones + ".", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { txtFacturaProveedor.Foco(1); });
                        guardar = false;
                        return;
                    }
                }
                if (_origenDestinoVehiculoDet)
                {
                    // The row-level origin/destination check is limited to the same voucher types
                    // as the vehicle checks above.
                    if (_tipodetipoComprobante == (int)enumTiposComprobantesInventario.CONTRARECIBO || _tipodetipoComprobante == (int)enumTiposComprobantesInventario.CONTRARECIBOPARCIAL ||
                    _tipodetipoComprobante == (int)enumTiposComprobantesInventario.COMPRA || _tipodetipoComprobante == (int)enumTiposComprobantesInventario.COMPRAGASTOS ||
                    _tipodetipoComprobante == (int)enumTiposComprobantesInventario.ORDENES_SERVICIO || _tipodetipoComprobante == (int)enumTiposComprobantesInventario.CARGACOMBUSTIBLE)
                    {
                        if (hayOrigenDestinoVacio)
                        {
                            CajaAlerta.Mostrar("No se asigno el origen destino a nivel renglon favor de Asignar.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { txtFacturaProveedor.Foco(1); });
                            guardar = false;
                            return;
                        }
                    }
                }
            }
            // A missing supplier delivery date is required for every voucher type except
            // quotations and the vehicle-related types listed. The alert's callback opens the
            // delivery popup instead of focusing a field.
            if(_fechaEntregaObligatoria)
            {
               if(ComprobanteActual.FechaEntrega==null)
               {
                   if(_tipodetipoComprobante!=(int)enumTiposComprobantesInventario.COTIZACION && _tipodetipoComprobante != (int)enumTiposComprobantesInventario.CONTRARECIBO && _tipodetipoComprobante != (int)enumTiposComprobantesInventario.CONTRARECIBOPARCIAL &&
                    _tipodetipoComprobante != (int)enumTiposComprobantesInventario.COMPRA && _tipodetipoComprobante != (int)enumTiposComprobantesInventario.COMPRAGASTOS &&
                    _tipodetipoComprobante != (int)enumTiposComprobantesInventario.ORDENES_SERVICIO && _tipodetipoComprobante != (int)enumTiposComprobantesInventario.CARGACOMBUSTIBLE)
                   {
                       CajaAlerta.Mostrar("Debe de asignar fecha de entrega del proveedor.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.ok, (aa, ss) => { AbrirPopupEntrega(null); });
                       guardar = false;
                       return;
                   }
               }
            }
            // By this point every validation has passed. guardar now reflects only what the caller
            // asked for.
            if (guardar)
            {
                if (!noGuardarOrden)
                {
                    // With accounting accounts managed or captured, a selected account must be at
                    // the last level, as reported by esUltimoNivel. When the account control
                    // returns Id 0, no account is chosen and the save proceeds without the level
                    // check.
                    if (_manejaCuentaContable || _capturaCuentaContable)
                    {
                        if (ctrlNivelCuenta.ObtenerIdSeleccionado(true) == 0)
                        {
                            AntesGrabarEntidad();
                        }
                        else
                        {
                            if (esUltimoNivel)
                            {
                                AntesGrabarEntidad();
                            }
                            else
                            {
                                // A non-leaf account only shows this alert and does not save.
                                // Picking a last-level account and saving again is needed.
                                CajaAlerta.Mostrar("Debe seleccionar la cuenta a ultimo nivel", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { ctrlNivelCuenta.Foco(1); });
                            }
                        }

                    }
                    else
                    {
                        AntesGrabarEntidad();
                    }
                }
                else
                {
                    // When noGuardarOrden is set, the save is refused here even though all checks
                    // passed.
                    CajaAlerta.Mostrar("No se permite Actualizar las Ordenes de Compra.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.ok, (aa, ss) => { txtFacturaProveedor.Foco(1); });
                }
            }
        }
    }
}

/*
 * Validates a cheque being issued to a supplier, builds its detail lines from the selected payable
 * documents, and hands the result to guardarCheque, or to the cancellation flow when a
 * cancellation date is filled in. Two paths run the same checks. The first runs when the amount
 * typed to pay differs from the amount already applied; it asks the user first and does the rest
 * inside the dialog callback. The second runs directly and splits each document's taxes in
 * proportion to the part being paid. The _grabando flag blocks a second save until the current one
 * ends or is abandoned.
 */
#region Using Directives   
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.AsistenteCompras;
using SuperADMINISTRADOR.UI.AyudaProcesos;
using SuperADMINISTRADOR.UI.Catalogos.Empresa;
using SuperADMINISTRADOR.UI.Compras.Pedidos;
using SuperADMINISTRADOR.UI.Compras.Proveedor;
using SuperADMINISTRADOR.UI.Compras.Proveedor.CuentasPagar;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.RecursosHumanos.Nomina;
using SuperADMINISTRADOR.UI.RecursosHumanos.Nomina.Idse;
using SuperADMINISTRADOR.UI.Reportes.Caja;
using SuperADMINISTRADOR.UI.Reportes.Catalogos;
using SuperADMINISTRADOR.UI.Reportes.Compras;
using SuperADMINISTRADOR.UI.Reportes.Contabilidad;
using SuperADMINISTRADOR.UI.Reportes.Tesoreria;
using SuperADMINISTRADOR.UI.Reportes.Tesoreria.Cheques;
using SuperADMINISTRADOR.UI.Resources;
using SuperADMINISTRADOR.UI.Tesoreria.ProveedorCuentaParaPago;
using SuperADMINISTRADOR.UI.Transporte.CartaPorte;
#endregion

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class EmitirComprobantesCheques : PaginaBase
    {
        #region Methods (1) 

        // Private Methods (1) 

        private void GuardarChequeClick(bool automatica = false)
        {
            // Switches the tab control back to its first page before validating, so any focus set
            // by the messages below lands on visible controls.
            tcCheques.SelectedIndex = 0;
            ComprobanteActual.TipoChequera = _tipo;
            bool abonoaTasa0 = false;
            // A chequebook with no treasury account cannot be posted. The user may open the
            // Chequera screen or go back to the chequebook combo. The method exits before
            // _grabando is set, so no flag needs clearing here.
            if (ComprobanteActual.Chequera.CuentaTesoreriaNivel == null)
            {
                CajaAlerta.Mostrar(
                    "La Chequera seleccionada no tienen cuenta Tesorería asignada, a la cual se afectará el cheque. ¿Desea editar la chequera?", enumTipoAlerta.Alerta,
                    enumTipoSecuenciaBotones.SiNo,
                    (s, a) => { if (s.Equals(enumTipoBotonAlerta.Si)) { Principal.AbrirPantalla("Chequera", null, null, "", false, true, null); } else { cboChequera.Foco(0); } });
                return;
            }
            // A policy number is required, and "0" counts as empty, unless monthly consecutive
            // numbering is active; in that case the number is left to the save.
            if (string.IsNullOrEmpty(txtNoPoliza.Text) || txtNoPoliza.Text == "0")
            {
                if (!_consecutivoMensual)
                {
                    CajaAlerta.Mostrar(
                        "Debe seleccionar el Número de la Póliza con la que se generará el Cheque Póliza", enumTipoAlerta.Error,
                        enumTipoSecuenciaBotones.Ninguna,
                        (s, a) => { txtNoPoliza.Foco(0); });
                    return;
                }
            }
            // Both are declared outside the dialog callbacks so the lambdas capture them;
            // seleccion is later read by callbacks that run after the detail lines are built.
            EventHandler accion = null;
            bool seleccion = false;

            // Re-entry guard: a click that arrives while a save is in progress is ignored. Every
            // path below that stops without reaching guardarCheque sets the flag back to false;
            // paths that call guardarCheque leave it set here.
            if (_grabando)
            {
                return;
            }
            else
            { _grabando = true; }

            //guardar		 
            #region abono < saldo
            decimal importe = !string.IsNullOrEmpty(txtAbonar.Text) ? decimal.Parse(txtAbonar.Text) : 0;
            // Empty text gives 0, and any non-positive value is also forced to 0. For example,
            // "-50" parses to -50 and then becomes 0, so it never triggers the mismatch check
            // below.
            importe = importe > 0 ? decimal.Parse(txtAbonar.Text) : 0;
            decimal importer = !string.IsNullOrEmpty(txtAbonado.Text) ? decimal.Parse(txtAbonado.Text) : 0;
            importer = importer > 0 ? decimal.Parse(txtAbonado.Text) : 0;

            // Only when both amounts are positive and differ, for example 1,000 to pay against 950
            // applied, does the user have to confirm. The flag set here stops the direct path at
            // the end of the method from also running.
            if (importe > 0 && importer > 0 && importe != importer)
            {
                abonoaTasa0 = true;
                CajaAlerta.Mostrar(
                    "El importe de los documentos seleccionados no corresponden al importe del Cheque. ¿Desea Continuar?", enumTipoAlerta.Error,
                    enumTipoSecuenciaBotones.AceptarCancelar,
                    (boton, ev) =>
                    {
                        // Cancel returns focus to the amount field and releases the save guard.
                        if ((enumTipoBotonAlerta)boton == enumTipoBotonAlerta.Cancelar)
                        {
                            txtAbonar.Foco(1);
                            _grabando = false;
                            return;
                        }
                        // These checks are the same as those on the direct path. They run only
                        // after the user accepts the mismatch. The balance check compares the
                        // displayed debit and credit totals as text and is skipped for automatic
                        // saves.
                        if (string.IsNullOrEmpty(txtFechaEmision.Text))
                        {
                            CajaAlerta.Mostrar("Debe de indicar la fecha del Cheque.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguna);
                            txtFechaEmision.Foco(1);
                            _grabando = false;
                            return;
                        }
                        if (ComprobanteActual.Proveedor == null)
                        {
                            CajaAlerta.Mostrar("Debe de indicar un Proveedor.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguna);
                            txtProveedor.Foco(1);
                            _grabando = false;
                            return;
                        }
                        if (lblAbonos.Text != lblCargos.Text && !automatica)
                        {
                            CajaAlerta.Mostrar("La poliza no esta cuadrada.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguna);
                            tcCheques.TabIndex = 1;
                            ctrlCaptura.IniciarEdicion(1);
                            _grabando = false;
                            return;
                        }
                        if (cboConceptoTesoreria.SelectedId == 0)
                        {
                            CajaAlerta.Mostrar("Debe de indicar el Concepto.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguna);
                            cboConceptoTesoreria.Foco(1);
                            _grabando = false;
                            return;
                        }

                        // Only rows that are marked as selected and have a positive payment become
                        // detail lines; seleccion records whether at least one did. On this path
                        // the tax fields are copied whole, with no proration.
                        ListaChequeDetalle filasLocal = _lfacturas;
                        ListaChequeDetalle dlocal = new ListaChequeDetalle();
                        foreach (ChequeDetalle item in filasLocal)
                        {
                            if (item.Abono > 0 && item.Seleccionado)
                            {
                                //Crear un nuevo Dt
                                ChequeDetalle dt = new ChequeDetalle();
                                // Company, branch and account are copied as new objects that carry
                                // only the Id; a row without an account gets account Id 0.
                                dt.Empresa = new EmpresaDTO { Id = item.Empresa.Id };
                                dt.Sucursal = new SucursalDTO { Id = item.Sucursal.Id };
                                dt.Cuenta = new CuentaDeCuentaPorPagar { Id = item.Cuenta == null ? 0 : item.Cuenta.Id };

                                //Prepoblamos algunas propiedades que no se ven en la vista (Estructura del detalle)
                                dt.Abono = item.Abono;
                                // The remaining balance is the document total minus this payment,
                                // for example 1,000 − 400 = 600.
                                dt.Saldo = item.Importe - item.Abono;
                                dt.Importe = item.Importe;
                                dt.FechaEmision = item.FechaEmision;
                                dt.FechaVence = item.FechaVence;
                                dt.Folio = item.Folio;
                                dt.Serie = item.Serie;
                                dt.IdCompra = item.IdCompra;
                                dt.FacturaProveedor = item.FacturaProveedor;
                                dt.IdProgramacionDetalle = item.IdProgramacionDetalle;

                                //Le enviamos el Id del Movimiento CXP Detalle
                                dt.IdMovimientoCXPDetalle = item.IdMovimientoCXPDetalle;

                                //Enviamos los montos del detalle Estructura del Detalle del cheque
                                dt.IvaGrabado = item.IvaGrabado;
                                dt.IvaRetenido = item.IvaRetenido;
                                dt.IsrRetenido = item.IsrRetenido;
                                dt.SubtotalTasa0 = item.SubtotalTasa0;
                                dt.SubtotalExento = item.SubtotalExento;
                                dt.Ieps = item.Ieps;
                                dt.SubTotal = item.SubTotal;
                                dt.Moneda = item.Moneda;
                                dt.TipoCambio = item.TipoCambio;
                                dt.Iva = item.Iva;
                                dt.SubtotalGrabado = item.SubtotalGrabado;
                                dt.Observacion = item.Observacion;

                                //Agrego el Detalle
                                dlocal.Add(dt);
                                seleccion = true;
                            }
                        }
                    //Si es una modificación
                    if (this.ComprobanteActual.Id != 0)
                    {
                            //Remuevo los detalles previos
                            while (this.ComprobanteActual.Detalle.Count() != 0)
                            {
                                // Each pass of the outer while removes the element at index 0 and
                                // then breaks, so the detail collection is emptied one item at a
                                // time before Clear. For an existing cheque the same collection
                                // object is kept and refilled, not replaced.
                                for (int i = 0; i < this.ComprobanteActual.Detalle.Count(); i++)
                                {
                                    this.ComprobanteActual.Detalle.Remove(this.ComprobanteActual.Detalle[i]);
                                    break;
                                }
                            }
                            this.ComprobanteActual.Detalle.Clear();
                            //Agrego los detalles locales
                            foreach (ChequeDetalle tds in dlocal)
                            {
                                this.ComprobanteActual.Detalle.Add(tds);
                            }

                        }
                            //Si es una inserción se asignan los detalles al cheque
                        else
                        {
                            // A new cheque (Id 0) simply takes the freshly built list.
                            this.ComprobanteActual.Detalle = dlocal;
                        }

                        // A filled cancellation date turns the save into a cancellation offer. The
                        // handler cancels only when the voucher's Estado is true; otherwise it
                        // reports that the voucher is already cancelled. It reads EsCancelarCeros
                        // from the sender, which it casts to CancelarComprobante.
                        if (!string.IsNullOrEmpty(txtFechaCancelacion.Text))
                        {
                            accion = (s, a) =>
                            {
                                if (ComprobanteActual.Estado)
                                {
                                    CancelarCheque(((CancelarComprobante)s).EsCancelarCeros);
                                }
                                else
                                {
                                    CajaAlerta.Mostrar(
                                        "¡No se puede Actualizar, el Comprobante ha sido Cancelado!.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Ninguna,
                                        delegate
                                        {
                                            busy_emitir_comprobantes_cheques.IsBusy = false;
                                            txtFolio.Foco(0);
                                        });
                                }
                            };
                            // The handler is passed to CrearOpcionCancelacion and the guard is
                            // released at once, because nothing is saved on this path.
                            CrearOpcionCancelacion(accion);
                            _grabando = false;
                            return;
                        }

                        // With no payable documents loaded, the loop above added nothing, so
                        // seleccion is false. A "Yes" to this prompt therefore always leads to the
                        // second "nothing selected" prompt before guardarCheque runs.
                        if (_lfacturas.Count == 0)
                        {
                            CajaAlerta.Mostrar(
                            "No se encontraron Comprobantes por pagar desea continuar?.", enumTipoAlerta.Error,
                            enumTipoSecuenciaBotones.SiNo,
                            (s, a) =>
                            {
                                if (s.Equals(enumTipoBotonAlerta.Si))
                                {
                                    if (!seleccion)
                                    {
                                        CajaAlerta.Mostrar(
                                            "¡No se ha seleccionado ningun comprobante por pagar! ¿desea continuar?.",
                                            enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.SiNo,
                                            (ss, aa) =>
                                            {
                                                if (ss.Equals(enumTipoBotonAlerta.Si))
                                                {
                                                    busy_emitir_comprobantes_cheques.IsBusy = false;
                                                    txtFolio.Foco(0);
                                                    guardarCheque(automatica);
                                                }
                                                else
                                                {
                                                    _grabando = false;
                                                }
                                            });
                                        return;
                                    }
                                    guardarCheque(automatica);
                                }
                                else
                                {
                                    // Declining sends the user back to the supplier field to pick
                                    // another supplier or load documents.
                                    txtProveedor.Foco(1);
                                    _grabando = false;
                                    return;
                                }
                            });
                            return;
                        }
                        //verificar Seleccion
                        if (!seleccion)
                        {
                            // When nothing is selected and both a payable account and a payable
                            // concept are configured, the user is warned that an advance to the
                            // supplier will be generated. Without that configuration the cheque is
                            // saved directly.
                            if (_cuentaCXP != 0 && _conceptoCXP != 0)
                            {
                                CajaAlerta.Mostrar(
                                "No a seleccionado ningún comprobante, se generará anticipo al Proveedor. \n\n¿Está seguro de continuar?",
                                    enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.SiNo,
                                    (ss, aa) =>
                                    {
                                        if (ss.Equals(enumTipoBotonAlerta.Si))
                                        {
                                            busy_emitir_comprobantes_cheques.IsBusy = false;
                                            txtFolio.Foco(0);
                                            guardarCheque(automatica);
                                        }
                                        else
                                        {
                                            _grabando = false;
                                        }
                                    });
                                return;
                            }
                            guardarCheque(automatica);
                            return;
                        }

                        // At least one document was selected, so the cheque is saved without
                        // further questions.
                        guardarCheque(automatica);
                    });
            }
            #endregion
            #region abono > saldo
            // Direct path, taken when no mismatch dialog was shown. It repeats the same
            // validations and then builds detail lines with prorated taxes.
            if (!abonoaTasa0)
            {
                if (string.IsNullOrEmpty(txtFechaEmision.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar la fecha del Cheque.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguna);
                    txtFechaEmision.Foco(1);
                    _grabando = false;
                    return;
                }
                if (ComprobanteActual.Proveedor == null)
                {
                    CajaAlerta.Mostrar("Debe de indicar un Proveedor.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguna);
                    txtProveedor.Foco(1);
                    _grabando = false;
                    return;
                }
                if (lblAbonos.Text != lblCargos.Text && !automatica)
                {
                    CajaAlerta.Mostrar("La poliza no esta cuadrada.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguna);
                    tcCheques.TabIndex = 1;
                    ctrlCaptura.IniciarEdicion(1);
                    _grabando = false;
                    return;
                }
                if (cboConceptoTesoreria.SelectedId == 0)
                {
                    CajaAlerta.Mostrar("Debe de indicar el Concepto.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Ninguna);
                    cboConceptoTesoreria.Foco(1);
                    _grabando = false;
                    return;
                }

                ListaChequeDetalle filas = _lfacturas;
                ListaChequeDetalle dl = new ListaChequeDetalle();
                foreach (ChequeDetalle item in filas)
                {
                    if (item.Abono > 0 && item.Seleccionado)
                    {
                        //Crear un nuevo Dt
                        ChequeDetalle dt = new ChequeDetalle();
                        dt.Empresa = new EmpresaDTO { Id = item.Empresa.Id };
                        dt.Sucursal = new SucursalDTO { Id = item.Sucursal.Id };
                        dt.Cuenta = new CuentaDeCuentaPorPagar { Id = item.Cuenta == null ? 0 : item.Cuenta.Id };

                        //Prepoblamos algunas propiedades que no se ven en la vista (Estructura del detalle)
                        dt.Abono = item.Abono;
                        dt.Saldo = item.Importe - item.Abono;
                        dt.Importe = item.Importe;
                        dt.FechaEmision = item.FechaEmision;
                        dt.FechaVence = item.FechaVence;
                        dt.Folio = item.Folio;
                        dt.Serie = item.Serie;
                        dt.IdCompra = item.IdCompra;
                        dt.FacturaProveedor = item.FacturaProveedor;
                        dt.IdProgramacionDetalle = item.IdProgramacionDetalle;

                        //Le enviamos el Id del Movimiento CXP Detalle
                        dt.IdMovimientoCXPDetalle = item.IdMovimientoCXPDetalle;
                        // Unlike the mismatch path, this path also carries AbonoLiquida and UUID
                        // onto the detail line.
                        dt.Moneda = item.Moneda;
                        dt.TipoCambio = item.TipoCambio;
                        dt.Iva = item.Iva;
                        dt.AbonoLiquida = item.AbonoLiquida;
                        dt.UUID = item.UUID;

                        //Enviamos la Observacion
                        dt.Observacion = item.Observacion;
                        // A full payment copies every tax and subtotal field unchanged; a partial
                        // payment scales each of them by the share of the total being paid.
                        if (dt.Abono == dt.Importe)
                        {
                            dt.IvaGrabado = item.IvaGrabado;
                            dt.IvaRetenido = item.IvaRetenido;
                            dt.IsrRetenido = item.IsrRetenido;
                            dt.SubtotalTasa0 = item.SubtotalTasa0;
                            dt.SubtotalExento = item.SubtotalExento;
                            dt.Ieps = item.Ieps;
                            dt.SubtotalGrabado = item.SubtotalGrabado;
                            dt.SubTotal = item.SubTotal;
                        }
                        else
                        {
                            // Share of the document paid, as a percentage. For example, Abono 580
                            // against Importe 1,160 gives 50.
                            decimal porciento = ((dt.Abono * 100) / dt.Importe);

                            if (item.IvaGrabado != 0)
                            {
                                // When IvaGrabadoOriginal is set, it is the base for the
                                // proration; otherwise the current IvaGrabado is used and recorded
                                // as the original on the new line. Example: original 160 at 25 %
                                // gives 40.
                                decimal IvaGrabado = porciento * (item.IvaGrabadoOriginal == 0 ? item.IvaGrabado : item.IvaGrabadoOriginal) / 100;
                                if (item.IvaGrabadoOriginal == 0)
                                {
                                    dt.IvaGrabadoOriginal = item.IvaGrabado;
                                }
                                else
                                {
                                    dt.IvaGrabadoOriginal = item.IvaGrabadoOriginal;
                                }
                                // Formatting with "#,##0.00####" and parsing back rounds the
                                // amount to at most six decimals. For example, 33.33333333 becomes
                                // 33.333333.
                                dt.IvaGrabado = decimal.Parse(IvaGrabado.ToString("#,##0.00####"));
                                // Iva on a partial line mirrors the prorated IvaGrabado, not the
                                // source row's Iva.
                                dt.Iva = dt.IvaGrabado;
                            }
                            if (item.IvaRetenido != 0)
                            {
                                // Retained VAT, retained ISR, zero-rate subtotal, exempt subtotal
                                // and IEPS are prorated from the row's current values only, with
                                // no original base. Example: IvaRetenido 16 at 50 % gives 8.
                                decimal IvaRetenido = porciento * item.IvaRetenido / 100;
                                dt.IvaRetenido = decimal.Parse(IvaRetenido.ToString("#,##0.00####"));
                            }
                            if (item.IsrRetenido != 0)
                            {
                                decimal IsrRetenido = porciento * item.IsrRetenido / 100;
                                dt.IsrRetenido = decimal.Parse(IsrRetenido.ToString("#,##0.00####"));
                            }
                            if (item.SubtotalTasa0 != 0)
                            {
                                decimal SubtotalTasa0 = porciento * item.SubtotalTasa0 / 100;
                                dt.SubtotalTasa0 = decimal.Parse(SubtotalTasa0.ToString("#,##0.00####"));
                            }
                            if (item.SubtotalExento != 0)
                            {
                                decimal SubtotalExento = porciento * item.SubtotalExento / 100;
                                dt.SubtotalExento = decimal.Parse(SubtotalExento.ToString("#,##0.00####"));
                            }
                            if (item.Ieps != 0)
                            {
                                decimal Ieps = porciento * item.Ieps / 100;
                                dt.Ieps = decimal.Parse(Ieps.ToString("#,##0.00####"));
                            }
                            // If Subtotal rounds to 0.00 while SubTotal does not, SubTotal is
                            // copied into Subtotal on the source row itself. This changes the row
                            // in _lfacturas before it is used as the proration base below.
                            if (item.Subtotal.ToString("0.00") == "0.00")
                            {
                                if (item.SubTotal.ToString("0.00") != "0.00")
                                {
                                    item.Subtotal = item.SubTotal;
                                }
                            }
                            if(item.Subtotal != 0)
                            {
                                // The same original-base rule as IVA applies: SubTotalOriginal is
                                // used when nonzero, otherwise Subtotal, and the base chosen is
                                // stored on the new line.
                                decimal SubTotal = porciento * (item.SubTotalOriginal == 0 ? item.Subtotal : item.SubTotalOriginal) / 100;
                                if (item.SubTotalOriginal == 0)
                                {
                                    dt.SubTotalOriginal = item.Subtotal;
                                }
                                else
                                {
                                    dt.SubTotalOriginal = item.SubTotalOriginal;
                                }
                                dt.SubTotal = decimal.Parse(SubTotal.ToString("#,##0.00####"));
                            }
                            if (item.SubtotalGrabado != 0)
                            {
                                // The taxed subtotal follows the same original-base rule, using
                                // SubtotalGrabadoOriginal when it is nonzero.
                                decimal SubTotalGrabado = porciento * (item.SubtotalGrabadoOriginal == 0 ? item.SubtotalGrabado : item.SubtotalGrabadoOriginal) / 100;
                                if (item.SubtotalGrabadoOriginal == 0)
                                {
                                    dt.SubtotalGrabadoOriginal = item.SubtotalGrabado;
                                }
                                else
                                {
                                    dt.SubtotalGrabadoOriginal = item.SubtotalGrabadoOriginal;
                                }
                                dt.SubtotalGrabado = decimal.Parse(SubTotalGrabado.ToString("#,##0.00####"));
                            }
                        }

                        dl.Add(dt);
                        seleccion = true;
                    }
                }
                //Si es una modificación
                if (this.ComprobanteActual.Id != 0)
                {
                    //Remuevo los detalles previos
                    while (this.ComprobanteActual.Detalle.Count() != 0)
                    {
                        // The same one-at-a-time emptying of the existing detail collection as on
                        // the mismatch path, followed by refilling it with the new lines.
                        for (int i = 0; i < this.ComprobanteActual.Detalle.Count(); i++)
                        {
                            this.ComprobanteActual.Detalle.Remove(this.ComprobanteActual.Detalle[i]);
                            break;
                        }
                    }
                    this.ComprobanteActual.Detalle.Clear();
                    //Agrego los detalles locales
                    foreach (ChequeDetalle tds in dl)
                    {
                        this.ComprobanteActual.Detalle.Add(tds);
                    }

                }
                    //Si es una inserción se asignan los detalles al cheque
                else
                {
                    this.ComprobanteActual.Detalle = dl;
                }

                // A filled cancellation date again turns the save into a cancellation offer, and
                // the guard is released immediately.
                if (!string.IsNullOrEmpty(txtFechaCancelacion.Text))
                {
                    accion = (s, a) =>
                    {
                        if (ComprobanteActual.Estado)
                        {
                            CancelarCheque(((CancelarComprobante)s).EsCancelarCeros);
                        }
                        else
                        {
                            CajaAlerta.Mostrar(
                                "¡No se puede Actualizar, el Comprobante ha sido Cancelado!.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Ninguna,
                                delegate
                                {
                                    busy_emitir_comprobantes_cheques.IsBusy = false;
                                    txtFolio.Foco(0);
                                });
                        }
                    };
                    CrearOpcionCancelacion(accion);
                    _grabando = false;
                    return;
                }

                // The advance question is asked only when the cheque is tied to neither petty-cash
                // details nor expenses; otherwise it is saved directly at the end.
                if (string.IsNullOrEmpty(ComprobanteActual.IdsDetalleCajaChica) && string.IsNullOrEmpty(ComprobanteActual.IdsGastos))
                {
                    //verificar Seleccion
                    if (!seleccion)
                    {
                        // With no document selected and both payable settings configured, the user
                        // chooses between saving with an advance, saving without one, and
                        // cancelling. The extra text arguments are passed to the dialog with it.
                        if (_cuentaCXP != 0 && _conceptoCXP != 0)
                        {
                            CajaAlerta.Mostrar(
                            "                 ¿Deseas generar anticipo al proveedor?                     ",
                                enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.SiNoCancelar,
                                (ss, aa) =>
                                {
                                    // "Yes" calls guardarCheque with true as the second argument
                                    // and "No" with false; "Cancel" returns to the supplier field
                                    // and releases the guard without saving.
                                    if (ss.Equals(enumTipoBotonAlerta.Si))
                                    {
                                        busy_emitir_comprobantes_cheques.IsBusy = false;
                                        guardarCheque(automatica, true);
                                        return;
                                    }
                                    if (ss.Equals(enumTipoBotonAlerta.Cancelar))
                                    {
                                        txtProveedor.Foco(1);
                                        _grabando = false;
                                        return;
                                    }
                                    if (ss.Equals(enumTipoBotonAlerta.No))
                                    {
                                        busy_emitir_comprobantes_cheques.IsBusy = false;
                                        guardarCheque(automatica, false);
                                    }
                                },
                                "", "_Aceptar", " Grabar y generar anticipo ", " Grabar y no generar anticipo ");
                            return;
                        }
                        guardarCheque(automatica);
                        return;
                    }

                    // At least one document is selected, so the cheque is saved without asking
                    // about an advance.
                    guardarCheque(automatica);
                    return;
                }
                // The cheque comes from petty cash or expenses, so it is saved without checking
                // the selection.
                guardarCheque(automatica);
            }
            #endregion
        }

        #endregion Methods 
    }
}

/*
 * Adds a freight-style extra charge to the current purchase voucher and runs the save-time
 * validations for the purchase-voucher screen. GuardarOtroCargo asks the cost service for
 * per-piece weight data, prices the charge from those units, and appends it to CargosExtras.
 * ValidarGuardarCompra checks the voucher in a fixed order and stops at the first failure, turning
 * the busy indicator off and focusing the offending control. If every check passes, it runs a
 * chain of asynchronous prompts and hands the result to the caller's save handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.CalcularCostosReference;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesCompras : PaginaBase
    {
        #region - Registrar Cargos Compra -
        /// <summary>
        /// Pricing happens inside the service callback, so the charge is only added once the volume
        /// data comes back.
        /// </summary>
        public void GuardarOtroCargo(OtroCargoCompra cargo, bool act, ListaOtrosCargosCompra lista)
        {
            // Declared outside the callback and summed inside it, so it holds the total for this
            // one call.
            var unidades = 0.0m;

            // Creates an empty Factura so the next line can read FechaProveedor without a null
            // check.
            if (this.ComprobanteActual.Factura == null)
                this.ComprobanteActual.Factura = new Proveedor();

            cargo.FechaFactura = this.ComprobanteActual.Factura.FechaProveedor;

            cargo.TipoCambio = this.ComprobanteActual.Proveedor.TipoCambio;

            // The reply's sender is a JSON string of per-piece freight rows for the voucher's
            // supplier and detail lines.
            new CalcularCostosClient().ObtenerVolumenTotalDeArticulo(ConstantesAplicacion.Instance.ClaveSesion, this.ComprobanteActual.Proveedor, this.ComprobanteActual.Detalle, (s, a) =>
            {
                var listapeso = (ListaCargoFletePorPieza)(VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(
                typeof(ListaCargoFletePorPieza), s.ToString()));

                var totalPeso = 0.0m;

                for (var x = 0; x < listapeso.Count; x++)
                {
                    totalPeso += listapeso[x].Importe;
                    // Units are weight-based. For example, rows of 10 pieces × 50 and 5 pieces ×
                    // 200 give 1500.
                    unidades += listapeso[x].ImportePorKilo * listapeso[x].Piezas;
                }   

                // The label is built before the fallback on the next line, so it shows
                // ImporteCargo as it was received. A zero Unidades is treated as 1 to avoid
                // dividing by zero.
                cargo.Nombre = cargo.Nombre + ": " + (unidades / (cargo.IdunidadMedida.Unidades == 0 ? 1 : cargo.IdunidadMedida.Unidades)) + " * "+cargo.ImporteCargo+" =";
                if (cargo.ImporteCargo == 0) cargo.ImporteCargo = cargo.ImporteToneladaValor;

                // Units divided by the unit-of-measure size, times the rate. For example, 1500
                // units with Unidades 1000 and rate 150 gives 1.5 × 150 = 225.
                _importeOtroCargo = (unidades / (cargo.IdunidadMedida.Unidades == 0 ? 1 : cargo.IdunidadMedida.Unidades)) * cargo.ImporteCargo;

                cargo.ImporteCargo = cargo.ImporteCargo;
                cargo.Subtotal = _importeOtroCargo;
                // Only Subtotal carries the amount. Iva and Total are set to zero, and those zeros
                // are copied to the new entry.
                cargo.Iva = 0;
                cargo.Total = 0;

                // The list is created only when act is false.
                if (!act)
                {
                    if (this.ComprobanteActual.CargosExtras == null)
                        this.ComprobanteActual.CargosExtras = new ListaCargoExtraCompra();
                }

                // Copies the charge's fields onto a new extra-charge entry and keeps the freight
                // rows with it, so the per-piece data goes with the voucher.
                var nuevo = new CargoExtraCompra();
                nuevo.CargoCompra = cargo;
                nuevo.Importe = _importeOtroCargo;
                nuevo.SubtotalGrabado = cargo.SubtotalGrabado;
                nuevo.SubtotalExento = cargo.SubtotalExento;
                nuevo.SubtotalTasa0 = cargo.SubtotalTasa0;
                nuevo.Factura = cargo.Factura;
                nuevo.IsrRetenido = cargo.IsrRetenido;
                nuevo.IvaRetenido = cargo.IvaRetenido;
                nuevo.IvaGrabado = cargo.IvaGrabado;
                nuevo.Proveedor = cargo.Proveedor;
                nuevo.Iva = cargo.Iva;
                nuevo.Total = cargo.Total;
                nuevo.Tasa = cargo.Tasa;
                nuevo.NoGeneraCartera = cargo.NoGeneraCartera;
                nuevo.NoAfectaCosto = cargo.NoAfectaCosto;
                nuevo.Cxp = cargo.Cxp;
                nuevo.Moneda = cargo.Moneda;
                nuevo.Subtotal = cargo.Subtotal;
                nuevo.TipoCambio = cargo.TipoCambio;
                nuevo.FechaFactura = cargo.FechaFactura;
                nuevo.CargoExtraCompraCategoria = cargo.CargoExtraCompraCategoria;
                nuevo.IdOtroCargo = cargo.IdOtroCargo;
                nuevo.ImporteToneladaValor = cargo.ImporteToneladaValor;
                nuevo.CargoFletePorPieza = listapeso;

                this.ComprobanteActual.CargosExtras.Add(nuevo);

                // Refreshes the charges grid, then recalculates costs with the same freight rows.
                MostrarGridOtrosCargos();
                CalcularCostos(listapeso, null);
            });
        }
        #endregion

        #region - Validar Guardado -
        /// <summary>
        /// guardarCompra runs only after every check below passes and every prompt in the final
        /// chain completes. Every failure path returns without calling it.
        /// </summary>
        private void ValidarGuardarCompra(bool esVistaPrevia, bool cancelarCeros, EventHandler guardarCompra)
        {
            // Fills in audit data before validating: the emission date becomes the default date,
            // and the logged-in user is set when there is no user or the voucher is new.
            if (!this.ComprobanteActual.UsuarioElaboraFecha.HasValue)
                this.ComprobanteActual.UsuarioElaboraFecha = this.txtFechaEmision.Fecha;

            if (this.ComprobanteActual.UsuarioElabora.Id == 0 || this.ComprobanteActual.Id == 0)
                this.ComprobanteActual.UsuarioElabora.Id = this.Principal.DatosConexion.idUsuario;

            // Only this failure turns the button bar back on, as well as clearing the busy
            // indicator.
            if (!ValidarPantalla())
            {
                this.Pbase.ObtenerBarraBotones().IsEnabled = true;
                this.busy_emitir_comprobantes_compras.IsBusy = false;
                return;
            }

            // Deserializes the stored JSON snapshot of the voucher, which is used later to spot
            // changes to the source documents.
            var compra = (Compra)JsonManager.ConvertJsonToObject(typeof(Compra), this.compraOriginal);

            // By operator precedence this means (_validarCuentaContable and type 30) or
            // _cuentaContableObligatoria.
            if (_validarCuentaContable && _tipodetipoComprobante == 30 || _cuentaContableObligatoria)
            {
                bool cuentaEncabezado = true;
                bool cuentaDetalle = true;

                // A header account is enough by itself. Without one, every detail row that has an
                // article (Id ≠ 0) must have its own account. Rows with no article are ignored.
                if (this.ComprobanteActual.IdCuentaContable == 0)
                {
                    cuentaEncabezado = false;
                    foreach (CompraDetalle detalle in this.ComprobanteActual.Detalle)
                    {
                        if (detalle.IdCuentaContable == 0 && detalle.Articulo.Id != 0)
                            cuentaDetalle = false;
                    }
                }

                if (!cuentaEncabezado && !cuentaDetalle)
                {
                    CajaAlerta.Mostrar("Debe indicar la cuenta contable", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (aaa, eee) =>
                    {
                        this.busy_emitir_comprobantes_compras.IsBusy = false;
                        this.txtProveedor.Foco(1);
                    });
                    return;
                }
            }

            // A cancellation date sends the save through the cancellation dialog, and the
            // remaining checks are skipped.
            if (!string.IsNullOrEmpty(this.txtFechaCancelacion.Text))
            {
                CrearOpcionCancelacion((s, a) =>
                {
                    // Estado true means the voucher is still active, so it can be cancelled.
                    // Otherwise it is already cancelled and only a warning is shown.
                    if (this.ComprobanteActual.Estado)
                    {
                        var strDetalle = ObtenerCadenaDetalle(cancelarCeros);
                        this.busy_emitir_comprobantes_compras.IsBusy = true;
                        CancelarCompra(((CancelarComprobante)s).EsCancelarCeros, strDetalle);
                        return;
                    }

                    CajaAlerta.Mostrar("No se puede Actualizar, el Comprobante ha sido Cancelado.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        this.busy_emitir_comprobantes_compras.IsBusy = false;
                        this.txtFolio.Foco(0);
                    });
                });
                return;
            }

            if (!ValidarPresupuestoContableAlGrabar())
            {
                this.busy_emitir_comprobantes_compras.IsBusy = false;
                return;
            }

            // Parsing the short date string of Now gives today at midnight, so only the calendar
            // day is compared. A failed check resets the date field to now.
            if (_noPermitirFechaMayorActual && DateTime.Parse(this.txtFechaEmision.Text) > DateTime.Parse(DateTime.Now.ToShortDateString()))
            {
                FechaDiasAnteriores = this.txtFechaEmision.Fecha = DateTime.Now;
                CajaAlerta.Mostrar("La fecha de emisión no puede ser mayor a la fecha actual", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (aaa, eee) =>
                {
                    this.busy_emitir_comprobantes_compras.IsBusy = false;
                    this.txtFechaEmision.Foco(1);
                });
                return;
            }

            if (_FechaEmisionNoMenorActual && DateTime.Parse(this.txtFechaEmision.Text) < DateTime.Parse(DateTime.Now.ToShortDateString()))
            {
                FechaDiasAnteriores = this.txtFechaEmision.Fecha = DateTime.Now;
                CajaAlerta.Mostrar("La fecha de emisión no puede ser menor a la fecha actual", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, (aaa, eee) =>
                {
                    this.busy_emitir_comprobantes_compras.IsBusy = false;
                    this.txtFechaEmision.Foco(1);
                });
                return;
            }

            // Applies to voucher types 30 and 10 when no header purchase account is chosen.
            if (_cuentaCompraObligatoria && (_tipodetipoComprobante == 30 || _tipodetipoComprobante == 10) && this.cboCuentaCompra.SelectedId == 0)
            {
                // Without per-row purchase accounts, a header account is required.
                if (!_solicitarCuentadeComprasPorRenglon)
                {
                    this.busy_emitir_comprobantes_compras.IsBusy = false;
                    CajaAlerta.Mostrar("Debe de indicar una Cuenta de Compra.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        this.guardandoCompra = false;
                        this.cboCuentaCompra.Foco(0);
                    });
                    return;
                }

                // Each row with an article needs a non-null purchase account with a non-zero Id.
                // An empty or null detail list passes.
                if (this.ComprobanteActual.Detalle != null && this.ComprobanteActual.Detalle.Count > 0)
                {
                    foreach (CompraDetalle detalle in this.ComprobanteActual.Detalle)
                    {
                        if (detalle.Articulo.Id == 0)
                            continue;

                        if (detalle.CuentadeCompraDetalle == null)
                        {
                            this.busy_emitir_comprobantes_compras.IsBusy = false;
                            CajaAlerta.Mostrar("Debe de indicar una Cuenta de Compra en cada detalle.\nó seleccionar una Cuenta a Nivel Encabezado.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                            {
                                this.guardandoCompra = false;
                                this.gridDetalle.Foco(150);
                            });
                            return;
                        }

                        if (detalle.CuentadeCompraDetalle.Id == 0)
                        {
                            this.busy_emitir_comprobantes_compras.IsBusy = false;
                            CajaAlerta.Mostrar("Debe de indicar una Cuenta de Compra en cada detalle.\nó seleccionar una Cuenta a Nivel Encabezado.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                            {
                                this.guardandoCompra = false;
                                this.gridDetalle.Foco(150);
                            });
                            return;
                        }
                    }
                }
            }

            // FechaEmision is read with .Value, so it must be set whenever a supplier invoice date
            // exists.
            if (_noCapturarFechaMenorFactProvAMesActual && this.ComprobanteActual.FechaEmisionProveedor.HasValue)
            {
                var fechaProveedor = this.ComprobanteActual.FechaEmisionProveedor.Value;
                var fechaEmision = this.ComprobanteActual.FechaEmision.Value;

                // The month comparison ignores the year, so the year check below covers earlier
                // years. For example, a December invoice for a January emission passes this test
                // (12 < 1 is false) but fails on the year.
                if (fechaProveedor.Month < fechaEmision.Month || fechaProveedor > fechaEmision)
                {
                    this.busy_emitir_comprobantes_compras.IsBusy = false;
                    CajaAlerta.Mostrar("Fecha de factura proveedor no puede ser menor al primero del mes actual, ni mayor a la fecha de entrada por compra.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        this.guardandoCompra = false;
                        this.txtFechaEmisionProv.Foco(0);
                    });
                    return;
                }

                if (fechaProveedor.Year < fechaEmision.Year)
                {
                    this.busy_emitir_comprobantes_compras.IsBusy = false;
                    CajaAlerta.Mostrar("Fecha de factura proveedor no puede ser menor al primero del mes actual.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        this.guardandoCompra = false;
                        this.txtFechaEmisionProv.Foco(0);
                    });
                    return;
                }
            }

            // Only existing vouchers are checked: the source-document folio and series must still
            // match the loaded snapshot.
            if (compra != null && this.ComprobanteActual.Id != 0)
            {
                if (compra.FolioDocumentoCopia != this.ComprobanteActual.FolioDocumentoCopia || compra.SerieDocumentoCopia != this.ComprobanteActual.SerieDocumentoCopia)
                {
                    this.busy_emitir_comprobantes_compras.IsBusy = false;
                    CajaAlerta.Mostrar("No se puede actualizar un comprobante si se modifico los comprobantes que la originaron.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                    {
                        this.guardandoCompra = false;
                        this.cboSucursalCopia.Foco(0);
                    });
                    return;
                }
            }

            // The steps run in order, each starting from the previous one's callback:
            // authorization, payment numbers, order contact, request priorities, platform date,
            // then billing data.
            SolitarAutorizacionGuardar(esVistaPrevia, (sen1, arg1) =>
            {
                AsignarNumeroPagos(0, (sen, arg) =>
                {
                    SolicitarContactoOrdenCompraA((ytr, mlou) =>
                    {
                        VerificarPrioridadesSolicitudCompra((ssasd, asdasd) =>
                        {
                            SolicitaFechaPlataforma(esVistaPrevia, (s_s, a_a) =>
                            {
                                // Passes the sender from the platform-date step and the event args
                                // from the billing-data step.
                                SolicitaDatosFacturacion(esVistaPrevia, (sFact, aFact) => guardarCompra(s_s, aFact));
                            });
                        });
                    });
                });
            });
        }
        #endregion
    }
}

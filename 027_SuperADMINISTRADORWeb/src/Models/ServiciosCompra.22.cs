/*
 * Turns a purchase into accounts-payable entries and keeps purchase orders' pending quantities and
 * status in step with what was received. ModificarCarteraProveedores picks the payable concept and
 * account from the purchase's voucher type and builds a header with
 * ParametrizarMovimientoCuentaPorPagar. It adds one detail per extra charge or affected purchase
 * through agregarCXPDetallePorCargoExtra, then saves or updates the header. In the non-detail
 * path, extra charges are written straight to tblMovimientosCXP and tblMovimientosCXPDetalle with
 * SQL. RegresarEstatusOrdenCompra and ModificarEstatusOrdenCompra add received quantities back to
 * order lines and write status and pending amounts, and GuardarMovimientoInventario persists an
 * inventory movement. The raw SQL runs on the transaction NHibernateHelper reports as current for
 * sm.currentDataBase, so it shares one unit of work with the ORM saves.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System;
    using System.Web;
    using System.Linq;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using log4net;
    using Spring.Context;
    using Spring.Transaction;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using System.Collections.Generic;

    public partial class ServiciosCompra : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Compra, long>
        , SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCompra
        ,VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SuperADMINISTRADOR.Core.Compra, long>
    {
        /// <summary>
        /// Builds and persists the payable movement for a purchase. facturaProvDetalle selects one
        /// of two paths: a detail path that attaches one detail per extra charge, or a general path
        /// that also looks up already-applied amounts, inserts extra charges by SQL and handles
        /// affected purchases. A non-empty fechaCancelacion marks the previous movement of idCompra
        /// as cancelled. If the voucher type has no payable concept or no payable account, nothing
        /// is built or saved.
        /// </summary>
        private void ModificarCarteraProveedores(Compra compra, string fechaCancelacion, long idCompra = 0, decimal ImpFact = 0, string numFacProv = "", bool pagoAut = false, bool facturaProvDetalle = false, string detalleRecorrer = "",
        ConceptoCargoAbonoCuentaPorPagar ccaAut = null, IList<MovimientoCXP> ListaMovCxpExistentes = null)
        {
            // The services are resolved by name from the Spring context on every call rather than
            // held in fields.
            IApplicationContext conexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosTipoComprobanteCompra serviciosTipoComprobanteCompra = (IServiciosTipoComprobanteCompra)conexto.GetObject("ServiciosTipoComprobanteCompra");
            IServiciosMovimientoCXP serviciosMovimientoCXP = (IServiciosMovimientoCXP)conexto.GetObject("ServiciosMovimientoCXP");
            IServiciosConceptoCargoAbonoCuentaPorPagar serviciosConceptoCargoAbonoCuentaPorPagar = (IServiciosConceptoCargoAbonoCuentaPorPagar)conexto.GetObject("ServiciosConceptoCargoAbonoCuentaPorPagar");
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)conexto.GetObject("ServiciosBaseDatos");
            // Raw SQL below is passed this transaction so its inserts commit or roll back together
            // with the movement saved through serviciosMovimientoCXP.
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Stays 0 unless MovimientoPorFacturaProveedor fills it in the general path, and is
            // passed to ParametrizarMovimientoCuentaPorPagar in both paths.
            decimal TotalImporteAplicado = 0;
            TipoComprobanteCompra tipoComprobanteCompra;
            tipoComprobanteCompra = serviciosTipoComprobanteCompra.FindById(compra.TipoComprobanteCompra.Id);
            // Concept precedence, from lowest to highest: the voucher type's ConceptoCXP, then the
            // advance-payment counter concept when pagoAut is set, then the purchase's own
            // Concepto when it has a prompt-payment percentage and days. The prompt-payment
            // concept is checked last, so it overrides the pagoAut choice.
            ConceptoCargoAbonoCuentaPorPagar conceptoCXP = tipoComprobanteCompra.ConceptoCXP;
            if (pagoAut)
            {
                conceptoCXP = tipoComprobanteCompra.ContraMovimientoCuentaXPagarPagoAnticipado;
            }
            CuentaDeCuentaPorPagar cxp = tipoComprobanteCompra.CXP;
            if (compra.Concepto != null && compra.PorcDescProntoPago != 0 && compra.NumDiasProntoPago != 0)
            {
                conceptoCXP = serviciosConceptoCargoAbonoCuentaPorPagar.FindById(compra.Concepto.Id);
            }

            // Remains null when either the concept or the account is missing, which skips every
            // save below.
            MovimientoCXP movimientoCXP = null;
            if (facturaProvDetalle)
            {
                if (conceptoCXP != null)
                {
                    if (cxp != null)
                    {
                        movimientoCXP = ParametrizarMovimientoCuentaPorPagar(compra, serviciosMovimientoCXP, conceptoCXP, cxp, TotalImporteAplicado, ImpFact, numFacProv, pagoAut, facturaProvDetalle, detalleRecorrer, ccaAut);
                        if (tipoComprobanteCompra.GeneraCarteraCargoExtra)
                        {
                            if (compra.CargosExtras != null && compra.CargosExtras.Count > 0)
                            {
                                // cont must advance in step with the foreach, because
                                // agregarCXPDetallePorCargoExtra reads
                                // compra.CargosExtras[contador] by index. In this path every extra
                                // charge gets a detail; NoGeneraCartera is only checked in the
                                // general path.
                                int cont = 0;
                                foreach (CargoExtraCompra item in compra.CargosExtras)
                                {
                                    CargoExtraCompra actual = item;
                                    MovimientoCXPDetalle cxpDetalle = agregarCXPDetallePorCargoExtra(compra, conceptoCXP, cxp, cont, fechaCancelacion);
                                    cxpDetalle.MovimientoCXP = movimientoCXP;
                                    movimientoCXP.MovimientosCXPDetalles.Add(cxpDetalle);
                                    cont++;
                                }
                            }
                        }
                        // With CancelarCeros the built movement is updated in place. Otherwise the
                        // previous movement is marked cancelled first and then the new one is
                        // saved.
                        if (compra.CancelarCeros && movimientoCXP != null)
                        {
                            serviciosMovimientoCXP.Update(movimientoCXP);
                        }
                        else
                        {
                            if (fechaCancelacion != "" || compra.FechaCancelacion != null)
                            {
                                // The purchase's own FechaCancelacion, formatted dd/MM/yyyy, takes
                                // priority over the string argument.
                                UpdateMovimientoaCancelado(serviciosTipoComprobanteCompra, serviciosMovimientoCXP, idCompra, compra.FechaCancelacion != null ? compra.FechaCancelacion.Value.ToString("dd/MM/yyyy") : fechaCancelacion);
                            }
                            serviciosMovimientoCXP.Save(movimientoCXP);
                        }
                    }
                }

            }
            else
            {
                if (conceptoCXP != null)
                {
                    if (cxp != null)
                    {
                        // This brace-less if governs only the inner if. The
                        // ParametrizarMovimientoCuentaPorPagar call below runs whether or not a
                        // cancellation date was given.
                        if (String.IsNullOrEmpty(fechaCancelacion))
                            if (!String.IsNullOrEmpty(compra.FacturaProveedor))
                            {
                                // Fills TotalImporteAplicado through the out parameter with what
                                // is already applied to this supplier invoice, serie and folio.
                                serviciosMovimientoCXP.MovimientoPorFacturaProveedor(compra.Empresa.Id, compra.Sucursal.Id, compra.FacturaProveedor, compra.Serie, compra.Folio, compra.Proveedor.Id, out TotalImporteAplicado, compra.Id, ListaMovCxpExistentes);
                            }
                        movimientoCXP = ParametrizarMovimientoCuentaPorPagar(compra, serviciosMovimientoCXP, conceptoCXP, cxp, TotalImporteAplicado, ImpFact, numFacProv, pagoAut, false, "", ccaAut);
                        if (tipoComprobanteCompra.GeneraCarteraCargoExtra)
                        {
                            if (compra.CargosExtras != null)
                            {
                                if (compra.CargosExtras.Count > 0)
                                {
                                    int cont = 0;
                                    foreach (CargoExtraCompra item in compra.CargosExtras)
                                    {
                                        CargoExtraCompra actual = item;
                                        // Charges flagged NoGeneraCartera produce no payable rows
                                        // at all.
                                        if (!actual.NoGeneraCartera)
                                        {
                                            #region CxP CargoExtra
                                            // Stays 0 if the identity query below returns null,
                                            // and the detail insert then uses 0 as
                                            // idMovimientoCXP.
                                            Int32 idMovimiento = 0;
                                            // The next clave is max(clave)+1 within the company,
                                            // branch, idTipoPoliza 2, and the month and year of
                                            // the charge's FechaFactura, or of the purchase's
                                            // FechaEmision when FechaFactura is missing. For
                                            // example, a highest clave of 41 for that month gives
                                            // 42.
                                            object nuevaClave = serviciosBaseDatos.ExecuteScalar(transaccion, string.Format("select max(clave)+1 from tblMovimientosCXP as m where idEmpresa ={0} and idSucursal = {1}  and m.idTipoPoliza = 2 and month (fecha) = {2} and year(fecha) = {3}",
                                                        compra.Empresa.Id, compra.Sucursal.Id, !actual.FechaFactura.HasValue ? compra.FechaEmision.Value.Month : actual.FechaFactura.Value.Month, !actual.FechaFactura.HasValue ? compra.FechaEmision.Value.Year : actual.FechaFactura.Value.Year));
                                            // With no rows for that month, max returns SQL NULL,
                                            // which comes back as DBNull. DBNull converts to an
                                            // empty string, so numbering restarts at 1.
                                            if (string.IsNullOrEmpty(nuevaClave.ToString()))
                                            {
                                                nuevaClave = 1;
                                            }
                                            // Inserts the header with the same year, month, tipo
                                            // and clave used for numbering. The date is rendered
                                            // dd-MM-yyyy and converted with style 103 for both
                                            // fecha and hora. The trailing SELECT @@IDENTITY
                                            // returns the new header id to ExecuteScalar.
                                            string sql = string.Format("insert tblMovimientosCXP (idEmpresa,idSucursal,anio,mes,idTipoPoliza,clave,fecha,hora,codigoUsuario) values({0},{1},{2},{3},{4},{5},convert(datetime,'{6}',103),convert(smalldatetime,'{7}',103),{8}) SELECT @@IDENTITY",
                                                        compra.Empresa.Id,
                                                        compra.Sucursal.Id,
                                                        !actual.FechaFactura.HasValue ? compra.FechaEmision.Value.Year : actual.FechaFactura.Value.Year,
                                                        !actual.FechaFactura.HasValue ? compra.FechaEmision.Value.Month : actual.FechaFactura.Value.Month,
                                                        2,
                                                        nuevaClave,
                                                        !actual.FechaFactura.HasValue ? compra.FechaEmision.Value.ToString("dd-MM-yyyy") : actual.FechaFactura.Value.ToString("dd-MM-yyyy"),
                                                        !actual.FechaFactura.HasValue ? compra.FechaEmision.Value.ToString("dd-MM-yyyy") : actual.FechaFactura.Value.ToString("dd-MM-yyyy"),
                                                        sm.idUsuario);
                                            object valor = serviciosBaseDatos.ExecuteScalar(transaccion, sql);
                                            if (valor != null)
                                            {
                                                idMovimiento = Int32.Parse(valor.ToString());
                                            }
                                            // Placeholder {6}, the charge's Total, fills
                                            // importeAbono, importePagar and importeFactura.
                                            // Placeholder {12}, the exchange rate, fills both
                                            // tipoCambio and impMonedaExtranjera. formaPago,
                                            // cargoAbono, movimientoAutomatico, orden and
                                            // docuAfectaNumero are fixed literals. The concept is
                                            // always the voucher type's ConceptoCXP, not the
                                            // conceptoCXP chosen above. The due date tries
                                            // FechaFacturaVence, then FechaFactura, then
                                            // FechaEmision. Supplier and currency fall back to the
                                            // purchase's own values when the charge has none.
                                            string sqlDetalle = string.Format("insert tblMovimientosCXPDetalle(idMovimientoCXP,idcxp,idProveedor,idConceptoCargoAbonoCXP,docuSerie,docuNumero,movimientoAutomatico,importeAbono,Subtotal,fechaVencimiento,importePagar,formaPago,idCompra,idUsuario,idMoneda,importeFactura,tipoCambio,subtotalGrabado,ivaGrabado,ivaRetenido,isrRetenido,subtotalTasa0,subtotalExento,ieps,orden,cargoAbono,facturaProveedor,Iva,impMonedaExtranjera,docuAfectaNumero,UUID) values({0},{1},{2},{3},'{4}',{5},1,{6},{7},'{8}',{6},'CargoExtra',{9},{10},{11},{6},{12},{13},{14},{15},{16},{17},{18},0,1,'A','{19}',{20},{12},0,'{21}');",
                                                       idMovimiento,
                                                       actual.Cxp.Id,
                                                        actual.Proveedor == null ? compra.Proveedor.Id : actual.Proveedor.Id,
                                                        compra.TipoComprobanteCompra.ConceptoCXP.Id,
                                                        EscaparTextoSql(compra.Serie),
                                                        compra.Folio,
                                                        actual.Total,
                                                        actual.Subtotal,
                                                        !actual.FechaFacturaVence.HasValue ? !actual.FechaFactura.HasValue ? compra.FechaEmision.Value.ToString("yyyyMMdd") : actual.FechaFactura.Value.ToString("yyyyMMdd") : actual.FechaFacturaVence.Value.ToString("yyyyMMdd"), //fechaVencimiento
                                                        compra.Id,
                                                        sm.idUsuario,
                                                        actual.Moneda == null ? compra.Moneda.Id : actual.Moneda.Id,
                                                        actual.Moneda == null ? compra.TipoCambio : actual.TipoCambio, //tipoCambio
                                                        actual.SubtotalGrabado,
                                                        actual.IvaGrabado,
                                                        actual.IvaRetenido,
                                                        actual.IsrRetenido,
                                                        actual.SubtotalTasa0,
                                                        actual.SubtotalExento,
                                                        EscaparTextoSql(actual.Factura),
                                                        actual.Iva,
                                                        !String.IsNullOrEmpty(actual.UUID)?EscaparTextoSql(actual.UUID):""
                                                        );

                                            serviciosBaseDatos.ExecuteNonQuery(sqlDetalle, transaccion);
                                            #endregion
                                        }
                                        cont++;
                                    }
                                }
                            }
                        }
                        // For voucher type clave 50, one detail is added per affected purchase.
                        // compra.AfectaSerie and AfectaFolio are overwritten on each pass, so
                        // after the loop they hold the last item's values.
                        if (tipoComprobanteCompra.Tipo.Clave == 50)
                        {
                            if (compra.CompraAfecta != null)
                            {
                                if (compra.CompraAfecta.Count > 0)
                                {
                                    // cont indexes CompraAfecta, which
                                    // agregarCXPDetallePorCargoExtra reads when CargosExtras is
                                    // null or renders as an empty string. Otherwise it reads
                                    // CargosExtras[cont].
                                    int cont = 0;
                                    foreach (CompraAfecta item in compra.CompraAfecta)
                                    {
                                        compra.AfectaSerie = item.Serie;
                                        compra.AfectaFolio = item.Folio;
                                        MovimientoCXPDetalle cxpDetalle = agregarCXPDetallePorCargoExtra(compra, conceptoCXP, cxp, cont, fechaCancelacion);
                                        if (!cxpDetalle.FechaVencimiento.HasValue)
                                        {
                                            // A detail with no due date takes the header's Fecha.
                                            cxpDetalle.FechaVencimiento = movimientoCXP.Fecha;
                                        }
                                        cxpDetalle.MovimientoCXP = movimientoCXP;
                                        movimientoCXP.MovimientosCXPDetalles.Add(cxpDetalle);
                                        cont++;
                                    }
                                }
                            }
                        }
                        // A movement that already has an Id is updated, and a new one is saved.
                        // Cancelling the previous movement happens after the save here, whereas
                        // the detail path cancels before saving.
                        if (compra.CancelarCeros && movimientoCXP != null && movimientoCXP != null && movimientoCXP.Id != 0)
                        {
                            serviciosMovimientoCXP.Update(movimientoCXP);
                        }
                        else
                        {
                            if (movimientoCXP.Id != 0)
                            {
                                serviciosMovimientoCXP.Update(movimientoCXP);
                            }
                            else
                            {
                                serviciosMovimientoCXP.Save(movimientoCXP);
                            }
                            if (fechaCancelacion != "")
                                UpdateMovimientoaCancelado(serviciosTipoComprobanteCompra, serviciosMovimientoCXP, idCompra, fechaCancelacion);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted T-SQL literal; for example
        /// A'B becomes A''B. Null is returned as null, which string.Format renders as an empty
        /// string.
        /// </summary>
        private static string EscaparTextoSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Builds one unsaved payable detail for the item at position contador. When
        /// compra.CargosExtras is non-null and renders as a non-empty string, the item is an extra
        /// charge. Otherwise it is an entry of compra.CompraAfecta. Related objects are set as new
        /// instances carrying only an Id. A cancellation date flips positive amounts negative, and
        /// a clave 50 voucher type makes the detail a charge with taxes summed from the purchase
        /// lines.
        /// </summary>
        public MovimientoCXPDetalle agregarCXPDetallePorCargoExtra(Compra compra, ConceptoCargoAbonoCuentaPorPagar cga, CuentaDeCuentaPorPagar cxp, int contador, string fechaCancelacion = "")
        {
            MovimientoCXPDetalle cxpDetalle = new MovimientoCXPDetalle();

            // Account precedence, from lowest to highest: the cxp argument, then the purchase
            // account's CXP, then the extra charge's CargoCompra.Cxp, which is applied further
            // down.
            if (compra.CuentaCompra != null)
            {
                if (compra.CuentaCompra.CXP != null)
                {
                    cxpDetalle.CXP = new CuentaDeCuentaPorPagar() { Id = compra.CuentaCompra.CXP.Id };
                }
                else
                {
                    cxpDetalle.CXP = new CuentaDeCuentaPorPagar() { Id = cxp.Id };
                }
            }
            else
            {
                cxpDetalle.CXP = new CuentaDeCuentaPorPagar() { Id = cxp.Id };
            }


            // The supplier is the extra charge's own supplier when it is set with a non-zero Id.
            // Otherwise it is the purchase supplier's ProveedorCartera when present, and the
            // purchase supplier itself as the last choice.
            if (compra.CargosExtras == null)
            {
                cxpDetalle.Proveedor = new ProveedorDTO() { Id = compra.Proveedor.ProveedorCartera == null ? compra.Proveedor.Id : compra.Proveedor.ProveedorCartera.Id };
            }
            else
            {
                if (compra.CargosExtras[contador].CargoCompra != null)
                {
                    if (compra.CargosExtras[contador].CargoCompra.Cxp != null)
                    {
                        cxpDetalle.CXP = new CuentaDeCuentaPorPagar() { Id = compra.CargosExtras[contador].CargoCompra.Cxp.Id };
                    }
                }
                cxpDetalle.Proveedor = new ProveedorDTO()
                {
                    Id = compra.CargosExtras[contador].Proveedor == null ? compra.Proveedor.ProveedorCartera == null ? compra.Proveedor.Id : compra.Proveedor.ProveedorCartera.Id : (compra.CargosExtras[contador].Proveedor.Id == 0 ? (compra.Proveedor.ProveedorCartera == null ? compra.Proveedor.Id : compra.Proveedor.ProveedorCartera.Id) : compra.CargosExtras[contador].Proveedor.Id)
                };
            };
            cxpDetalle.ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar() { Id = cga.Id };
            // The same clave 50 test later decides whether the amount goes to ImporteCargo or
            // ImporteAbono, so the two must stay consistent.
            if (compra.TipoComprobanteCompra.Tipo.Clave == 50)
            {
                cxpDetalle.CargoAbono = "C";
            }
            else
            {
                cxpDetalle.CargoAbono = "A";
            }
            if (compra.Moneda != null)
            {
                cxpDetalle.Moneda = new Moneda() { Id = compra.Moneda.Id };
            }
            cxpDetalle.DocuSerie = compra.Serie;
            cxpDetalle.DocuNumero = compra.Folio;
            decimal ImporteFactura = 0;
            decimal subtotalCargoExtra = 0;
            decimal ivaCargoExtra = 0;
            if (compra.CargosExtras != null)
            {
                if (string.IsNullOrEmpty(compra.CargosExtras.ToString()))
                {
                    ImporteFactura = compra.CompraAfecta[contador].Importe;
                    cxpDetalle.FechaVencimiento = compra.FechaEmision;
                }
                else
                {
                    subtotalCargoExtra = compra.CargosExtras[contador].Subtotal;
                    ivaCargoExtra = compra.CargosExtras[contador].Iva;
                    cxpDetalle.FechaVencimiento = compra.CargosExtras[contador].FechaFacturaVence != null ? compra.CargosExtras[contador].FechaFacturaVence : compra.FechaEmision;
                    // With a positive Total, Total is used when it is at least Importe; for
                    // example, Total 116 and Importe 100 gives 116. With Total zero or below,
                    // Total is used when it does not exceed Importe; for example, Total 0 and
                    // Importe 100 gives 0. Total 0 and Importe -50 fails that test and gives -50.
                    if (compra.CargosExtras[contador].Total > 0 ? compra.CargosExtras[contador].Total >= compra.CargosExtras[contador].Importe : compra.CargosExtras[contador].Total <= compra.CargosExtras[contador].Importe) //Es primero Total de xml, si no hay y el importe es menor lo manda en 0
                    {
                        ImporteFactura = String.IsNullOrEmpty(compra.CargosExtras.ToString()) ? compra.CompraAfecta[contador].Importe : compra.CargosExtras[contador].Total;
                    }
                    else
                    {
                        ImporteFactura = String.IsNullOrEmpty(compra.CargosExtras.ToString()) ? compra.CompraAfecta[contador].Importe : compra.CargosExtras[contador].Importe;
                    }
                }
                // A cancellation date negates amounts that are still positive, unless
                // CancelarCeros is set. Amounts that are already negative are left as they are, so
                // applying this twice cannot flip them back.
                if (!string.IsNullOrEmpty(fechaCancelacion) && !compra.CancelarCeros)
                {
                    if (ImporteFactura > 0) ImporteFactura *= -1;
                    if (ivaCargoExtra > 0) ivaCargoExtra *= -1;
                    if (subtotalCargoExtra > 0) subtotalCargoExtra *= -1;
                }
            }
            else
            {
                // Without extra charges the amount comes from the affected purchase and is never
                // negated.
                ImporteFactura = compra.CompraAfecta[contador].Importe;
            }
            // With a non-zero rate and ConvertirAPesosCXP set, every amount is multiplied by
            // TipoCambio; for example, 100 at a rate of 17.5 becomes 1750. Otherwise, amounts stay
            // in the original currency and the rate is stored alongside them.
            if (compra.TipoCambio != 0 && compra.ConvertirAPesosCXP == true)
            {
                cxpDetalle.Importe = compra.TipoCambio * ImporteFactura;
                if (compra.TipoComprobanteCompra.Tipo.Clave == 50)
                {
                    cxpDetalle.ImporteCargo = compra.TipoCambio * ImporteFactura;
                }
                else
                {
                    cxpDetalle.ImporteAbono = compra.TipoCambio * ImporteFactura;
                }
                cxpDetalle.ImporteFactura = compra.TipoCambio * ImporteFactura;
                cxpDetalle.ImportePagar = compra.TipoCambio * ImporteFactura;
                cxpDetalle.Subtotal = compra.TipoCambio * subtotalCargoExtra;
                cxpDetalle.Iva = compra.TipoCambio * ivaCargoExtra;
            }
            else
            {
                cxpDetalle.ImpMonedaExtranjera = compra.TipoCambio;
                cxpDetalle.TipoCambio = compra.TipoCambio;
                cxpDetalle.Importe = ImporteFactura;
                if (compra.TipoComprobanteCompra.Tipo.Clave == 50)
                {
                    // Totals the taxes of every purchase line by Tipo code. Codes G, IVA and ISR
                    // add the tax Importe, and codes T and E add the tax Base. Code IT adds the
                    // line's SubTotalIeps once for each matching tax entry. IvaRetenido,
                    // IsrRetenido, SubtotalTasa0 and SubtotalExento can be overwritten further
                    // down by the extra charge's own values.
                    decimal iva = 0, ivaRetenido = 0, isrRetenido = 0, ieps = 0, subExen = 0, subt0 = 0;

                    for (int i = 0; i < compra.Detalle.Count; i++)
                    {
                        for (int i2 = 0; i2 < compra.Detalle[i].Impuestos.Count; i2++)
                        {
                            if (compra.Detalle[i].Impuestos[i2].Tipo == "G")
                                iva = iva + compra.Detalle[i].Impuestos[i2].Importe;
                            if (compra.Detalle[i].Impuestos[i2].Tipo == "IVA")
                                ivaRetenido = ivaRetenido + compra.Detalle[i].Impuestos[i2].Importe;
                            if (compra.Detalle[i].Impuestos[i2].Tipo == "ISR")
                                isrRetenido = isrRetenido + compra.Detalle[i].Impuestos[i2].Importe;
                            if (compra.Detalle[i].Impuestos[i2].Tipo == "T")
                                subt0 = subt0 + compra.Detalle[i].Impuestos[i2].Base;
                            if (compra.Detalle[i].Impuestos[i2].Tipo == "E")
                                subExen = subExen + compra.Detalle[i].Impuestos[i2].Base;
                            if (compra.Detalle[i].Impuestos[i2].Tipo == "IT")
                                ieps = ieps + compra.Detalle[i].SubTotalIeps;
                        }
                    }
                    cxpDetalle.IvaRetenido = ivaRetenido;
                    cxpDetalle.IsrRetenido = isrRetenido;
                    cxpDetalle.Ieps = ieps;
                    cxpDetalle.SubtotalExento = subExen;
                    cxpDetalle.SubtotalTasa0 = subt0;
                    cxpDetalle.Iva = iva;
                    cxpDetalle.Subtotal = compra.TotalSubtotal;
                    cxpDetalle.ImporteCargo = ImporteFactura;
                }
                else
                {
                    cxpDetalle.ImporteAbono = ImporteFactura;
                    cxpDetalle.Subtotal = subtotalCargoExtra;
                    cxpDetalle.Iva = ivaCargoExtra;
                }
                cxpDetalle.ImporteFactura = ImporteFactura;
                cxpDetalle.ImportePagar = ImporteFactura;
            }
            cxpDetalle.MovimientoAutomatico = true;
            // The compra reference carries only the id, supplier and status of the purchase.
            CompraCXPDetalle compraDetalle = new CompraCXPDetalle() { Id = compra.Id, Proveedor = compra.Proveedor, Estado = compra.Estado };
            cxpDetalle.Compra = compraDetalle;
            if (compra.CargosExtras != null)
            {
                cxpDetalle.UUID = compra.CargosExtras[contador].UUID;
                // The supplier invoice comes from the extra charge's Factura when set, otherwise
                // from the purchase's FacturaProveedor. The affected-purchase branch uses the
                // CompraAfecta entry instead.
                cxpDetalle.FacturaProveedor = String.IsNullOrEmpty(compra.CargosExtras.ToString()) ? compra.CompraAfecta[contador].FacturaProveedor : String.IsNullOrEmpty(compra.CargosExtras[contador].Factura) ? compra.FacturaProveedor : compra.CargosExtras[contador].Factura;
            }
            else
            {
                cxpDetalle.FacturaProveedor = compra.CompraAfecta[contador].FacturaProveedor;
            }
            cxpDetalle.FormaPago = compra.Referencia;
            // Int32.Parse throws FormatException if sm.idUsuario is not numeric.
            cxpDetalle.Usuario = new UsuarioDTO() { Id = Int32.Parse(sm.idUsuario) };
            cxpDetalle.Orden = 1;
            if (compra.CargosExtras != null)
            {

                if (String.IsNullOrEmpty(compra.CargosExtras.ToString()))
                {
                    // The taxed subtotal is the amount divided by 1.16, and its tax is that result
                    // times 0.16. For example, 116 gives 100 and 16.
                    cxpDetalle.SubtotalGrabado = compra.CompraAfecta[contador].Importe / decimal.Parse("1.16");
                    cxpDetalle.IvaGrabado = cxpDetalle.SubtotalGrabado * decimal.Parse("0.16");
                    cxpDetalle.DocuAfectaNumero = compra.CompraAfecta[contador].Folio;
                    cxpDetalle.DocuAfectaSerie = compra.CompraAfecta[contador].Serie;
                }
                else
                {
                    cxpDetalle.SubtotalGrabado = compra.CargosExtras[contador].SubtotalGrabado;
                    cxpDetalle.IvaGrabado = compra.CargosExtras[contador].IvaGrabado;
                    cxpDetalle.IvaRetenido = compra.CargosExtras[contador].IvaRetenido;
                    cxpDetalle.IsrRetenido = compra.CargosExtras[contador].IsrRetenido;
                    cxpDetalle.SubtotalTasa0 = compra.CargosExtras[contador].SubtotalTasa0;
                    cxpDetalle.SubtotalExento = compra.CargosExtras[contador].SubtotalExento;
                }
            }
            else
            {
                // Without extra charges, these purchase totals replace the Subtotal and Iva set
                // earlier in either currency branch. For example, a SubTotalQueGravaIvaCompra of
                // 200 gives an IvaGrabado of 32.
                cxpDetalle.Subtotal = compra.TotalSubtotal;
                cxpDetalle.Iva = compra.TotalIvaTrasladado;
                cxpDetalle.SubtotalGrabado = compra.SubTotalQueGravaIvaCompra;
                cxpDetalle.IvaGrabado = cxpDetalle.SubtotalGrabado * decimal.Parse("0.16");
                cxpDetalle.DocuAfectaNumero = compra.CompraAfecta[contador].Folio;
                cxpDetalle.DocuAfectaSerie = compra.CompraAfecta[contador].Serie;
            }
            return cxpDetalle;
        }

        /// <summary>
        /// Gives quantities back to a purchase order. For each purchase line matching an order line
        /// by article key and by the order's Descripcion against the purchase's DescripcionOrden,
        /// it adds Cantidad1 to the order line's pending amount, capped at the ordered quantity. It
        /// then writes idEstatusCompra 2 and the new pending amount. compra must be non-null
        /// whenever ordenCompra is. For example, pending 3 plus received 5 against an order of 6 is
        /// capped at 6.
        /// </summary>
        private void RegresarEstatusOrdenCompra(Compra ordenCompra, string fechaCancelacion = "", Compra compra = null, bool cancelacion = false, int posicion = 9999)
        {
            IApplicationContext conexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)conexto.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            if (ordenCompra != null)
            {
                foreach (CompraDetalle item in compra.Detalle)
                {
                    foreach (CompraDetalle itemOrdenCompra in ordenCompra.Detalle)
                    {
                        if (itemOrdenCompra.Articulo.Clave == item.Articulo.Clave && itemOrdenCompra.Descripcion == item.DescripcionOrden)
                        {
                            itemOrdenCompra.CantidadPendiente = itemOrdenCompra.CantidadPendiente + item.Cantidad1;
                            if (itemOrdenCompra.CantidadPendiente > itemOrdenCompra.Cantidad1)
                                itemOrdenCompra.CantidadPendiente = itemOrdenCompra.Cantidad1;
                            // Status 2 is written for every match, whatever the resulting
                            // quantities. ModificarEstatusOrdenCompra labels that id "Parcial".
                            serviciosBaseDatos.ExecuteNonQuery("update tblDocumentosComprasEmitidos set idEstatusCompra = 2 where id =" + ordenCompra.Id, transaccion);
                            serviciosBaseDatos.ExecuteNonQuery("update tblDocumentosComprasEmitidosDetalle set cantidadPendiente = " + itemOrdenCompra.CantidadPendiente + " where id = " + itemOrdenCompra.Id, transaccion);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the order's pending totals through ObtenerTotalesPendientesPorSurtir, optionally
        /// gives back cancelled quantities, and recomputes and writes the status. A posicion of
        /// 9999 means the whole document, looked up by the order's own type, serie and folio. Any
        /// other value targets compra.Detail[posicion] and looks up its origin type, serie and
        /// folio.
        /// </summary>
        private void ModificarEstatusOrdenCompra(Compra ordenCompra, string fechaCancelacion = "", Compra compra = null, bool cancelacion = false, int posicion = 9999)
        {
            IApplicationContext conexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)conexto.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction transaccion = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            Compra ordenCompraModificar = posicion == 9999 ? ObtenerTotalesPendientesPorSurtir(ordenCompra.Empresa.Id, ordenCompra.Sucursal.Id, ordenCompra.TipoComprobanteCompra.Id, ordenCompra.Serie, ordenCompra.Folio, fechaCancelacion, compra, cancelacion) : ObtenerTotalesPendientesPorSurtir(ordenCompra.Empresa.Id, ordenCompra.Sucursal.Id, compra.Detalle[posicion].TipoComprobanteCompraOrigen.Id, compra.Detalle[posicion].SerieOrigen, compra.Detalle[posicion].FolioOrigen, fechaCancelacion, compra, cancelacion, posicion);
            if (ordenCompraModificar != null)
            {
                if (cancelacion == true)
                {
                    if (posicion == 9999)
                    {


                        foreach (CompraDetalle item in compra.Detalle)
                        {
                            foreach (CompraDetalle itemOrdenCompra in ordenCompraModificar.Detalle)
                            {
                                // Matching here compares the purchase's Descripcion with the
                                // order's DescripcionOrden, the reverse of the fields compared in
                                // RegresarEstatusOrdenCompra.
                                if (itemOrdenCompra.Articulo.Clave == item.Articulo.Clave && item.Descripcion == itemOrdenCompra.DescripcionOrden)
                                {
                                    // The give-back is capped so the pending amount never exceeds
                                    // the ordered Cantidad1.
                                    itemOrdenCompra.CantidadPendiente = itemOrdenCompra.CantidadPendiente + item.Cantidad1;
                                    if (itemOrdenCompra.CantidadPendiente > itemOrdenCompra.Cantidad1)
                                        itemOrdenCompra.CantidadPendiente = itemOrdenCompra.Cantidad1;
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (CompraDetalle itemOrdenCompra in ordenCompraModificar.Detalle)
                        {
                            if (itemOrdenCompra.Articulo.Clave == compra.Detalle[posicion].Articulo.Clave && compra.Detalle[posicion].Descripcion == itemOrdenCompra.DescripcionOrden)
                            {
                                itemOrdenCompra.CantidadPendiente = itemOrdenCompra.CantidadPendiente + compra.Detalle[posicion].Cantidad1;
                                if (itemOrdenCompra.CantidadPendiente > itemOrdenCompra.Cantidad1)
                                    itemOrdenCompra.CantidadPendiente = itemOrdenCompra.Cantidad1;
                            }
                        }
                    }
                }
            }

            EstatusCompra estatusCompra = new EstatusCompra();
            if (ordenCompraModificar != null)
            {
                // Status comes from the summed quantities. Pending equal to ordered gives 3
                // "Ninguno", pending 0 gives 1 "Total", and anything in between gives 2 "Parcial".
                // For example, ordered 10 and pending 4 gives Parcial. An order whose totals are
                // both 0 hits the first test and becomes Ninguno. A pending total outside
                // 0..ordered matches no branch and keeps the loaded status.
                decimal totalCantidadF = ordenCompraModificar.Detalle.Sum(p => p.Cantidad1);
                decimal totalPendienteF = ordenCompraModificar.Detalle.Sum(p => p.CantidadPendiente);
                if (totalPendienteF == totalCantidadF)
                {
                    ordenCompraModificar.EstatusCompras = new EstatusCompra() { Id = 3, Clave = 3, Nombre = "Ninguno" };
                }
                else if (totalPendienteF == 0)
                {
                    ordenCompraModificar.EstatusCompras = new EstatusCompra() { Id = 1, Clave = 1, Nombre = "Total" };
                }
                else if (totalPendienteF > 0 && totalPendienteF < totalCantidadF)
                {
                    ordenCompraModificar.EstatusCompras = new EstatusCompra() { Id = 2, Clave = 2, Nombre = "Parcial" };
                }
            }

            if (ordenCompraModificar.Pagos != null)
            {
                for (int i = 0; i < ordenCompraModificar.Pagos.Count; i++)
                {
                    // Points each payment back at the reloaded order object.
                    ordenCompraModificar.Pagos[i].Compra = ordenCompraModificar;
                }
            }
            // All updates are concatenated into one batch, separated by spaces, and sent in a
            // single ExecuteNonQuery on the shared transaction.
            string sql = " update tblDocumentosComprasEmitidos set idEstatusCompra = " + ordenCompraModificar.EstatusCompras.Id + " where id = " + ordenCompraModificar.Id;
            foreach (CompraDetalle d in ordenCompraModificar.Detalle)
            {
                sql = sql + " update tblDocumentosComprasEmitidosDetalle set cantidadPendiente = " + d.CantidadPendiente + " where id = " + d.Id;
            }
            serviciosBaseDatos.ExecuteNonQuery(sql, transaccion);
        }

        /// <summary>
        /// Builds the inventory movement with ObtenerMovimientoInventario and saves it through
        /// SaveSL only when it has detail lines. The movement is returned either way, so the caller
        /// receives it even when nothing was saved.
        /// </summary>
        private MovimientoInventario GuardarMovimientoInventario(Compra compra, ConceptoEntradaSalida concepto, CuentaInventario cuenta)
        {
            IApplicationContext conexto = Spring.Context.Support.ContextRegistry.GetContext();
            var servicios = (IServiciosMovimientoInventario)conexto.GetObject("ServiciosMovimientoInventario");
            MovimientoInventario mov = ObtenerMovimientoInventario(compra, concepto, cuenta);
            if (mov.MovimientosDetalle.Count > 0)
            {
                servicios.SaveSL(mov);
            }
            return mov;
        }
    }
}

/*
 * Builds the accounts-payable movement detail for a purchase (Compra) and keeps the series and
 * folio bookkeeping for purchase documents. Both Genera methods first total the line taxes by
 * type. They then pack one positional object row with the account, supplier, concept, amounts and
 * tax totals, pass it to IServiciosMovimientoCXP.GetListDetail, and put the first payment's due
 * date on each resulting movement. The raw SQL helpers get a ServiciosBaseDatos object from the
 * Spring context. They run inside the current SqlTransaction that NHibernateHelper holds for
 * sm.currentDataBase, so their updates commit or roll back with the session's work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Context;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, Int64>, IServiciosCompra
    {
        /// <summary>
        /// Genera MovimientoCXP
        /// </summary>
        /// <param name="entity">Entity</param>
        /// <param name="smcxp">Servicios de MovimientoCXP</param>
        /// <param name="cga">Concepto</param>
        /// <param name="cxp">Cuenta de CXP</param>
        /// <param name="importeAbonado">Migrar Pagos</param>
        /// <param name="importePorFact">Importe entrante</param>
        /// <param name="numFacProv">FacturaProveedor</param>
        /// <param name="pagoAut">Si el movimiento es por NC, FC, ND con Aplicacion Automatica</param>
        /// <returns>MovimientoCXP</returns>
        private MovimientoCXPDetalle GeneraMovimientoDetalleCXP(Compra entity, IServiciosMovimientoCXP smcxp,
            ConceptoCargoAbonoCuentaPorPagar cga, CuentaDeCuentaPorPagar cxp, decimal importeAbonado, decimal importePorFact, string numFacProv, bool pagoAut)
        {
            // Running totals, one per tax type, filled from every tax entry of every purchase
            // line. A purchase with no lines or no taxes leaves all six at zero.
            decimal im_ieps = 0;
            decimal im_iva = 0;
            decimal im_isr = 0;
            decimal im_imp3 = 0;
            decimal im_imp4 = 0;
            decimal im_imp5 = 0;

            for (int i = 0; i < entity.Detalle.Count; i++)
            {
                for (int j = 0; j < entity.Detalle[i].Impuestos.Count; j++)
                {
                    if (entity.Detalle[i].Impuestos[j].Tipo == "G")               //ieps
                        im_ieps += entity.Detalle[i].Impuestos[j].Importe;

                    if (entity.Detalle[i].Impuestos[j].Tipo == "IVA")             //iva
                        im_iva += entity.Detalle[i].Impuestos[j].Importe;

                    if (entity.Detalle[i].Impuestos[j].Tipo == "ISR")             //isr
                        im_isr += entity.Detalle[i].Impuestos[j].Importe;

                    // For types T and E this method adds the tax Importe, while
                    // GeneraMovimientosDetalleCXP adds the tax Base for the same types.
                    if (entity.Detalle[i].Impuestos[j].Tipo == "T")               //loc
                        im_imp3 += entity.Detalle[i].Impuestos[j].Importe;

                    if (entity.Detalle[i].Impuestos[j].Tipo == "E")               //est
                        im_imp4 += entity.Detalle[i].Impuestos[j].Importe;

                    // For type IT the line's SubTotalIeps is added instead of the tax amount, once
                    // per IT entry on that line. A line with two IT entries therefore counts its
                    // SubTotalIeps twice.
                    if (entity.Detalle[i].Impuestos[j].Tipo == "IT")              //imp
                        im_imp5 += entity.Detalle[i].SubTotalIeps;
                }
            }

            // lista carries exactly one row (itema). The row is an untyped object list, so each
            // value is known only by its position, and reordering any Add call moves values into
            // other slots.
            List<System.Array> lista = new List<System.Array>();
            List<object> itema = new List<object>();

            // The payable account is the CXP of the purchase's own CuentaCompra when both exist.
            // Otherwise it falls back to the cxp argument, which must then be non-null.
            if (entity.CuentaCompra != null)
            {
                if (entity.CuentaCompra.CXP != null)
                {
                    itema.Add(new CuentaDeCuentaPorPagar { Id = entity.CuentaCompra.CXP.Id });
                }
                else
                {
                    itema.Add(new CuentaDeCuentaPorPagar { Id = cxp.Id });
                }
            }
            else
            {
                itema.Add(new CuentaDeCuentaPorPagar { Id = cxp.Id });
            }

            // Movements go to the supplier's ProveedorCartera when one is set, else to the
            // supplier itself.
            itema.Add(new ProveedorDTO { Id = entity.Proveedor.ProveedorCartera == null ? entity.Proveedor.Id : entity.Proveedor.ProveedorCartera.Id });
            itema.Add(new ConceptoCargoAbonoCuentaPorPagar { Id = cga.Id });
            itema.Add(entity.Serie);
            itema.Add(entity.Folio);
            itema.Add(false); //EsInteres

            // When the voucher type's Clave is 50, the affected series and folio come from
            // AfectaSerie/AfectaFolio. Otherwise pagoAut chooses between the purchase's own series
            // and folio and the DocumentoAfectaCxp pair.
            if (entity.TipoComprobanteCompra.Tipo.Clave == 50)
            {
                itema.Add(entity.AfectaSerie);
                itema.Add(entity.AfectaFolio);

            }
            else
            {
                if (pagoAut)
                {
                    itema.Add(entity.Serie);
                    itema.Add(entity.Folio);
                }
                else
                {
                    itema.Add(entity.DocumentoAfectaCxpSerie);
                    itema.Add(entity.DocumentoAfectaCxpFolio);
                }
            }

            // The amount is importePorFact, or the purchase Total when importePorFact is 0. It is
            // multiplied by TipoCambio only when the rate is non-zero and ConvertirAPesosCXP is
            // set. Example: Total 100, rate 20, importePorFact 0 gives 2000; importePorFact 50
            // gives 1000.
            if (entity.TipoCambio != 0 && entity.ConvertirAPesosCXP)
            {
                itema.Add(importePorFact == 0 ? entity.TipoCambio * entity.Total : entity.TipoCambio * importePorFact);
            }
            else
            {
                itema.Add(importePorFact == 0 ? entity.Total : importePorFact);
            }

            // A constant 1 fills this slot for every movement built here.
            itema.Add(1);//AbonarPagar
            itema.Add(entity.FechaEmision);

            // The same amount as above, computed the same way, goes into a second slot.
            if (entity.TipoCambio != 0 && entity.ConvertirAPesosCXP)
            {
                itema.Add(((importePorFact == 0 ? entity.TipoCambio * entity.Total : entity.TipoCambio * importePorFact) / 1));
            }
            else
            {
                itema.Add(((importePorFact == 0 ? entity.Total : importePorFact) / 1));
            }

            // Lightweight reference that links the movement back to this purchase through its Id,
            // supplier, state, series and folio.
            CompraCXPDetalle movId = new CompraCXPDetalle { Id = entity.Id, Proveedor = entity.Proveedor, Estado = entity.Estado, Serie = entity.Serie, Folio = entity.Folio };
            itema.Add(movId);
            // The invoice number follows the amount source: the purchase's FacturaProveedor when
            // the purchase Total is used, numFacProv when an explicit importePorFact is given.
            itema.Add(importePorFact == 0 ? entity.FacturaProveedor : numFacProv);

            // The already paid amount gets the same conditional conversion by TipoCambio.
            if (entity.TipoCambio != 0 && entity.ConvertirAPesosCXP)
            {
                itema.Add(entity.TipoCambio * importeAbonado);  //Pagar
            }
            else
            {
                itema.Add(importeAbonado);  //Pagar
            }


            itema.Add(entity.PorcDescProntoPago);//PorcDescProntoPago
            itema.Add(entity.AfectaFolio); //Referencia

            // Subtotal and transferred IVA are converted under the same condition. No general
            // discount is subtracted here, unlike in GeneraMovimientosDetalleCXP.
            if (entity.TipoCambio != 0 && entity.ConvertirAPesosCXP)
            {
                itema.Add(entity.TipoCambio * entity.TotalSubtotal);//SubTotal6
            }
            else
            {
                itema.Add(entity.TotalSubtotal);//SubTotal6
            }

            if (entity.TipoCambio != 0 && entity.ConvertirAPesosCXP)
            {
                itema.Add(entity.TipoCambio * entity.TotalIvaTrasladado);//SubTotal6
            }
            else
            {
                itema.Add(entity.TotalIvaTrasladado);//SubTotal6
            }

            itema.Add(entity.Referencia);//ProveedorNombreComercial
            // The per-type tax totals are appended as accumulated, without multiplying by
            // TipoCambio, even when the amounts above were converted.
            itema.Add(im_ieps);//Ieps
            itema.Add(im_iva);//Iva
            itema.Add(im_isr);//im_isr
            itema.Add(im_imp5);//im_imp1
            itema.Add(im_imp3);//im_imp2
            itema.Add(im_imp4);//im_imp3
            // The raw rate is passed along, whether or not any conversion was applied.
            itema.Add(entity.TipoCambio);//TipoDeCambio
            itema.Add(entity.SubTotalQueGravaIvaCompra);//SubTotaliva
            // Uses the idCFD of the first line whose SubTotalIeps is positive, or 0 when no such
            // line exists.
            itema.Add(entity.Detalle.Where(w => w.SubTotalIeps > 0).ToList().Count > 0 ? entity.Detalle.Where(w => w.SubTotalIeps > 0).ToList()[0].idCFD : 0);//idCFD
            // When the provider emission date's text form is empty, as for a nullable date with no
            // value, null is stored in that slot.
            if (!string.IsNullOrEmpty(entity.FechaEmisionProveedor.ToString()))//fechaemisionproveedorvalor
                itema.Add(entity.FechaEmisionProveedor);
            else
                itema.Add(null);

            // Only this single row is sent, so GetListDetail receives a one-element array.
            lista.Add(itema.ToArray());

            // The user is the purchase's UsuarioElabora, falling back to sm.idUsuario converted to
            // Int16. A missing currency is sent as id 0, and the row values are passed with the
            // boolean false.
            List<MovimientoCXPDetalle> listaMovs = smcxp.GetListDetail(lista.ToArray(), false, (entity.UsuarioElabora == null ? Convert.ToInt16(sm.idUsuario.ToString()) : entity.UsuarioElabora.Id), entity.Moneda != null ? entity.Moneda.Id : 0, entity.TipoCambio);

            //evalua pagos
            foreach (MovimientoCXPDetalle movCXP in listaMovs)
            {
                // Every returned movement gets the due date of the first entry in Pagos. With no
                // payments, whatever FechaVencimiento GetListDetail set is kept.
                if (entity.Pagos.Count() != 0)
                {
                    movCXP.FechaVencimiento = entity.Pagos[0].Vencimiento;
                }
            }

            // An empty result from GetListDetail makes this index throw
            // ArgumentOutOfRangeException.
            return listaMovs[0];    //Se usa solo la 1era ya que este metodo no aplica a anticipo
        }
        /// <summary>
        /// Genera movimientos de CXP cuando se Afecta o Factura
        /// </summary>
        /// <param name="entity">Entity</param>
        /// <param name="smcxp">Servicios de MovimientoCXP</param>
        /// <param name="cga">Concepto</param>
        /// <param name="cxp">Cuenta de CXP</param>
        /// <param name="importeAbonado">Migrar Pagos</param>
        /// <param name="importePorFact">Importe entrante</param>
        /// <param name="numFacProv">FacturaProveedor</param>
        /// <param name="pagoAut">Si el movimiento es por NC, FC, ND con Aplicacion Automatica</param>
        /// <returns>Lista de MovimientoCXP</returns>
        private List<MovimientoCXPDetalle> GeneraMovimientosDetalleCXP(Compra entity, IServiciosMovimientoCXP smcxp,
            ConceptoCargoAbonoCuentaPorPagar cga, CuentaDeCuentaPorPagar cxp, decimal importeAbonado, decimal importePorFact, string numFacProv, bool pagoAut,
            ConceptoCargoAbonoCuentaPorPagar ccaAut = null)
        {
            //Obtener la configuracion de si se necesita mandar cuenta por partidas
            IApplicationContext ctx = ContextRegistry.GetContext();
            // Reads a per-company, per-branch global setting inside the current transaction. The
            // setting decides whether the payable account may come from the purchase lines instead
            // of the header.
            IServiciosBaseDatos dataSF = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction oT = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            Object DiverComprasSolCuen0 = dataSF.ExecuteScalar(oT, string.Format("select valor from tblConfiguracionGlobal with(nolock) where idEmpresa = {0} and idSucursal = {1} and campo = '{2}'", entity.Empresa.Id, entity.Sucursal.Id, "DiversosComprasSolicitarCuentadeComprasPorRenglon"));
            // A missing setting counts as false. Otherwise the stored text goes through
            // Convert.ToBoolean, which accepts "True"/"False" in any case and throws
            // FormatException for other text.
            bool solicDiverCompr0 = (DiverComprasSolCuen0 != null && Convert.ToBoolean(DiverComprasSolCuen0.ToString()));

            decimal im_ieps = 0;
            decimal im_iva = 0;
            decimal im_isr = 0;
            decimal im_imp3 = 0;
            decimal im_imp4 = 0;
            decimal im_imp5 = 0;
            // Distinct payable account ids found on the lines, in first-seen order.
            List<int> cuentasPorPagar = new List<int>();

            for (int i = 0; i < entity.Detalle.Count; i++)
            {
                for (int j = 0; j < entity.Detalle[i].Impuestos.Count; j++)
                {
                    if (entity.Detalle[i].Impuestos[j].Tipo == "G")               //ieps
                        im_ieps += entity.Detalle[i].Impuestos[j].Importe;

                    if (entity.Detalle[i].Impuestos[j].Tipo == "IVA")             //iva
                        im_iva += entity.Detalle[i].Impuestos[j].Importe;

                    if (entity.Detalle[i].Impuestos[j].Tipo == "ISR")             //isr
                        im_isr += entity.Detalle[i].Impuestos[j].Importe;

                    // Types T and E accumulate the tax Base here rather than the tax Importe.
                    if (entity.Detalle[i].Impuestos[j].Tipo == "T")               //loc
                        im_imp3 += entity.Detalle[i].Impuestos[j].Base;

                    if (entity.Detalle[i].Impuestos[j].Tipo == "E")               //est
                        im_imp4 += entity.Detalle[i].Impuestos[j].Base;

                    if (entity.Detalle[i].Impuestos[j].Tipo == "IT")              //imp
                        im_imp5 += entity.Detalle[i].SubTotalIeps;
                }

                // Line accounts are collected only when the setting is on and the purchase has no
                // header CuentaCompra. Lines without an account or without a CXP are skipped, and
                // IndexOf keeps each id once.
                if (solicDiverCompr0)
                {
                    if (entity.CuentaCompra == null)
                    {
                        if (entity.Detalle[i].CuentadeCompraDetalle != null)
                        {
                            if (entity.Detalle[i].CuentadeCompraDetalle.CXP != null)
                            {
                                if (cuentasPorPagar.IndexOf(entity.Detalle[i].CuentadeCompraDetalle.CXP.Id) == -1)
                                {
                                    cuentasPorPagar.Add(entity.Detalle[i].CuentadeCompraDetalle.CXP.Id);
                                }
                            }
                        }
                    }
                }
            }

            List<System.Array> lista = new List<System.Array>();
            List<object> itema = new List<object>();

            // When the purchase has a header account, cuentaCom is that same object. Otherwise it
            // is a fresh instance, so assigning its CXP below does not change the entity.
            CuentaCompra cuentaCom = new CuentaCompra();
            if (entity.CuentaCompra != null)
            {
                cuentaCom = entity.CuentaCompra;
            }

            // The first collected line account wins. Example: lines with CXP 5, 7, 5 collect [5,
            // 7] and use 5. If no line has one, Id 0 is used, and because CXP is then non-null the
            // cxp argument is not consulted.
            if (solicDiverCompr0)
            {
                if (entity.CuentaCompra == null)
                {
                    int czP = 0;
                    if (cuentasPorPagar.Count > 0)
                    {
                        czP = cuentasPorPagar[0];
                    }
                    cuentaCom.CXP = new CuentaDeCuentaPorPagar { Id = czP };
                }
            }

            // Same account choice as in GeneraMovimientoDetalleCXP, applied to cuentaCom, which
            // may now carry the line-derived account.
            if (cuentaCom != null)
            {
                if (cuentaCom.CXP != null)
                {
                    itema.Add(new CuentaDeCuentaPorPagar { Id = cuentaCom.CXP.Id });
                }
                else
                {
                    itema.Add(new CuentaDeCuentaPorPagar { Id = cxp.Id });
                }
            }
            else
            {
                itema.Add(new CuentaDeCuentaPorPagar { Id = cxp.Id });
            }

            itema.Add(new ProveedorDTO { Id = entity.Proveedor.ProveedorCartera == null ? entity.Proveedor.Id : entity.Proveedor.ProveedorCartera.Id });
            itema.Add(new ConceptoCargoAbonoCuentaPorPagar { Id = cga.Id });
            itema.Add(entity.Serie);
            itema.Add(entity.Folio);
            itema.Add(false); //EsInteres

            if (entity.TipoComprobanteCompra.Tipo.Clave == 50)
            {
                itema.Add(entity.AfectaSerie);
                itema.Add(entity.AfectaFolio);

            }
            else
            {
                if (pagoAut)
                {
                    itema.Add(entity.Serie);
                    itema.Add(entity.Folio);
                }
                else
                {
                    itema.Add(entity.DocumentoAfectaCxpSerie);
                    itema.Add(entity.DocumentoAfectaCxpFolio);
                }
            }

            if (entity.TipoCambio != 0 && entity.ConvertirAPesosCXP)
            {
                itema.Add(importePorFact == 0 ? entity.TipoCambio * entity.Total : entity.TipoCambio * importePorFact);
            }
            else
            {
                itema.Add(importePorFact == 0 ? entity.Total : importePorFact);
            }

            itema.Add(1);//AbonarPagar
            itema.Add(entity.FechaEmision);

            if (entity.TipoCambio != 0 && entity.ConvertirAPesosCXP)
            {
                itema.Add(((importePorFact == 0 ? entity.TipoCambio * entity.Total : entity.TipoCambio * importePorFact) / 1));
            }
            else
            {
                itema.Add(((importePorFact == 0 ? entity.Total : importePorFact) / 1));
            }

            CompraCXPDetalle movId = new CompraCXPDetalle { Id = entity.Id, Proveedor = entity.Proveedor, Estado = entity.Estado, Serie = entity.Serie, Folio = entity.Folio };
            itema.Add(movId);
            itema.Add(importePorFact == 0 ? entity.FacturaProveedor : numFacProv);

            if (entity.TipoCambio != 0 && entity.ConvertirAPesosCXP)
            {
                itema.Add(entity.TipoCambio * importeAbonado);  //Pagar
            }
            else
            {
                itema.Add(importeAbonado);  //Pagar
            }


            itema.Add(entity.PorcDescProntoPago);//PorcDescProntoPago
            itema.Add(entity.AfectaFolio); //Referencia

            // The general discount is taken off the subtotal before conversion. Example:
            // TotalSubtotal 1000, ImporteDescuentoGen 100, rate 20 with conversion on gives 18000;
            // with conversion off, 900.
            if (entity.TipoCambio != 0 && entity.ConvertirAPesosCXP)
            {
                itema.Add(entity.TipoCambio * (entity.TotalSubtotal - (entity.ImporteDescuentoGen != 0 ? entity.ImporteDescuentoGen : 0)));//SubTotal6
            }
            else
            {
                itema.Add(entity.TotalSubtotal - (entity.ImporteDescuentoGen != 0 ? entity.ImporteDescuentoGen : 0));//SubTotal6
            }

            if (entity.TipoCambio != 0 && entity.ConvertirAPesosCXP)
            {
                itema.Add(entity.TipoCambio * entity.TotalIvaTrasladado);//SubTotal6
            }
            else
            {
                itema.Add(entity.TotalIvaTrasladado);//SubTotal6
            }

            itema.Add(entity.Referencia);//ProveedorNombreComercial
            itema.Add(im_ieps);//Ieps
            itema.Add(im_iva);//Iva
            itema.Add(im_isr);//im_isr
            itema.Add(im_imp5);//im_imp1
            itema.Add(im_imp3);//im_imp2
            itema.Add(im_imp4);//im_imp3
            itema.Add(entity.TipoCambio);//TipoDeCambio
            // The same general discount is subtracted from the IVA-bearing subtotal, without
            // conversion by TipoCambio.
            itema.Add(entity.SubTotalQueGravaIvaCompra - (entity.ImporteDescuentoGen != 0 ? entity.ImporteDescuentoGen : 0));//SubTotaliva
            // Unlike the single-movement variant, idCFD is always null and the provider date is
            // stored as is. FechaProntoPago adds one more slot, so this row has one more value
            // than the other.
            itema.Add(null);//idCFD
            itema.Add(entity.FechaEmisionProveedor);//fechaEmisionproveedor
            itema.Add(entity.FechaProntoPago);

            lista.Add(itema.ToArray());

            // Same call and fallbacks as in GeneraMovimientoDetalleCXP.
            List<MovimientoCXPDetalle> listaMovs = smcxp.GetListDetail(lista.ToArray(), false, (entity.UsuarioElabora == null ? Convert.ToInt16(sm.idUsuario.ToString()) : entity.UsuarioElabora.Id), entity.Moneda != null ? entity.Moneda.Id : 0, entity.TipoCambio);

            foreach (MovimientoCXPDetalle movCXP in listaMovs)
            {
                // A null Pagos list is tolerated here and leaves the due dates as GetListDetail
                // set them.
                if (entity.Pagos != null)
                {
                    if (entity.Pagos.Count() != 0)
                    {
                        movCXP.FechaVencimiento = entity.Pagos[0].Vencimiento;
                    }
                }
            }

            // Returns every movement produced for the row, not only the first.
            return listaMovs;
        }
        /// <summary>
        /// Actualiza la Serie y el Folio para el Comprobante
        /// </summary>
        /// <param name="entity">Compra</param>
        /// <param name="sfdc">Folios, Series del Comprobante</param>
        public void ActualizarSerieFolioComprobante(Compra entity, SerieFolioComprobanteCompra sfdc)
        {
            // Acts only on a purchase not yet saved (Id 0) that has no cancellation date; saved or
            // cancelled purchases leave the series untouched.
            if (entity.Id.Equals(0) && !entity.FechaCancelacion.HasValue)//Nuevo Comprobante
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos dataSF = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction oT = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

                int idSerie = entity.IdSerie;
                // A purchase without a series (IdSerie 0 or below) records no last folio.
                if (idSerie > 0)
                {
                    // Stores this purchase's folio as the series' last used folio, inside the
                    // current transaction, so it is undone if that transaction rolls back.
                    dataSF.ExecuteNonQuery("update tblSeriesFoliosDocumentosCompras set ultimoFolio = " + entity.Folio + " where id = " + idSerie, oT);
                }
            }
        }
        /// <summary>
        /// Determina si existe el folio en compra
        /// </summary>
        /// <param name="lFolio">Folio</param>
        /// <param name="oSfd">Serie y Folio</param>
        /// <returns>Si existe el Folio</returns>
        public bool ExisteFolioEnCompra(ref Int64 lFolio, SerieFolioComprobanteCompra oSfd)
        {
            // Probes folios upward until a free one is found, leaving it in lFolio. Example:
            // folios 10 and 11 used, 12 free; starting at 10, lFolio ends at 12 and the method
            // returns true. The result reflects only the first probe, so false means the incoming
            // folio was already free.
            bool bExiste = _DAO.ExisteFolioEnCompra(lFolio, oSfd);
            if (bExiste)
            {
                lFolio += 1;
                // The nested call is used only for its effect on lFolio through ref; its return
                // value is not kept.
                ExisteFolioEnCompra(ref lFolio, oSfd);
            }

            return bExiste;
        }
        /// <summary>
        /// Determina si existe la serie en Compra
        /// </summary>
        /// <param name="oSfd">Serie y Folio</param>
        /// <returns>Si existe la Serie</returns>
        public bool ExisteSerieEnCompra(SerieFolioComprobanteCompra oSfd)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos oSerD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction oT = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Counts documents emitted with this series id; any count above zero means the series
            // has been used.
            int iCant = int.Parse(oSerD.ExecuteScalar(oT, string.Format("select count(id) from tblDocumentosComprasEmitidos where idSerie = {0} ", oSfd.Id)).ToString());
            bool bExiste = iCant > 0 ? true : false;

            return bExiste;

        }
        /// <summary>
        /// Actualiza el MovimientoCXP a Cancelado
        /// </summary>
        /// <param name="sdc">Servicio de TipoComprobanteCompra</param>
        /// <param name="smcp">Servicio de MovimientoCXP</param>
        /// <param name="idcompra">IdCompra</param>
        /// <param name="fechaCancelacion">Fecha de Cancelacion</param>
        private void UpdateMovimientoaCancelado(IServiciosTipoComprobanteCompra sdc,
            IServiciosMovimientoCXP smcp, long idcompra, string fechaCancelacion)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos dataSF = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction oT = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // The day's payables entry saved just before is written first, else its flush puts back the lines' old cancellation date.
            NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Flush();

            // Single quotes are doubled so the date text can sit inside a SQL string literal.
            string fechaSegura = fechaCancelacion.Replace("'", "''");
            // The date text is split on '/' and its three parts are written in reverse order, so
            // day/month/year input becomes year/month/day. Every detail movement of the purchase
            // gets this cancellation date. Text with fewer than three parts makes the indexing
            // throw.
            dataSF.ExecuteNonQuery("update tblMovimientosCXPDetalle set fechaCancelacion = '"
                + fechaSegura.Split('/')[2] + "/"
                + fechaSegura.Split('/')[1] + "/"
                + fechaSegura.Split('/')[0] + "'"
                + " where idCompra = " + idcompra, oT);
        }
    }
}

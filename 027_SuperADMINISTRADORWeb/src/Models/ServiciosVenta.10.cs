/*
 * Cancels a sales invoice and can reissue it as a new invoice. It also saves either edits or
 * cancellations of a sale, with their effects on work orders, cash cuts and inventory.
 * CancelarFacturaPUE builds the replacement copy first, then cancels the original through Update,
 * then saves the copy linked to the cancelled UUID, updates the series/folio record and writes one
 * audit entry. Update decides from the cancellation date and time whether it is cancelling or
 * editing, and each branch hands the actual persistence to other members of the class. The two
 * lookup methods return the series and folio of a live document copied from a given series and
 * folio, or an empty string. Services are fetched from the Spring application context on each
 * call, and most database work joins the current transaction from NHibernateHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Base.View;
using NHibernate.Linq;
using VelleLio.Infraestructure.Core;
using NHibernate;
using NHibernate.Transform;
using System.Web.Mvc;
using System.Web;
using System.Security.Cryptography;
using Spring.Context;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        /// <summary>
        /// Cancels the sale idCancelar and, when refacturar is true, saves a copy of it under the
        /// next folio as its replacement. It returns the copy's Id, or 0 when no copy is made.
        /// bRefacturaPUE picks the payment form of the copy, idFormaPago can override its payment
        /// method, and estadoCancelacionSat is stored on the cancelled sale.
        /// </summary>
        public Int64 CancelarFacturaPUE(long idCancelar, bool refacturar, string strFechaVencimiento, string concepto, bool bRefacturaPUE = false, int idFormaPago = 0, int estadoCancelacionSat = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosSerieFolioDocumento seriesR = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            // Accumulates the audit text: the cancellation part is always written, and the reissue
            // part is appended only when a copy is saved.
            String detallesBitacora = "";
            Venta venta2 = null;

            #region "****** Refacturar PPD *******"
            if (refacturar)
            {
                #region "Cargar Venta a refacturar con folio siguiente"
                // The copy is loaded here, before the original is marked cancelled below.
                venta2 = this.ObtenerVentaPorIdPantalla(idCancelar, sm.cadenaConexion);
                // Kept so each payment's due date can keep its original offset from the emission
                // date when no new date is given.
                DateTime fechaPartidaOrigen = venta2.FechaEmision.Value;
                venta2.FechaEmision = DateTime.Now;
                venta2.HoraEmision = DateTime.Now;
                // Takes the next folio for the copy's company, branch, comprobante type and
                // series; the series/folio record is updated only after the copy is saved.
                venta2.Folio = this.ObtenerFolioFacturaGeneral(venta2.Empresa.Id, venta2.Sucursal.Id, venta2.TipoComprobanteVenta.Id, venta2.Serie, false);
                // Zeroing this Id and those of the child rows below lets the save insert new rows
                // rather than reuse the original sale's. The advance links are cleared so the copy
                // carries none.
                venta2.Id = 0;
                venta2.IdEgresoAnticipo = 0;
                venta2.AnticiposRelacionados = null;
                if (venta2.Otros != null)
                    foreach (var otro in venta2.Otros)
                        otro.Id = 0;

                if (venta2.Pagos != null)
                {
                    foreach (var pago in venta2.Pagos)
                    {
                        if (!string.IsNullOrEmpty(strFechaVencimiento))
                        {
                            // The date text is read as day-month-year split on '-': part 0 is the
                            // day, part 1 the month and part 2 the year. Any other layout, or a
                            // part that is not a number, makes int.Parse or the DateTime
                            // constructor throw.
                            pago.Vencimiento = new DateTime(int.Parse(strFechaVencimiento.Split('-')[2]), int.Parse(strFechaVencimiento.Split('-')[1]), int.Parse(strFechaVencimiento.Split('-')[0]));
                        }
                        else
                        {
                            // Without a date, the original term is kept: a payment due 30 days
                            // after the original emission becomes due 30 days after today.
                            // Vencimiento must have a value here.
                            int diasVariacionFacturaventa = (pago.Vencimiento.Value - fechaPartidaOrigen).Days;
                            pago.Vencimiento = DateTime.Today.AddDays(diasVariacionFacturaventa);
                        }
                        pago.Id = 0;
                        // Points each payment back at the copy so it is saved with it.
                        pago.Venta = venta2;
                    }
                }
                foreach (var detalleventa in venta2.Detalle)
                {
                    detalleventa.Id = 0;
                    // An empty list replaces null so the loop below and the later save see a
                    // collection.
                    if (detalleventa.Impuestos == null)
                        detalleventa.Impuestos = new List<VentaImpuesto>();
                    foreach (var impuesto in detalleventa.Impuestos)
                    {
                        impuesto.Id = 0;
                        // Re-parents each tax onto its zeroed line so it is inserted with that
                        // line.
                        impuesto.Detalle = detalleventa;
                    }
                }
                #endregion
            }
            #endregion

            #region "**** Cancelación Factura PPD *****"
            //Cancela la factura con problemas
            var venta = this.ObtenerVentaPorIdPantalla(idCancelar, sm.cadenaConexion);

            // Both cancel date and time are set because Update treats a sale as a cancellation
            // only when both have values.
            venta.FechaCancelacion = DateTime.Now;
            venta.HoraCancelacion = venta.FechaCancelacion;
            venta.Estado = false;
            venta.ObservacionesCancelacion = "Cancelada en automático al cancelar desde el tablero de ventas";
            // The user id text must parse as an integer, or int.Parse throws.
            venta.UsuarioCancela = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };
            venta.EstatusCanceladoSAT = estadoCancelacionSat;


            detallesBitacora += "Canceló " + venta.Serie + venta.Folio;
            // An empty series is stored as null; the copy gets the same treatment further down.
            if (venta.Serie == "")
            {
                venta.Serie = null;
            }
            // Both cancel fields are set, so Update takes its cancellation branch. The esquema 70
            // rejection only guards edits, so it does not apply here. bCancelarCeros is false.
            this.Update(venta, 70, false, "", false); //la venta a cancelar la actualiza, completando datos que no cargamos como id uuid, etc

            // The thread is held for five seconds between cancelling the original and saving the
            // replacement.
            System.Threading.Thread.Sleep(5000);
            #endregion

            #region "****** Guardar Nueva Venta refacturada *******"
            if (refacturar && venta2 != null)
            {
                #region "** Establecer Propiedades Nueva venta refacturar **"
                venta2.Estado = true;
                // Set to 1 when bRefacturaPUE is set, otherwise 2.
                venta2.TipoFormaPago = bRefacturaPUE ? 1 : 2;

                if (!bRefacturaPUE)
                {
                    // Looks up the payment method whose SAT payment form has clave 99 and sets it
                    // on the first payment. This needs at least one payment on the copy and at
                    // least one matching row. The id and clave columns must come back as int for
                    // the casts.
                    DataTable metodoPago = servicioBd.ObtenerDataTable(sm.cadenaConexion, "select top 1 mp.id, mp.clave, mp.nombre, sat.id, sat.clave, sat.nombre from tblMetodosPago mp with(nolock) inner join tblc_FormaPago sat with(nolock) on sat.id= mp.idMetodoPagoSAT33 where sat.clave = 99");
                    venta2.Pagos[0].Metodo = new MetodoPago()
                    {
                        Id = (int)metodoPago.Rows[0][0],
                        Clave = (int)metodoPago.Rows[0][1],
                        Nombre = metodoPago.Rows[0][2].ToString(),
                        MetodoPagoSAT33 = new c_FormaPago
                        {
                            Id = (int)metodoPago.Rows[0][3],
                            Clave = metodoPago.Rows[0][4].ToString(),
                            Nombre = metodoPago.Rows[0][5].ToString()
                        }
                    };
                }
                else
                {
                    venta2.PagadoPue = true;

                    // With idFormaPago 0, the default, the first payment keeps the method it had
                    // on the original sale.
                    if (idFormaPago > 0)
                    {
                        // Same lookup as above, but it matches on the payment method's own id
                        // instead of the SAT clave.
                        DataTable metodoPago = servicioBd.ObtenerDataTable(sm.cadenaConexion, "select top 1 mp.id, mp.clave, mp.nombre, sat.id, sat.clave, sat.nombre from tblMetodosPago mp with(nolock) inner join tblc_FormaPago sat with(nolock) on sat.id= mp.idMetodoPagoSAT33 where mp.id = " + idFormaPago);
                        venta2.Pagos[0].Metodo = new MetodoPago()
                        {
                            Id = (int)metodoPago.Rows[0][0],
                            Clave = (int)metodoPago.Rows[0][1],
                            Nombre = metodoPago.Rows[0][2].ToString(),
                            MetodoPagoSAT33 = new c_FormaPago
                            {
                                Id = (int)metodoPago.Rows[0][3],
                                Clave = metodoPago.Rows[0][4].ToString(),
                                Nombre = metodoPago.Rows[0][5].ToString()
                            }
                        };
                    }

                }
                // The total is recomputed as the sum of the line totals; for example, lines of 100
                // and 50 give 150.
                venta2.TotalComprobante = venta2.Detalle.Sum(P => P.Total);
                // The concepto text replaces the description of the first line only, so the copy
                // needs at least one line.
                venta2.Detalle[0].Descripcion = concepto;
                venta2.ImprimirComentarioGlobal = true;

                // Relation type 04, together with the UUID of the sale just cancelled, ties the
                // new CFDI to the one it replaces.
                venta2.TipoRelacionSAT = new c_TipoRelacion { Id = 4, Clave = "04", Nombre = "Sustitución de los CFDI previos" };
                venta2.CfdisRelacionados = new List<VentaCfdiRelacionado> { new VentaCfdiRelacionado { TipoRelacion = new c_TipoRelacion { Id = 4, Clave = "04", Nombre = "Sustitución de los CFDI previos" }, Uuid = venta.Uuid, Venta = venta2 } };

                if (venta2.Serie == "")
                    venta2.Serie = null;

                #endregion
                // The copy is saved within the current transaction for the database.
                this.Save(venta2, true, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), true, true, true, false);

                detallesBitacora += " y se Refacturó en la  "+ venta2.Serie + venta2.Folio;

                // Reads the series/folio record for the copy's company, branch, type and series,
                // and updates it from the saved copy.
                SerieFolioDocumento serieFolio = seriesR.ObtenerSerieFolioDocumentoConsulta(venta2.Empresa.Id, venta2.Sucursal.Id, venta2.TipoComprobanteVenta.Id, venta2.Serie);
                this.ActualizarSerieFolioDocumento(venta2, serieFolio);
            }
            #endregion

            IServiciosBitacora bitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            // One audit entry under "TableroCfdiPue" covers both the cancellation and any reissue.
            bitacora.GrabarBitacora(new Bitacora(venta.Empresa.Id, sm.nombreEmpresa.ToString(), venta.Sucursal.Id, sm.nombreSucursal.ToString(), int.Parse(sm.idUsuario.ToString()), sm.nombreUsuario.ToString(), "TableroCfdiPue", EnumTipoMovimiento.Cancelacion, detallesBitacora), sm.cadenaConexion.ToString(), true);

            // The copy's Id is read after Save; it is 0 when refacturar was false.
            long id = venta2 != null ? venta2.Id : 0;
            return id;
        }

        /// <summary>
        /// Saves a sale. When both FechaCancelacion and HoraCancelacion are set, it cancels the
        /// sale through Cancelar and reverses inventory; otherwise it persists the edit through the
        /// four-argument Update and recomputes profit. iEsquema 70 blocks edits for everyone, and
        /// iEsquema 60 blocks them for users without edit rights. bCancelarCeros also controls
        /// cash-cut links, and the remaining flags are passed on.
        /// </summary>
        public Venta Update(Venta entity, Int32 iEsquema, Boolean bCancelarCeros, String strFechaEmision, Boolean bValidarCSD)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMovimientoInventario serviciosMovInventario = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosBaseDatos db = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tr2 = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            IServiciosTipoComprobanteVenta iServiciosTipoComprobanteVenta = (IServiciosTipoComprobanteVenta)ctx.GetObject("ServiciosTipoComprobanteVenta");

            #region "**** VALIDACIÓN PERMISO FACTURAS ****"
            var cancelarDocumento = entity.FechaCancelacion.HasValue && entity.HoraCancelacion.HasValue; //Acción es una cancelación?
            // The user's permission is checked first; if it is absent, the sale's own
            // PermiteModificar flag decides below.
            Boolean editarTotalmente = serviciosUsuario.ObtenerPermisoModificarComprobantes(int.Parse(sm.idUsuario.ToString())); //El usuario tiene permiso de editar en la grid?
            TipoComprobanteVenta tipoComprobante = iServiciosTipoComprobanteVenta.ObtenerTipoComprobanteParaMovimientoInventario(entity.TipoComprobanteVenta.Id);

            if (!editarTotalmente)
            {
                editarTotalmente = entity.PermiteModificar;
            }
            #endregion

            // This is true unless all three of these hold: the company/branch setting is true, the
            // sale has a cancel date, and its document type clave is 30; in that case it is
            // !bCancelarCeros. So with the setting on, cancelling a clave 30 document with
            // bCancelarCeros true removes its links to cash cuts. The setting's text must parse as
            // a Boolean.
            var cancelarCerosCorte = Boolean.Parse(ObtenerDiversosEmpresaSucursal(entity.Empresa.Id, entity.Sucursal.Id, "DiversosVentasEnviarFormaPagoCorteCaja", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)).ToString())
                       && entity.FechaCancelacion.HasValue
                       && tipoComprobante.Tipo.Clave == 30   //NCR
                       ? !bCancelarCeros
                       : true;
            if (!cancelarCerosCorte)
            {
                // FechaCancelacion surely has a value here, because the condition above requires
                // it.
                EliminaRelacionesConCortes(entity.TipoComprobanteVenta.Id, entity.IdSerie, entity.Folio, entity.FechaCancelacion.Value, entity.Id);
            }

            #region "**** LIBERACIÓN DE ÓRDENES DE TRABAJO ****"
            foreach (VentaDetalle d in entity.Detalle)
            {
                // Only lines tied to a work-order line affect work orders.
                if (d.IdOrdenTrabajoDetalle > 0)
                {
                    if (entity.FechaCancelacion.HasValue)
                    {
                        // On cancellation, the work-order line is marked as not invoiced and its
                        // invoiced-in text is cleared.
                        db.ExecuteNonQuery("update tblOrdenesTrabajoDetalle set facturado = 0, facturadoEn = '' where id = " + d.IdOrdenTrabajoDetalle, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                    }

                    try
                    {
                        // Recomputes the invoiced flag of every work order, not only this line's.
                        // An order gets 1 when all of its lines are invoiced and 0 otherwise; for
                        // example, an order with 3 lines of which 2 are invoiced ends at 0. The
                        // statement runs once per linked line, and any error is swallowed so the
                        // save goes on.
                        db.ExecuteNonQuery(@"
                      update ot
                      set ot.facturado = 1
                      from tblOrdenesDeTrabajo ot with(nolock) 
                      where (select count(id) from tblOrdenesTrabajoDetalle otd with(nolock) where isnull(otd.facturado,0) = 1 and otd.idOrdenTrabajo = ot.id)
	                      = 
	                      (select count(id) from tblOrdenesTrabajoDetalle otd with(nolock) where otd.idOrdenTrabajo = ot.id)

                      update ot
                      set ot.facturado = 0 
                      from tblOrdenesDeTrabajo ot with(nolock) 
                      where (select count(id) from tblOrdenesTrabajoDetalle otd with(nolock) where isnull(otd.facturado,0) = 1 and otd.idOrdenTrabajo = ot.id)
	                      != 
	                      (select count(id) from tblOrdenesTrabajoDetalle otd with(nolock) where otd.idOrdenTrabajo = ot.id)
                      ", NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                    }
                    catch
                    { }
                }
            }

            #endregion

            if (cancelarDocumento)
            {
                // The rest of this branch works on the instance Cancelar returns.
                entity = Cancelar(entity, bCancelarCeros, strFechaEmision, bValidarCSD);

                Boolean moduloInventario = servicios.VerificarModuloEmpresa(entity.Empresa.Id, Core.Enumeraciones.enumModulosEmpresa.Inventarios);

                // Inventory is reversed only for a real document (not a preview), with the
                // inventory module on, when the sale is allowed to move stock.
                if (!entity.EsVistaPrevia && moduloInventario != false && !entity.NoMoverInventario)  //aqui se cancela el movimiento de 
                {
                    if (tipoComprobante.ConceptoInventario != null && tipoComprobante.CuentaInventario != null)
                    {
                        // Reads the stored inventory-released flag; a null counts as false, but a
                        // missing row makes the cast fail.
                        bool liberoInventario = (bool)db.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(liberoInventario,0) from  tblDocumentosVentasEmitidos where id = " + entity.Id);
                        // Clave 58 documents, and sales that already released inventory, do not
                        // get their movements cancelled here.
                        if (tipoComprobante.Clave != 58 && !liberoInventario)
                        {
                            IList<MovimientoInventario> mInv = serviciosMovInventario.ObtenerMovimientoInventarioPorComprobanteVenta(entity.Id);
                            CancelarMovimientoInventario(mInv, entity.FechaCancelacion.Value);
                        }
                        else
                        {
                            // Released clave 30 documents whose final check in this condition
                            // holds get their inventory lines re-linked to the cancelled sale's
                            // lines. cancelarDocumento is always true at this point.
                            if (liberoInventario && tipoComprobante.Clave == 30 && cancelarDocumento != false && EsCALNORIA())//CALNORIA
                            {
                                IList<MovimientoInventario> mInv = serviciosMovInventario.ObtenerMovimientoInventarioPorComprobanteVenta(entity.Id);
                                // Each string is comma-separated. Fields 1 to 4 are read as the
                                // sale line id, the value compared with the article id, the
                                // 1-based line number and the quantity; field 0 is not read.
                                List<string> valoresPorDetalle = serviciosMovInventario.ObtenerParametrosVentaPorComprobanteVentaCancelada(entity.Id);

                                if (valoresPorDetalle != null && valoresPorDetalle.Count > 0)
                                {
                                    foreach (MovimientoInventario mvto in mInv)
                                    {
                                        IList<MovimientoInventarioDetalle> detalles = mvto.MovimientosDetalle;
                                        bool saveNow = false;
                                        // i restarts at 0 for each movement, so each movement's
                                        // lines are paired by position with the strings from the
                                        // first one on. A movement with more lines than strings
                                        // raises an out-of-range error.
                                        int i = 0;

                                        foreach (MovimientoInventarioDetalle detInv in detalles)
                                        {
                                            string detalleVentaRegistrado = valoresPorDetalle[i];
                                            i++;
                                            long id = 0, clienteId = 0;
                                            int lineaVenta = 0;
                                            decimal cantidadVentaInventario = 0;

                                            id = long.Parse(detalleVentaRegistrado.Split(',')[1].ToString());
                                            clienteId = long.Parse(detalleVentaRegistrado.Split(',')[2].ToString());
                                            lineaVenta = int.Parse(detalleVentaRegistrado.Split(',')[3].ToString());
                                            cantidadVentaInventario = decimal.Parse(detalleVentaRegistrado.Split(',')[4].ToString());

                                            if (detInv.ArticuloServicio.Id == clienteId && detInv.Orden + 1 == lineaVenta && detInv.CantidadVenta == cantidadVentaInventario && detInv.CantidadVenta < 0)
                                            {
                                                detInv.IdComprobanteVentaDetalle = id;
                                                saveNow = true;
                                            }
                                        }

                                        // The movement is written back only when at least one of
                                        // its lines matched.
                                        if (saveNow)
                                        {
                                            serviciosMovInventario.SaveSL(mvto);
                                        }
                                    }
                                }

                                entity.LiberoInventario = false; //Se apaga porque se guarda la factura.
                            }

                        }     //aqui se cancela el movimiento de inventario             
                    }
                }

                #region "**** ACTUALIZA LIBERACIÓN DE INVENTARIO ****"
                // After either inventory path, a sale with a cancel date leaves this method with
                // LiberoInventario cleared.
                if (entity.FechaCancelacion.HasValue)
                {
                    entity.LiberoInventario = false;
                }
                #endregion
            }
            else
            {
                // For edits, esquema 60 is rejected only when the user lacks edit rights, while
                // esquema 70 is rejected for everyone below.
                if (editarTotalmente == false)
                {
                    if (iEsquema.Equals(60))
                    {
                        throw new VelleLioException("No se puede actualizar la información, solamente se puede cancelar (validación esquema 60).");
                    }
                }

                if (iEsquema.Equals(70))
                {
                    throw new VelleLioException("No se puede actualizar la información, solamente se puede cancelar (validación esquema 60).");
                }

                // From here editarTotalmente is always true, so the inventory and audit block
                // below always runs for edits.
                editarTotalmente = true;

                // The edit itself is persisted by the four-argument Update overload before profit
                // is worked out below.
                Update(entity, bValidarCSD, null, true);

                #region "CALCULO DE UTILIDAD SOBRE PRECIO DE LISTA POR ARTÍCULO O SERVICIO"
                try
                {
                    // With a list cost, line profit is Subtotal minus CostoLista × Cantidad1, and
                    // the percent is profit / Subtotal × 100, both rounded to 2 places. For
                    // example, Subtotal 1000, cost 60 and quantity 10 give 400 and 40. No list
                    // cost counts the whole subtotal as profit at 100%, and a zero subtotal or
                    // zero sale total gives 0.
                    foreach (VentaDetalle detalle in entity.Detalle)
                    {
                        if (entity.Total != 0)
                        {
                            if (detalle.Subtotal != 0)
                            {
                                if (detalle.CostoLista > 0)
                                {
                                    detalle.Utilidad = Math.Round((detalle.Subtotal - (detalle.CostoLista * detalle.Cantidad1)), 2);
                                    detalle.PorcentajeUtilidad = Math.Round((detalle.Utilidad / detalle.Subtotal) * 100, 2);
                                }
                                else
                                {
                                    detalle.Utilidad = detalle.Subtotal;
                                    detalle.PorcentajeUtilidad = 100;
                                }
                            }
                            else
                            {
                                detalle.Utilidad = 0;
                                detalle.PorcentajeUtilidad = 0;
                            }
                        }
                        else
                        {
                            detalle.Utilidad = 0;
                            detalle.PorcentajeUtilidad = 0;
                        }
                    }

                    if (entity.Total != 0)
                    {
                        // Sale profit is the sum of the line profits, and its percent is taken
                        // over TotalSubtotal rather than Total. Any exception in this block is
                        // swallowed, leaving whatever had already been assigned.
                        entity.Utilidad = entity.Detalle.Sum(P => P.Utilidad);
                        entity.PorcentajeUtilidad = Math.Round((entity.Utilidad / entity.TotalSubtotal) * 100, 2);
                    }
                    else
                    {
                        entity.PorcentajeUtilidad = 0;
                        entity.Utilidad = 0;
                    }
                }
                catch
                { }
                #endregion

                if (editarTotalmente)
                {
                    if (!entity.EsVistaPrevia)
                    {
                        Boolean moduloInventario = servicios.VerificarModuloEmpresa(entity.Empresa.Id, Core.Enumeraciones.enumModulosEmpresa.Inventarios);

                        if (moduloInventario)
                        {
                            if (tipoComprobante.ConceptoInventario != null && tipoComprobante.CuentaInventario != null)
                            {
                                // A movement is generated only for sales without a cancel date.
                                if (!entity.FechaCancelacion.HasValue)
                                {
                                    GuardarMovimientoInventario(entity, tipoComprobante);
                                }

                            }
                        }
                    }

                    IServiciosBitacora bitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
                    // Each edit that reaches this point gets an audit entry under "Venta" naming
                    // the series and folio.
                    bitacora.GrabarBitacora(new Bitacora(entity.Empresa.Id, sm.nombreEmpresa.ToString(), entity.Sucursal.Id, sm.nombreSucursal.ToString(), int.Parse(sm.idUsuario.ToString()), sm.nombreUsuario.ToString(), "Venta", EnumTipoMovimiento.Cambio, "Se modificó el Comprobante: " + entity.Serie + entity.Folio), sm.cadenaConexion.ToString(), true);
                }
            }
            return entity;
        }

        /// <summary>
        /// Returns the series plus folio of a document that is not cancelled, has type clave 30 and
        /// was created as a copy of the given series and folio. It returns an empty string when
        /// there is none.
        /// </summary>
        public string TieneCotizacionFacturaRenta(string serie, long folio) 
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos db = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Quotes in the series are doubled, and a null series becomes empty, before it is
            // placed in the text. The folio is a long, so it formats as a plain number.
            string sql = string.Format(@"
                           select isnull((
                                  select 
                                  doc.serie + cast(doc.folio as varchar)
                                  from tblDocumentosVentasEmitidos doc with(nolock) 
                                  inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                                  inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                                  where tdv.clave = 30 and doc.serieDocumentoCopia = '{0}' and doc.folioDocumentoCopia = {1} and doc.fechaCancelacion is null),'')", (serie ?? string.Empty).Replace("'", "''"), folio);
            
            // isnull turns no match into an empty string, so the query yields text either way.
            return db.ExecuteScalar(sm.cadenaConexion, sql).ToString();

        }

        /// Servicio que busca si el documento tiene ligado otro documento vigente
        private string TieneDocumentosASociados(string serie, long folio) 
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos db = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Same search as TieneCotizacionFacturaRenta, but any document type counts, and top 1
            // picks a single match when several exist.
            string sql = string.Format(@"
                            select isnull((
                            select 
                            top 1 doc.serie + cast(doc.folio as varchar)
                            from tblDocumentosVentasEmitidos doc with(nolock) 
                            inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                            where doc.serieDocumentoCopia = '{0}' and doc.folioDocumentoCopia = {1} and doc.fechaCancelacion is null),'')", (serie ?? string.Empty).Replace("'", "''"), folio);

            // Returns an empty string when no live copy exists, so callers can test for emptiness.
            return db.ExecuteScalar(sm.cadenaConexion, sql).ToString();
        }

    }
}

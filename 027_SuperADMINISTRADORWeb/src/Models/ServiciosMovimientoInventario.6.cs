/*
 * Records the inventory-costing side effects of saving or cancelling an inventory movement
 * (MovimientoInventario) in the current database. ProcesarArticulosCosteo gets its services from
 * the Spring context and reads two per-branch settings. For PEPS accounts of one company, it first
 * builds a global temporary table of open entry balances that the costing service then reads. For
 * a live movement it saves the costing rows of each detail, recosts negative stock, and writes
 * customs records (InformacionAduanera with its detail rows) and serial-identified articles, then
 * drops the PEPS table. For a cancelled movement it saves reversing costing rows for each detail
 * of idMovtoCancelar, cancels the old rows, and rolls back customs and identified-article links,
 * with raw SQL run on the transaction NHibernateHelper holds for sm.currentDataBase.
 */
#region Using

using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario, IGenericServices<MovimientoInventario, int>
    {
        #region funciones

        /// <summary>
        /// Procesa los al articulo_costeo al guardar un MOVIMIENTO_INVENTARIO
        /// </summary>
        private void ProcesarArticulosCosteo(MovimientoInventario entidad, IStatelessSession SlSession = null, MovimientoInventario idMovtoCancelar = null)
        {
            
            //Contexto
            IApplicationContext contexto = ContextRegistry.GetContext();

            // Each service is fetched by object name from the Spring application context on every
            // call. The direct casts throw InvalidCastException if a registered object does not
            // implement the interface. The configuration service below is taken with "as", so it
            // would be null instead of throwing.
            IServiciosArticuloCosteo servArticuloCosteo = (IServiciosArticuloCosteo)contexto.GetObject("ServiciosArticuloCosteo");
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            IServiciosArticuloIdentificado servArticuloIdentificado = (IServiciosArticuloIdentificado)contexto.GetObject("ServiciosArticuloIdentificado");
            IServiciosInformacionAduanera servInformacionAduanera = (IServiciosInformacionAduanera)contexto.GetObject("ServiciosInformacionAduanera");
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosInformacionAduaneraDetalle servInformacionAduaneraDetalle = (IServiciosInformacionAduaneraDetalle)contexto.GetObject("ServiciosInformacionAduaneraDetalle");
            IServiciosCuentaInventario cuentaInven = (IServiciosCuentaInventario)contexto.GetObject("ServiciosCuentaInventario");
            IServiciosConfiguracionGlobal servConfiguracionGlobal = contexto.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

           
            // st is the transaction given to every raw SQL statement in this method: the PEPS
            // table work, the customs lookup, the table drop and the series updates. trans, below,
            // is the one passed to the settings reads. Both come from the current transaction that
            // NHibernateHelper keeps for sm.currentDataBase.
            SqlTransaction st = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Setting read from the per-company, per-branch "Diversos" store. A null value leaves
            // it false; otherwise the text goes through bool.Parse, which throws FormatException
            // for anything other than True or False. When true, it suppresses every
            // ActualizarExistenciasNegativas call below, in both the save path and the cancel
            // path.
            bool noRecostearEntradasExistenciasNegativas = false;
            object x = servBaseDatos.ObtenerDiversos(entidad.Empresa.Id, entidad.Sucursal.Id, "DiversosInventariosNoRecostearAlhacerEntradasconExistenciasenNegativo", trans);
            if (x != null)
                noRecostearEntradasExistenciasNegativas = bool.Parse(x.ToString());

            // Second setting, read the same way with the same null and parse rules. It is not used
            // here; it is passed on as the fourth argument to
            // ObtenerListaArticuloCosteoPorMovInvDetalle in both the save and the cancel path.
            bool considerarCosteread = false;
            object c = servBaseDatos.ObtenerDiversos(entidad.Empresa.Id, entidad.Sucursal.Id, "DiversosInventariosCostearSinConsiderarCerosyNegativos", trans);
            if (c != null)
            {
                considerarCosteread = bool.Parse(c.ToString());
            }

            // Stays at the enum default when the movement has no details. Otherwise it comes from
            // the inventory account of the first detail only, so every detail is costed under that
            // account's method until the cancel loop reassigns it per detail.
            enumTipoCosteoArticulo tipoCosteo = default(enumTipoCosteoArticulo);
            string tablaEntradasPEPS = string.Empty;
            string idem = sm.idEmpresa.ToString();
            string idsucr = sm.idSucursal.ToString();
            string idusua = sm.idUsuario.ToString();
            string fecha = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            // Global temporary table name, unique per company, branch, user and second. Example:
            // company 3, branch 7 and user 12 give "##tblSaldoEntradasPEPS030712" followed by the
            // 14-digit yyyyMMddHHmmss timestamp. PadLeft only pads, so ids of three or more digits
            // are kept whole. The name is built and passed to the costing service even when the
            // table is never created.
            tablaEntradasPEPS = "##tblSaldoEntradasPEPS" + entidad.Empresa.Id.ToString().PadLeft(2, '0') + entidad.Sucursal.Id.ToString().PadLeft(2, '0') + idusua + fecha;
            if (entidad.MovimientosDetalle.Count > 0)
            {
                tipoCosteo = cuentaInven.ObtenerCosteoCuentaInventario(entidad.MovimientosDetalle[0].CuentaInventario.Id);
                // The company name is fetched with sm.idEmpresa parsed by int.Parse. It is used
                // only for the text check that gates the PEPS table build.
                string nombEmpresa = servEmpresa.ObtenerNombreEmpresa(int.Parse(sm.idEmpresa));
                // The temporary entry-balance table is built only for PEPS accounts whose session
                // company name contains a fixed text. For any other PEPS company,
                // tablaEntradasPEPS names a table that does not exist.
                if (tipoCosteo == enumTipoCosteoArticulo.PEPS && nombEmpresa.IndexOf("SOLTEDEX") > -1)
                {
                    string acids = "";
                    List<long> ids = new List<long>();
                    // Collects the article id of every detail in order. Duplicates are kept, since
                    // a repeated id in the SQL IN list below still matches the same rows.
                    foreach (MovimientoInventarioDetalle m in entidad.MovimientosDetalle)
                    {
                        ids.Add(m.ArticuloServicio.Id);
                    }
                    if (ids.Count > 0)
                    {
                        // Comma-joined ids for the IN clause; for example, articles 15, 22 and 15
                        // give "15,22,15". The list is never empty here, because the enclosing
                        // check guarantees at least one detail.
                        acids = string.Join(",", ids.ToArray());
                        acids = acids.ToString();
                    }
                    StringBuilder squeryCostearPEPS = new StringBuilder();
                    // First statement of the batch. Every costing row dated in the last 3 days
                    // with non-negative stock and zero cost gets both costo and costoFinal set to
                    // the latest positive cost from the last 12 months, taken from a row with
                    // positive stock for the same company, branch, account and article. With no
                    // such row the value becomes 0. This update is not limited to the articles of
                    // this movement.
                    squeryCostearPEPS.Append("  SET NOCOUNT ON   ");
                    squeryCostearPEPS.Append("  update aco set   ");
                    squeryCostearPEPS.Append("  costo = isnull((select top 1 aco2.costo from tblArticuloCosteo  aco2 where aco2.fecha >=DATEADD(MONTH,-12,GETDATE()) and aco2.existencia > 0 and aco2.costo > 0.00 and  aco2.idEmpresa = aco.idEmpresa and aco2.idSucursal = aco.idSucursal and aco2.idCuentaInventario = aco.idCuentaInventario and aco2.idArticuloServicio = aco.idArticuloServicio order by aco2.fecha desc),0),  ");
                    squeryCostearPEPS.Append("  costoFinal = isnull((select top 1 aco2.costo from tblArticuloCosteo  aco2 where  aco2.fecha >=DATEADD(MONTH,-12,GETDATE()) and aco2.existencia > 0 and aco2.costo > 0.00 and  aco2.idEmpresa = aco.idEmpresa and aco2.idSucursal = aco.idSucursal and aco2.idCuentaInventario = aco.idCuentaInventario and aco2.idArticuloServicio = aco.idArticuloServicio order by aco2.fecha desc),0)   ");
                    squeryCostearPEPS.Append("  from tblArticuloCosteo aco where aco.fecha >= DATEADD(DAY,-3,GETDATE()) and aco.existencia >= 0 and aco.costo = 0.00  ");
                    // Drops any table of the same name that sys.objects lists, then creates it
                    // again with an identity primary key. The DROP is issued through sp_executesql
                    // inside the IF EXISTS block.
                    squeryCostearPEPS.Append("  IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + tablaEntradasPEPS + "]') AND type in (N'U'))  BEGIN EXEC dbo.sp_executesql @statement = N' DROP TABLE " + tablaEntradasPEPS + "' END ");
                    squeryCostearPEPS.Append("  CREATE TABLE " + tablaEntradasPEPS + " ( [id] [int] IDENTITY(1,1) NOT NULL, [idEmpresa] [int] NULL, [idSucursal] [int] NULL, [idCuentaInventario] [int] NULL, [idArticuloServicio] [bigint] NULL, [idArticuloCosteoEntrada] [bigint] NULL, [fechaEntrada] datetime NULL, [entradas] [decimal] (18,6) NULL,\t[salidas] [decimal] (18,6) NULL, [saldo] [decimal] (18,6) NULL,\t[Costo] [decimal] (18,6) NULL,\t[IdMoneda] [int] NULL,\t[TipodeCambio] [decimal] (12,2) NULL, CONSTRAINT [PK_" + tablaEntradasPEPS + "] PRIMARY KEY CLUSTERED( [id] ASC ) )");
                    // ##temEntradas has a fixed name, unlike the per-user table, and a global
                    // temporary table is visible to every session on the server. It is created and
                    // dropped within this same batch.
                    squeryCostearPEPS.Append("  CREATE TABLE ##temEntradas ([idEmpresa] [int] NULL, [idSucursal] [int] NULL,[idCuentaInventario] [int] NULL,[idArticuloServicio] [bigint] NULL,[idArticuloCosteoEntrada] [bigint] NULL,[fechaEntrada] datetime NULL,[entradas] [decimal] (18,6) NULL,[salidas] [decimal] (18,6) NULL,\t[saldo] [decimal] (18,6) NULL,\t[Costo] [decimal] (18,6) NULL,[idMoneda] [int] NULL,[TipodeCambio] [decimal] (12,2) NULL) ");
                    // Loads every non-cancelled pure entry row of this company, branch, the first
                    // detail's account and the listed articles. A pure entry has cantidadCargo not
                    // zero and cantidadAbono zero. Salidas and saldo start at zero, and rows are
                    // ordered by date.
                    squeryCostearPEPS.Append("  insert ##temEntradas select ac.idEmpresa,ac.idSucursal,ac.idCuentaInventario,ac.idArticuloServicio,AC.id,AC.fecha,AC.cantidadCargo,0.00 as salidas,0.00  as saldo,AC.costo,ac.idMoneda,ac.tipodeCambio ");
                    squeryCostearPEPS.Append("  from tblArticuloCosteo AC with(nolock)    ");
                    squeryCostearPEPS.AppendFormat("  where   fechaCancelado is null    and AC.cantidadCargo <> 0    and AC.cantidadAbono = 0    and  ac.IdEmpresa = {0}   and ac.IdSucursal = {1}    and ac.IdCuentaInventario= {2}   and ac.idArticuloServicio  in ({3}) ", entidad.Empresa.Id, entidad.Sucursal.Id, entidad.MovimientosDetalle[0].CuentaInventario.Id, acids);
                    squeryCostearPEPS.Append(" order by fecha   ");
                    squeryCostearPEPS.Append("  SET NOCOUNT OFF ");
                    // Sets salidas of each entry to the sum of cantidadAbono of all costing rows
                    // whose idAfecta points at that entry. The balance can then be taken as
                    // entradas minus salidas.
                    squeryCostearPEPS.Append("  update entradas   set salidas = (select isnull(SUM(cantidadAbono),0.00) from tblArticuloCosteo AC1  with(nolock) where ac1.idAfecta =  entradas.idArticuloCosteoEntrada)  from ##temEntradas as entradas      ");
                    
                    // Copies only entries with a positive remaining balance, newest first, and
                    // computes saldo along the way. Example: an entry of 10 with exits of 3 and 7
                    // is left out; an entry of 10 with one exit of 4 is kept with saldo 6.
                    squeryCostearPEPS.Append("  delete from " + tablaEntradasPEPS + " ");
                    squeryCostearPEPS.Append("  insert " + tablaEntradasPEPS + " select  entradas.idEmpresa, entradas.idSucursal, entradas.idCuentaInventario,entradas.idArticuloServicio,entradas.idArticuloCosteoEntrada, entradas.fechaEntrada, entradas.entradas,entradas.salidas , (entradas.entradas -entradas.salidas), entradas.costo,entradas.idMoneda, entradas.TipodeCambio from ##temEntradas entradas where entradas - isnull(salidas,0) > 0    order by fechaEntrada desc     ");
                    squeryCostearPEPS.Append("  drop table ##temEntradas ");

                    // The whole batch runs as one statement on st. The per-user table it leaves
                    // behind is what the costing service receives through tablaEntradasPEPS, and
                    // it is dropped only after all details are processed.
                    servBaseDatos.EjecutarAccionTablaPorQuery(st, squeryCostearPEPS.ToString());

                }
            }

            
            // A movement without FechaCancelado is being saved. One with a cancel date is handled
            // in the else branch, which works from the details of idMovtoCancelar instead of
            // entidad.
            if (entidad.FechaCancelado == null)
            {
                //---Toda la carnita del método
                
                List<long> ids = new List<long>();
                // ids collects customs-record ids across all details of the movement, so a record
                // already handled for an earlier detail is recognised. idx holds the id of the
                // last customs record that received an exit. Both live across details, not per
                // detail.
                long idx = 0;
                foreach (MovimientoInventarioDetalle mid in entidad.MovimientosDetalle)
                {
                    MovimientoInventarioDetalle detalle = mid;
                    // Runs on each detail before its costing rows are requested, so the costing
                    // service sees the detail as it is after this call.
                    VerificarCantidadCostoCero(mid);
                    //Se añaden cada registro de articuloCosteo para un artículo detallado en un MovimientoInventario
                    List<ArticuloCosteo> articulosCosteo = servArticuloCosteo.ObtenerListaArticuloCosteoPorMovInvDetalle(detalle, SlSession, false, considerarCosteread, tablaEntradasPEPS);
                    foreach (ArticuloCosteo ac in articulosCosteo)
                    {
                        // Company, branch and account are overwritten from the movement and detail
                        // on each row before it is saved, whatever the service returned. The
                        // account is set as a new DTO that carries only the id.
                        ac.IdEmpresa = entidad.Empresa;
                        ac.IdSucursal = entidad.Sucursal;
                        ac.IdCuentaInventario = new CuentaInventarioDTO { Id = detalle.CuentaInventario.Id };
                        servArticuloCosteo.Save(ac);

                        // For an exit (abono), any row that carries a currency copies its currency
                        // and exchange rate onto both the movement and the detail. When several
                        // rows carry one, the last row processed wins.
                        if (detalle.CargoAbono == "A")
                        {
                            if (ac.Moneda != null)
                            {
                                entidad.Moneda = ac.Moneda;
                                entidad.TipodeCambio = ac.TipodeCambio;
                                detalle.Moneda = ac.Moneda;
                                detalle.TipodeCambio = ac.TipodeCambio;
                            }
                        }

                        // Negative-stock recosting runs for an entry with a positive purchase
                        // quantity or an exit with a negative sale quantity. It is skipped when
                        // the branch setting is on or the article has its NoRecostear flag. Under
                        // average cost (Promedio) it also needs a positive row cost, so a
                        // zero-cost row never triggers it.
                        if (tipoCosteo != enumTipoCosteoArticulo.Promedio)
                        {
                            if ((detalle.CargoAbono == "C" && detalle.CantidadCompra > 0) || (detalle.CargoAbono == "A" && detalle.CantidadVenta < 0))
                                if (!noRecostearEntradasExistenciasNegativas)
                                    if (!detalle.ArticuloServicio.NoRecostear)
                                        servArticuloCosteo.ActualizarExistenciasNegativas(ac);
                        }
                        else
                        {
                            if ((detalle.CargoAbono == "C" && detalle.CantidadCompra > 0) || (detalle.CargoAbono == "A" && detalle.CantidadVenta < 0))
                            {
                                if (!noRecostearEntradasExistenciasNegativas)
                                {
                                    if (ac.Costo > 0)
                                        if (!detalle.ArticuloServicio.NoRecostear)
                                            servArticuloCosteo.ActualizarExistenciasNegativas(ac);
                                }
                            }
                        }

                        // An exit priced at zero takes the row cost as both unit costs and
                        // recomputes its amount. Example: 4 units at a row cost of 12.5 give
                        // ImporteAbono 50. Once set, the sale cost is no longer zero, so later
                        // rows of the same detail leave it unchanged and the first positive-cost
                        // row wins.
                        if (detalle.CargoAbono == "A" && detalle.CostoUnitarioVenta == 0 && ac.Costo > 0)
                        {
                            detalle.CostoUnitarioCompra = detalle.CostoUnitarioVenta = ac.Costo;
                            detalle.ImporteAbono = detalle.CantidadVenta * detalle.CostoUnitarioVenta;
                        }

                    }
                    //Se añaden cada Informacion Aduanera para un articulo detallado en un MovimientoInventario
                    if (detalle.InformacionAduanera != null)
                    {
                        // For an entry with a single customs record, looks for a header already
                        // stored for the same company, branch, account, voucher serie and folio,
                        // article and entry quantity. The serie has its single quotes doubled to
                        // sit inside the SQL literal, and a null serie becomes empty.
                        if (detalle.CargoAbono == "C")
                        {
                            InformacionAduanera infAd = new InformacionAduanera();
                            InformacionAduanera infAdNueva = new InformacionAduanera();
                            InformacionAduanera infAdNuevaGuardado = new InformacionAduanera();
                            long informacionAduaneraId = 0;
                            long informacionAduaneraDetalleId = 0;
                            DataTable datos = servBaseDatos.ObtenerDataTable(st, String.Format(" select ifa.*, ifad.id from tblInformacionAduanera ifa inner join tblInformacionAduaneraDetalle ifad on ifad.idInformacionAduanera = ifa.id where ifa.idEmpresa = {0} and ifa.idSucursal = {1} and ifa.idCuentaInventario = {2} and ifa.comprobanteSerie = '{3}' and ifa.comprobanteFolio = {4} and ifa.idArticulo = {5} and ifa.cantidadEntrada = {6}  ", entidad.Empresa.Id, entidad.Sucursal.Id, detalle.CuentaInventario.Id, (detalle.ComprobanteSerie ?? string.Empty).Replace("'", "''"), detalle.ComprobanteFolio, detalle.ArticuloServicio.Id, detalle.CantidadCompra));
                            if (datos.Rows.Count > 0)
                            {
                                // Takes the first row whose first column is non-empty. That column
                                // is read as the header id, and column index 24 as the detail id.
                                // With no match both ids stay 0.
                                foreach (DataRow dr in datos.Rows)
                                {
                                    if (dr[0] != DBNull.Value)
                                    {
                                        if (!string.IsNullOrEmpty(dr[0].ToString()))
                                        {
                                            informacionAduaneraId = long.Parse(dr[0].ToString());
                                            informacionAduaneraDetalleId = long.Parse(dr[24].ToString());
                                            break;
                                        }
                                    }
                                }
                            }
                            InformacionAduaneraDetalle informacionDetalleAduaneraNueva = new InformacionAduaneraDetalle();
                            InformacionAduaneraDetalle informacionDetalleAduanera = new InformacionAduaneraDetalle();
                            InformacionAduaneraDetalle informacionDetalleAduaneraGuardado = new InformacionAduaneraDetalle();
                            bool existeInformacionAduanera = false;
                            // The header is fetched with the session's Get. Existence is then
                            // judged by whether the NHibernate session for the current database
                            // holds the object, and any exception during the lookup counts as not
                            // existing.
                            try
                            {
                                infAd = (InformacionAduanera)NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Get("InformacionAduanera", informacionAduaneraId);
                                if (informacionDetalleAduanera != null || informacionDetalleAduanera.Id != 0)
                                {
                                    existeInformacionAduanera = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(infAd);
                                }
                            }
                            catch
                            {
                                existeInformacionAduanera = false;
                            }
                            // Existing header: its pedimento number and date, customs office and
                            // agency are refreshed from the detail's customs data. Its entry date
                            // and movement detail are reset to this detail, and it is linked to
                            // the first costing row when there is one, before the update.
                            if (existeInformacionAduanera)
                            {
                                infAdNueva = infAd;
                                infAdNueva.NumeroPedimento = detalle.InformacionAduanera.NumeroPedimento;
                                infAdNueva.FechaPedimento = detalle.InformacionAduanera.FechaPedimento;
                                infAdNueva.Aduana = detalle.InformacionAduanera.Aduana;
                                infAdNueva.AgenciaAduanal = detalle.InformacionAduanera.AgenciaAduanal;
                                infAdNueva.FechaEntrada = detalle.Fecha;
                                infAdNueva.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                if (articulosCosteo.Count > 0)
                                {
                                    infAdNueva.IdArticuloCosteo = new ArticuloCosteo { Id = articulosCosteo[0].Id };
                                }
                                servInformacionAduanera.Update(infAdNueva);
                                bool existeInformacionDetalleAduanera = false;
                                InformacionAduaneraDetalle inAdD = new InformacionAduaneraDetalle();
                                // The detail row is loaded by the id read from the query. Load may
                                // return an uninitialized proxy, so existence is again judged by
                                // session Contains, and a thrown exception counts as absent.
                                try
                                {
                                    informacionDetalleAduanera = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<InformacionAduaneraDetalle>(informacionAduaneraDetalleId);
                                    existeInformacionDetalleAduanera = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(informacionDetalleAduanera);
                                }
                                catch 
                                {
                                    existeInformacionDetalleAduanera = false;
                                }
                                
                                // Both branches end in Update with the same id, this movement
                                // detail, the refreshed header, entry quantity CantidadCompra and
                                // exit 0. They differ only in whether the loaded instance or a new
                                // one carries the values.
                                if (existeInformacionDetalleAduanera)
                                {
                                    inAdD = informacionDetalleAduanera;
                                    inAdD.Id = informacionAduaneraDetalleId;
                                    inAdD.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                    inAdD.InformacionAduaneraPertenece = infAdNueva;

                                    inAdD.CantidadEntrada = detalle.CantidadCompra;
                                    inAdD.CantidadSalida = 0;
                                    servInformacionAduaneraDetalle.Update(inAdD);
                                }
                                else
                                {
                                    inAdD = new InformacionAduaneraDetalle();
                                    inAdD.Id = informacionAduaneraDetalleId;
                                    inAdD.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                    inAdD.InformacionAduaneraPertenece = infAdNueva;

                                    inAdD.CantidadEntrada = detalle.CantidadCompra;
                                    inAdD.CantidadSalida = 0;
                                    servInformacionAduaneraDetalle.Update(inAdD);
                                }
                            }
                            else
                            {
                                // No stored header: the detail's own customs object gets links,
                                // voucher data, company, branch, account and article. Entry,
                                // current and stock quantities are all set to CantidadCompra and
                                // exit to 0 (for example 25 in, 0 out, 25 in stock), and it is
                                // saved as a new header.
                                detalle.InformacionAduanera.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                if (detalle.ComprobanteCompraDetalle != null)
                                {
                                    detalle.InformacionAduanera.IdCompraDetalle = detalle.ComprobanteCompraDetalle.Id;
                                }
                                if (articulosCosteo.Count > 0)
                                {
                                    detalle.InformacionAduanera.IdArticuloCosteo = articulosCosteo[0];
                                }
                                detalle.InformacionAduanera.ComprobanteSerie = detalle.ComprobanteSerie;
                                detalle.InformacionAduanera.ComprobanteFolio = detalle.ComprobanteFolio;

                                detalle.InformacionAduanera.CantidadEntrada = detalle.CantidadCompra;
                                detalle.InformacionAduanera.CantidadSalida = 0;
                                detalle.InformacionAduanera.CantidadMovimientoActual = detalle.CantidadCompra;
                                detalle.InformacionAduanera.Existencia = detalle.CantidadCompra;
                                detalle.InformacionAduanera.Empresa = new EmpresaDTO { Id = entidad.Empresa.Id };
                                detalle.InformacionAduanera.Sucursal = new SucursalDTO { Id = entidad.Sucursal.Id };
                                detalle.InformacionAduanera.CuentaInventario = new CuentaInventario { Id = detalle.CuentaInventario.Id };
                                detalle.InformacionAduanera.ArticuloServicio = new ArticuloDTO { Id = detalle.ArticuloServicio.Id };
                                servInformacionAduanera.Save(detalle.InformacionAduanera);

                                // The new header gets one detail row recording the entry. Its
                                // quantity comes from CantidadMovimientoActual, which was just set
                                // to CantidadCompra.
                                informacionDetalleAduanera = new InformacionAduaneraDetalle();
                                informacionDetalleAduanera.CantidadEntrada = detalle.InformacionAduanera.CantidadMovimientoActual;
                                informacionDetalleAduanera.InformacionAduaneraPertenece = detalle.InformacionAduanera;
                                informacionDetalleAduanera.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                servInformacionAduaneraDetalle.Save(informacionDetalleAduanera);

                            }

                        }
                        else if (detalle.CargoAbono == "A")
                        {
                        }
                    }
                    // Reset for each detail. It decides whether the rebuilt list replaces the
                    // detail's ListaInformacionAduanera before the second pass.
                    bool huboModificacion = false;
                    if (detalle.ListaInformacionAduanera != null)
                    {
                        if (detalle.ListaInformacionAduanera.Count > 0)
                        {
                            // The first pass builds listaDefinitivaX2 from three cases: id-only
                            // entries resolved to a stored record, new records created for an
                            // entry into another account, and replacements found for an exit from
                            // another account. Entries that are kept only as themselves are not
                            // added. If anything was added, those are dropped: entries A (id only,
                            // found) and B (with pedimento, same account) leave only A.
                            ListaInformacionAduanera listaDefinitiva = new ListaInformacionAduanera();
                            ListaInformacionAduanera listaDefinitivaX2 = new ListaInformacionAduanera();
                            listaDefinitiva = detalle.ListaInformacionAduanera;
                            foreach (InformacionAduanera inf in listaDefinitiva)
                            {
                                InformacionAduanera infAd = inf;
                                if (infAd != null)
                                {
                                    InformacionAduanera infAdActual = new InformacionAduanera();
                                    // An entry with neither pedimento number nor pedimento date is
                                    // treated as a reference by id and is resolved to the stored
                                    // record.
                                    if (infAd.NumeroPedimento == null && infAd.FechaPedimento == null)
                                    {
                                        InformacionAduanera infAdNueva = new InformacionAduanera();
                                        InformacionAduanera infAdBuscar = new InformacionAduanera();
                                        bool existeInformacionAduanera = false;
                                        try
                                        {
                                            string empresa = sm.nombreEmpresa;


                                            // For four listed company names the session's Get is
                                            // used; for every other company, Load, which may
                                            // return an uninitialized proxy. Either way the record
                                            // counts as existing only if the session then contains
                                            // it, and a thrown exception counts as not found.
                                            if (sm.nombreEmpresa == "INDUSTRIAS MODELO NORTE, LTDA." || sm.nombreEmpresa == "GRUPO LANRODOR SA DE CV" || sm.nombreEmpresa == "INDUSTRIAS MODELO NORTE LTDA" || sm.nombreEmpresa == "ALIMENTOS MODELO SUR, LTDA.")
                                            {
                                                infAdBuscar = (InformacionAduanera)NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Get("InformacionAduanera", infAd.Id);
                                            }
                                            else
                                            {
                                                infAdBuscar = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<InformacionAduanera>(infAd.Id);
                                            }

                                            
                                            if (infAdBuscar != null || infAdBuscar.Id != 0)
                                            {

                                                existeInformacionAduanera = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(infAdBuscar);
                                            }

                                        }
                                        catch
                                        {
                                            existeInformacionAduanera = false;
                                        }


                                        if (existeInformacionAduanera)
                                        {
                                            infAdActual = infAdBuscar;
                                        }
                                        else
                                        {
                                            // When the session does not hold the record, the
                                            // customs service is asked for it by id. That lookup
                                            // may give null.
                                            infAdActual = servInformacionAduanera.ObtenerInformacionAduaneraxID(infAd.Id);
                                        }
                                        if (infAdActual != null)
                                        {
                                            // A zero current quantity defaults to the detail's
                                            // sale quantity; for example, 0 becomes 6 for an exit
                                            // of 6 units. The value is copied onto the resolved
                                            // record, and that record, not the incoming entry,
                                            // goes into the rebuilt list.
                                            if (infAd.CantidadMovimientoActual == 0)
                                            {
                                                infAd.CantidadMovimientoActual = detalle.CantidadVenta;
                                            }
                                            infAdActual.CantidadMovimientoActual = infAd.CantidadMovimientoActual;
                                            listaDefinitivaX2.Add(infAdActual);
                                            huboModificacion = true;
                                        }
                                        else
                                        {
                                            // When no stored record is found, the incoming entry
                                            // itself is used for the account checks below but is
                                            // not added to the rebuilt list.
                                            infAdActual = infAd;
                                        }
                                    }
                                    else
                                    {
                                        infAdActual = infAd;
                                    }


                                    // An entry into a different inventory account than the
                                    // record's creates a fresh record for this detail. It copies
                                    // the pedimento data, customs office and agency, and sets
                                    // entry, current quantity and stock to the current quantity
                                    // with exit 0. It keeps the source's company and article and
                                    // takes the detail's account.
                                    if (infAdActual.CuentaInventario.Id != detalle.CuentaInventario.Id && detalle.CargoAbono == "C")
                                    {
                                        if (infAdActual != null)
                                        {
                                            infAdActual.CantidadMovimientoActual = infAd.CantidadMovimientoActual;
                                        }
                                        InformacionAduanera infAdNuevaGuardado = new InformacionAduanera();
                                        infAdNuevaGuardado.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                        if (detalle.ComprobanteCompraDetalle != null)
                                        {
                                            infAdNuevaGuardado.IdCompraDetalle = detalle.ComprobanteCompraDetalle.Id;
                                        }
                                        if (articulosCosteo.Count > 0)
                                        {
                                            infAdNuevaGuardado.IdArticuloCosteo = articulosCosteo[0];
                                        }
                                        infAdNuevaGuardado.FechaPedimento = infAdActual.FechaPedimento;
                                        infAdNuevaGuardado.NumeroPedimento = infAdActual.NumeroPedimento;
                                        infAdNuevaGuardado.Aduana = infAdActual.Aduana;
                                        infAdNuevaGuardado.AgenciaAduanal = infAdActual.AgenciaAduanal;
                                        infAdNuevaGuardado.ComprobanteSerie = detalle.ComprobanteSerie;
                                        infAdNuevaGuardado.ComprobanteFolio = detalle.ComprobanteFolio;
                                        infAdNuevaGuardado.CantidadEntrada = infAdActual.CantidadMovimientoActual;
                                        infAdNuevaGuardado.CantidadSalida = 0;
                                        infAdNuevaGuardado.CantidadMovimientoActual = infAdActual.CantidadMovimientoActual;
                                        infAdNuevaGuardado.Existencia = infAdActual.CantidadMovimientoActual;
                                        infAdNuevaGuardado.Empresa = infAdActual.Empresa;
                                        // Branch choice. Example: source branch 2 and movement
                                        // branch 5 give branch 5; when both are equal, the source
                                        // record's own branch object is kept.
                                        infAdNuevaGuardado.Sucursal = (infAdActual.Sucursal.Id != detalle.MovimientoInventario.Sucursal.Id ? detalle.MovimientoInventario.Sucursal : infAdActual.Sucursal);
                                        infAdNuevaGuardado.ArticuloServicio = infAdActual.ArticuloServicio;
                                        infAdNuevaGuardado.CuentaInventario = detalle.CuentaInventario;

                                        listaDefinitivaX2.Add(infAdNuevaGuardado);
                                        huboModificacion = true;
                                        ArticuloIdentificado articuloIdentificado = new ArticuloIdentificado();
                                        if (articulosCosteo.Count > 0)
                                        {
                                            articuloIdentificado.IdArticuloCosteo = articulosCosteo[0];
                                            articuloIdentificado.IdArticuloCosteoId = articulosCosteo[0].Id;
                                        }

                                        articuloIdentificado.Serie = "";
                                        articuloIdentificado.MovimientoInventarioDetalle = new MovimientoInventarioDetalleIdentificado { Id = detalle.Id };
                                        articuloIdentificado.FechaEntrada = detalle.Hora;
                                        if (infAdNuevaGuardado != null)
                                            articuloIdentificado.IdInformacionAduanera = infAdNuevaGuardado;

                                        articuloIdentificado.ComprobanteSerie = detalle.ComprobanteSerie;
                                        articuloIdentificado.ComprobanteFolio = detalle.ComprobanteFolio;
                                        if (detalle.ComprobanteCompraDetalle != null)
                                        {
                                            articuloIdentificado.IdCompraDetalle = detalle.ComprobanteCompraDetalle.Id;
                                        }

                                    }
                                    else if (infAdActual.CuentaInventario.Id != detalle.CuentaInventario.Id && detalle.CargoAbono == "A")
                                    {
                                        ListaInformacionAduanera listaInformacionBuscar = new ListaInformacionAduanera();
                                        // An exit from a different account than the record's looks
                                        // up the matching record in the detail's account by
                                        // company, branch, article, pedimento number and pedimento
                                        // date as yyyyMMdd. FechaPedimento must have a value here,
                                        // or .Value throws InvalidOperationException.
                                        listaInformacionBuscar = servInformacionAduaneraDetalle.ObtenerInformacionAduaneraXParametros(entidad.Empresa.Id, entidad.Sucursal.Id, detalle.ArticuloServicio.Id, infAdActual.NumeroPedimento, infAdActual.FechaPedimento.Value.ToString("yyyyMMdd"), detalle.CuentaInventario.Id);
                                        if (listaInformacionBuscar.Count > 0)
                                        {
                                            if (listaInformacionBuscar[0] != null)
                                            {
                                                // The first match replaces the current record in the
                                                // rebuilt list and takes over its current quantity.
                                                // Example: a current quantity of 4 on the record
                                                // from the other account moves to the found one.
                                                decimal ctAc = infAdActual.CantidadMovimientoActual;
                                                listaDefinitivaX2.Remove(infAdActual);
                                                infAdActual = listaInformacionBuscar[0];
                                                infAdActual.CantidadMovimientoActual = ctAc;
                                                listaDefinitivaX2.Add(infAdActual);
                                                huboModificacion = true;
                                            }
                                        }
                                    }
                                }
                            }
                            if (huboModificacion)
                            {
                                detalle.ListaInformacionAduanera = listaDefinitivaX2;
                            }
                            // The second pass runs over the rebuilt list when it was modified,
                            // otherwise over the original list. Every id is added to ids; existe
                            // is true when an earlier entry or detail of this movement already
                            // used that id.
                            foreach (InformacionAduanera inf in detalle.ListaInformacionAduanera)
                            {
                                InformacionAduanera infAd = inf;
                                bool existe = false;
                                if (infAd != null)
                                {
                                    if (ids.IndexOf(infAd.Id) > -1)
                                    {
                                        existe = true;
                                    }
                                    else
                                    {
                                        ids.Add(infAd.Id);
                                    }

                                    // Entry: each record becomes a new saved header. It copies
                                    // dates, pedimento data, customs office and agency, sets entry
                                    // and stock to its current quantity with exit 0, and uses the
                                    // detail's account. Then an identified article with an empty
                                    // serie is saved, pointing at that header, the first costing
                                    // row and this detail's voucher.
                                    if (detalle.CargoAbono == "C")
                                    {
                                        InformacionAduanera infAdNueva = new InformacionAduanera();
                                        infAdNueva.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                        if (detalle.ComprobanteCompraDetalle != null)
                                        {
                                            infAdNueva.IdCompraDetalle = detalle.ComprobanteCompraDetalle.Id;
                                        }
                                        if (articulosCosteo.Count > 0)
                                        {
                                            infAdNueva.IdArticuloCosteo = articulosCosteo[0];
                                        }
                                        infAdNueva.FechaEntrada = infAd.FechaEntrada;
                                        infAdNueva.FechaPedimento = infAd.FechaPedimento;
                                        infAdNueva.NumeroPedimento = infAd.NumeroPedimento;
                                        infAdNueva.Aduana = infAd.Aduana;
                                        infAdNueva.AgenciaAduanal = infAd.AgenciaAduanal;
                                        infAdNueva.ComprobanteSerie = detalle.ComprobanteSerie;
                                        infAdNueva.ComprobanteFolio = detalle.ComprobanteFolio;
                                        infAdNueva.CantidadEntrada = infAd.CantidadMovimientoActual;
                                        infAdNueva.CantidadSalida = 0;
                                        infAdNueva.Existencia = infAd.CantidadMovimientoActual;
                                        infAdNueva.Empresa = infAd.Empresa;
                                        infAdNueva.Sucursal = infAd.Sucursal;
                                        infAdNueva.ArticuloServicio = infAd.ArticuloServicio;
                                        infAdNueva.CuentaInventario = detalle.CuentaInventario;

                                        servInformacionAduanera.Save(infAdNueva);
                                        ArticuloIdentificado articuloIdentificado = new ArticuloIdentificado();
                                        if (articulosCosteo.Count > 0)
                                        {
                                            articuloIdentificado.IdArticuloCosteo = articulosCosteo[0];
                                            articuloIdentificado.IdArticuloCosteoId = articulosCosteo[0].Id;
                                        }                                        
                                        
                                        articuloIdentificado.Serie = "";
                                        articuloIdentificado.MovimientoInventarioDetalle = new MovimientoInventarioDetalleIdentificado { Id = detalle.Id };
                                        articuloIdentificado.FechaEntrada = detalle.Hora;
                                        if (infAdNueva != null)
                                            articuloIdentificado.IdInformacionAduanera = infAdNueva;
                                        articuloIdentificado.ComprobanteSerie = detalle.ComprobanteSerie;
                                        articuloIdentificado.ComprobanteFolio = detalle.ComprobanteFolio;
                                        if (detalle.ComprobanteCompraDetalle != null)
                                        {
                                            articuloIdentificado.IdCompraDetalle = detalle.ComprobanteCompraDetalle.Id;
                                        }
                                        servArticuloIdentificado.Save(articuloIdentificado);

                                    }
                                    else if (detalle.CargoAbono == "A")
                                    {
                                        // Exit: the record is updated only when its id differs
                                        // from the one processed just before and was not already
                                        // seen in this movement. The Update call comes before the
                                        // exit fields below are set.
                                        if (infAd.Id != idx)
                                        {
                                            if (!existe)
                                                servInformacionAduanera.Update(infAd);
                                        }
                                        infAd.MovimientoInventarioDetalleSalida = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                        if (detalle.ComprobanteVentaDetalle != null)
                                        {
                                            infAd.IdVentaDetalle = detalle.ComprobanteVentaDetalle.Id;
                                        }
                                        if (articulosCosteo.Count > 0)
                                        {
                                            infAd.IdArticuloCosteoSalida = articulosCosteo[0];
                                        }
                                        // Exits accumulate on the record. With 5 already out, a
                                        // current quantity of 3 and an entry of 20, CantidadSalida
                                        // becomes 8 and Existencia 12. idx then keeps this id, and
                                        // a detail row is saved with the 3 as an exit of this
                                        // movement detail.
                                        decimal cantAcumulada = infAd.CantidadSalida;
                                        infAd.ComprobanteSerieSalida = detalle.ComprobanteSerie;
                                        infAd.ComprobanteFolioSalida = detalle.ComprobanteFolio;
                                        infAd.CantidadSalida = cantAcumulada + infAd.CantidadMovimientoActual;
                                        infAd.Existencia = infAd.CantidadEntrada - (cantAcumulada + infAd.CantidadMovimientoActual);
                                        idx = infAd.Id;

                                        InformacionAduaneraDetalle informacionDetalleCantidadSalida = new InformacionAduaneraDetalle();
                                        informacionDetalleCantidadSalida.CantidadSalida = infAd.CantidadMovimientoActual;
                                        informacionDetalleCantidadSalida.InformacionAduaneraPertenece = infAd;
                                        informacionDetalleCantidadSalida.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                        servInformacionAduaneraDetalle.Save(informacionDetalleCantidadSalida);
                                    }
                                }
                            }
                        }
                    }
                    if (detalle.ListaArticulosIdentificados != null)
                    {
                        if (detalle.ListaArticulosIdentificados.Count > 0)
                        {
                            // serieAcum holds the serie of the previous identified article of this
                            // detail. It starts empty, so the first article never matches it.
                            string serieAcum = "";
                            foreach (ArticuloIdentificado arId in detalle.ListaArticulosIdentificados)
                            {
                                ArticuloIdentificado arIdNuevo = arId;
                                if (detalle.CargoAbono == "C")
                                {
                                    long idArt = 0;
                                    idArt = detalle.ArticuloServicio.Id;
                                
                                    ArticuloIdentificado articuloIdentificado = new ArticuloIdentificado();

                                    // A new article (Id 0) that repeats the previous serie skips
                                    // the lookup and is saved as a fresh object. Otherwise, when
                                    // the detail has a purchase voucher detail, an existing
                                    // identified article matched by article id, voucher serie and
                                    // folio, serie, detail id and its own id is reused if its Id
                                    // is not 0.
                                    if (serieAcum != "" && serieAcum == arIdNuevo.Serie && arIdNuevo.Id == 0)
                                    {
                                    }
                                    else
                                    {
                                        if (detalle.ComprobanteCompraDetalle != null)
                                        {
                                            ArticuloIdentificado articuloBorrarActualizar = servArticuloIdentificado.ObtenerArticuloIdentificadoXIdCompraSerieyFolioCompraySerie(idArt, detalle.ComprobanteSerie, detalle.ComprobanteFolio, arId.Serie, detalle.Id, arIdNuevo.Id);
                                            if (articuloBorrarActualizar != null)
                                            {
                                                if (articuloBorrarActualizar.Id != 0)
                                                {
                                                    articuloIdentificado = articuloBorrarActualizar;

                                                }
                                            }
                                        }
                                    }

                                    serieAcum = arIdNuevo.Serie;
                                    articuloIdentificado.IdArticuloCosteoId = arIdNuevo.IdArticuloCosteoId;
                                    articuloIdentificado.IdArticuloCosteo = arIdNuevo.IdArticuloCosteo;
                                    articuloIdentificado.Serie = arIdNuevo.Serie;
                                    // articulosCosteo[0] replaces the costing link copied from the
                                    // incoming article just above, so an entry with identified
                                    // articles needs at least one costing row or the index throws.
                                    articuloIdentificado.IdArticuloCosteo = articulosCosteo[0];
                                    articuloIdentificado.MovimientoInventarioDetalle = new MovimientoInventarioDetalleIdentificado { Id = detalle.Id };
                                    articuloIdentificado.FechaEntrada = detalle.Hora;
                                    articuloIdentificado.ComprobanteSerie = detalle.ComprobanteSerie;
                                    articuloIdentificado.ComprobanteFolio = detalle.ComprobanteFolio;
                                    
                                    articuloIdentificado.CuentaInventario = new CuentaInventario { Id = detalle.CuentaInventario.Id };
                                    articuloIdentificado.Empresa = entidad.Empresa;
                                    articuloIdentificado.Sucursal = entidad.Sucursal;
                                    articuloIdentificado.ArticuloServicio = detalle.ArticuloServicio;

                                    // The customs link comes from the detail's single customs
                                    // record when there is one, otherwise from the incoming
                                    // article's own link. Either way, that customs record is
                                    // pointed at this movement detail.
                                    if (detalle.InformacionAduanera != null)
                                    {
                                        detalle.InformacionAduanera.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO
                                        {
                                            Id = detalle.Id
                                        };
                                        articuloIdentificado.IdInformacionAduanera = detalle.InformacionAduanera;
                                    }
                                    else if (arIdNuevo.IdInformacionAduanera != null)
                                    {
                                        articuloIdentificado.IdInformacionAduanera = arIdNuevo.IdInformacionAduanera;
                                        articuloIdentificado.IdInformacionAduanera.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                    }
 
                                   

                                    articuloIdentificado.ComprobanteSerie = detalle.ComprobanteSerie;
                                    articuloIdentificado.ComprobanteFolio = detalle.ComprobanteFolio;
                                    if (detalle.ComprobanteCompraDetalle != null)
                                    {
                                        articuloIdentificado.IdCompraDetalle = detalle.ComprobanteCompraDetalle.Id;
                                    }
                                    servArticuloIdentificado.Save(articuloIdentificado);

                                    // After saving, the purchase series/pedimento table is pointed
                                    // at the saved article's id. When IdSeriePedimentoCompras is
                                    // set, only that row of the purchase voucher detail is
                                    // updated; otherwise every row of that voucher detail is. Each
                                    // update runs on st, and its scalar result is not used.
                                    if (arIdNuevo.IdSeriePedimentoCompras != 0)
                                    {
                                        //Si incluye id de serie, actualizamos
                                        string query = string.Format(" update tblComprobantesComprasEmitidosDetalleSeriesPedimentos set idArticuloIdentificado = {0} where idComprobanteCompraEmitidoDetalle = {1} and id = {2} ", articuloIdentificado.Id, articuloIdentificado.IdCompraDetalle, arIdNuevo.IdSeriePedimentoCompras);
                                        object resultado = servBaseDatos.ExecuteScalar(st, query);
                                    }
                                    else
                                    {
                                        string query = string.Format(" update tblComprobantesComprasEmitidosDetalleSeriesPedimentos set idArticuloIdentificado = {0} where idComprobanteCompraEmitidoDetalle = {1} ", articuloIdentificado.Id, articuloIdentificado.IdCompraDetalle);
                                        object resultado = servBaseDatos.ExecuteScalar(st, query);
                                    }
                                }
                                else
                                {
                                    ArticuloIdentificado articuloIdentificado = new ArticuloIdentificado();
                                    ArticuloIdentificado articuloIdentificadoGuardado = new ArticuloIdentificado();
                                    // Exit of an identified article: the stored record is found
                                    // the same way as customs records. Get is used for four listed
                                    // company names and Load otherwise, session Contains is the
                                    // existence test, and the identified-article service is the
                                    // fallback.
                                    bool existeInformacionAduanera = false;
                                    try
                                    {
                                        string empresa = sm.nombreEmpresa;
                                        if (sm.nombreEmpresa == "INDUSTRIAS MODELO NORTE, LTDA." || sm.nombreEmpresa == "GRUPO LANRODOR SA DE CV" || sm.nombreEmpresa == "INDUSTRIAS MODELO NORTE LTDA" || sm.nombreEmpresa == "ALIMENTOS MODELO SUR, LTDA.")
                                        {
                                            articuloIdentificadoGuardado = (ArticuloIdentificado)NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Get("ArticuloIdentificado", arIdNuevo.Id);
                                        }
                                        else
                                        {
                                            articuloIdentificadoGuardado = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<ArticuloIdentificado>(arIdNuevo.Id);
                                        }
                                        if (articuloIdentificadoGuardado != null || articuloIdentificadoGuardado.Id != 0)
                                        {
                                            existeInformacionAduanera = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(articuloIdentificadoGuardado);
                                        }
                                    }
                                    catch
                                    {
                                        existeInformacionAduanera = false;
                                    }
                                    if (existeInformacionAduanera)
                                    {
                                        articuloIdentificado = articuloIdentificadoGuardado;
                                    }
                                    else
                                    {
                                        articuloIdentificado = servArticuloIdentificado.ObtenerArticuloIdentificadoPorId(arIdNuevo.Id);
                                    }
                                    if (articuloIdentificado != null)
                                    {
                                        // The exit costing row is the one whose CosteoAfecta
                                        // points at the article's entry costing row, or else the
                                        // first row. Example: entry costing 501 with rows 700
                                        // (affecting 480) and 701 (affecting 501) gives 701; with
                                        // no match it gives 700. An article with no entry costing
                                        // link always takes the first row.
                                        long coincidencias = 0;
                                        if (articuloIdentificado.IdArticuloCosteo != null)
                                        {
                                            coincidencias = articulosCosteo.Where(ac => ac.CosteoAfecta != null).ToList().Where(ac => ac.CosteoAfecta.Id == articuloIdentificado.IdArticuloCosteo.Id).ToList().Count;
                                        }
                                        if (coincidencias > 0)
                                        {
                                            articuloIdentificado.IdArticuloCosteoSalida = new ArticuloCosteoFit { Id = articulosCosteo.Where(ac => ac.CosteoAfecta != null).ToList().Where(ac => ac.CosteoAfecta.Id == articuloIdentificado.IdArticuloCosteo.Id).ToList()[0].Id };
                                        }
                                        else
                                        {
                                             if (articuloIdentificado != null)
                                             {
                                                articuloIdentificado.IdArticuloCosteoSalida = new ArticuloCosteoFit { Id = articulosCosteo[0].Id };
                                             }
                                        }
                                    }

                                    if (articuloIdentificado != null)
                                    {
                                        // The exit date, exit movement detail and exit voucher
                                        // serie and folio are stamped before the update. The
                                        // article's entry data is left as it was.
                                        articuloIdentificado.FechaSalida = detalle.Hora;
                                        if (detalle != null)
                                        {
                                            articuloIdentificado.MovimientoInventarioDetalleSalida = new MovimientoInventarioDetalleIdentificado
                                            {
                                                Id = detalle.Id
                                            };
                                            articuloIdentificado.ComprobanteSerieSalida = detalle.ComprobanteSerie;
                                            articuloIdentificado.ComprobanteFolioSalida = detalle.ComprobanteFolio;
                                        }
                                        servArticuloIdentificado.Update(articuloIdentificado);
                                    }
                                }
                            }
                        }
                    }
                            
                }
                // Drops the per-user PEPS table after all details are done. The IF EXISTS guard
                // makes this do nothing for PEPS accounts whose table was never created.
                if (tipoCosteo == enumTipoCosteoArticulo.PEPS)
                {
                    string qryBorraAlfna = "IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + tablaEntradasPEPS + "]') AND type in (N'U'))  BEGIN  EXEC dbo.sp_executesql @statement = N' DROP TABLE " + tablaEntradasPEPS + "'  END ";
                    servBaseDatos.EjecutarAccionTablaPorQuery(st, qryBorraAlfna);
                }
            }
            else
            {
                // Cancellation: reversal rows are built from the details of idMovtoCancelar.
                // entidad supplies the cancel date, the movement date and the detail that the
                // reversals reference.
                if (idMovtoCancelar != null)
                {
                    if (idMovtoCancelar != null)
                    {
                        if (idMovtoCancelar.MovimientosDetalle != null)
                        {
                            foreach (MovimientoInventarioDetalle detalle in idMovtoCancelar.MovimientosDetalle)
                            {
                                // Each detail gets the movement's cancel date before its costing
                                // rows are requested with the cancel flag true and no PEPS table
                                // name.
                                VerificarCantidadCostoCero(detalle);
                                detalle.FechaCancelado = entidad.FechaCancelado;
                                List<ArticuloCosteo> articulosCosteo = servArticuloCosteo.ObtenerListaArticuloCosteoPorMovInvDetalle(detalle, SlSession, true, considerarCosteread, "");
                                for (int i = 0; i < articulosCosteo.Count; i++)
                                {
                                    ArticuloCosteo aco = articulosCosteo[i];
                                    MovimientoInventarioDetalle detalleCancelado = null;
                                    // For every costing row, copies of entidad's details are made
                                    // and the first copy with a non-zero Id becomes the referenced
                                    // detail, so the choice is the same for each row. entidad must
                                    // hold such a detail, because toDTOLigero is called on it
                                    // below.
                                    List<MovimientoInventarioDetalle> detallesCancelados = (from m in entidad.MovimientosDetalle select m).Select(p => new MovimientoInventarioDetalle
                                        {
                                            Id = p.Id,
                                            ArticuloServicio = p.ArticuloServicio,
                                            CantidadCompra = p.CantidadCompra,
                                            CantidadVenta = p.CantidadVenta,
                                            ComprobanteCompraDetalle = p.ComprobanteCompraDetalle,
                                            ComprobanteVentaDetalle = p.ComprobanteVentaDetalle,
                                            CuentaInventario = p.CuentaInventario,
                                            CargoAbono = p.CargoAbono,
                                            CostoUnitarioCompra = p.CostoUnitarioCompra,
                                            CostoUnitarioVenta = p.CostoUnitarioVenta,
                                            ImporteCargo = p.ImporteCargo,
                                            ImporteAbono = p.ImporteAbono,
                                            Moneda = p.Moneda
                                        }).ToList();
                                    foreach (MovimientoInventarioDetalle mD in detallesCancelados)
                                    {
                                        if (mD.Id != 0)
                                        {
                                            detalleCancelado = mD;
                                            break;
                                        }
                                    }
                                    decimal existencia = 0;
                                    // The concept key of the row's movement detail chooses the
                                    // stock figure. Keys 1–100 and 201–300 subtract the row's
                                    // cargo plus abono from current stock and keep its
                                    // CosteoAfecta; keys 101–200 add them and clear it. Example:
                                    // stock 50 with cargo 10 gives 40 or 60. Any other key leaves
                                    // stock at 0 and the affected row as a new DTO.
                                    int idConcepotoEntradaSalida = aco.MovimientoInventarioDetalleAfecta.ConceptoEntradaSalida.Clave;
                                    ArticuloCosteoDTO aAfecta = new ArticuloCosteoDTO();
                                    if (idConcepotoEntradaSalida > 0 && idConcepotoEntradaSalida <= 100 || idConcepotoEntradaSalida > 200 && idConcepotoEntradaSalida <= 300)
                                    {
                                        existencia = servArticuloCosteo.ObtenerExistenciaArticulo(aco.IdEmpresa.Id, aco.IdSucursal.Id, aco.IdCuentaInventario.Id, aco.Articulo.Id, null, false, "","") - (aco.CantidadCargo + aco.CantidadAbono);
                                        aAfecta = aco.CosteoAfecta;
                                    }
                                    else if (idConcepotoEntradaSalida > 100 && idConcepotoEntradaSalida <= 200)
                                    {
                                        existencia = servArticuloCosteo.ObtenerExistenciaArticulo(aco.IdEmpresa.Id, aco.IdSucursal.Id, aco.IdCuentaInventario.Id, aco.Articulo.Id, null, false, "","") + (aco.CantidadCargo + aco.CantidadAbono);
                                        aAfecta = null;
                                    }
                                    // Cost and final cost are copied from the row, except under
                                    // average cost with a zero row cost. In that case both take
                                    // the referenced detail's sale unit cost, for example 8.75 for
                                    // both.
                                    decimal costo, costoActual;
                                    if (tipoCosteo != enumTipoCosteoArticulo.Promedio)
                                    {
                                        costo = aco.Costo;
                                        costoActual = aco.CostoFinal;
                                    }
                                    else
                                    {
                                        if (aco.Costo == 0)
                                        {
                                            costo = detalleCancelado.CostoUnitarioVenta;
                                            costoActual = detalleCancelado.CostoUnitarioVenta;
                                        }
                                        else
                                        {
                                            costo = aco.Costo;
                                            costoActual = aco.CostoFinal;
                                        }
                                    }
                                    // An affected-row DTO whose Id is 0 is treated as none, so the
                                    // reversal row carries no CosteoAfecta.
                                    if (aAfecta != null)
                                    {
                                        if (aAfecta.Id == 0)
                                            aAfecta = null;
                                    }
                                    // Reversal row with the same company, branch, account and
                                    // article and negated quantities (cargo 10 becomes -10, abono
                                    // 0 stays 0). It is dated with the movement date, stamped with
                                    // the cancel date, and linked to the referenced detail.
                                    ArticuloCosteo artCosteo = new ArticuloCosteo
                                    {
                                        IdEmpresa = aco.IdEmpresa,
                                        IdSucursal = aco.IdSucursal,
                                        IdCuentaInventario = aco.IdCuentaInventario,
                                        Articulo = aco.Articulo,
                                        CantidadAbono = aco.CantidadAbono * -1,
                                        CantidadCargo = aco.CantidadCargo * -1,
                                        Costo = costo,
                                        Fecha = entidad.Fecha,
                                        Existencia = existencia,
                                        CostoFinal = costoActual,
                                        CosteoAfecta = aAfecta,
                                        FechaCancelado = entidad.FechaCancelado,
                                        MovimientoInventarioDetalleAfecta = detalleCancelado.toDTOLigero()
                                    };
                                    aco = null;
                                    servArticuloCosteo.Save(artCosteo);
                                    aAfecta = null;

                                    // tipoCosteo is reassigned from this detail's account. Later
                                    // rows and details therefore use it for the cost choice above,
                                    // while the very first row used the value taken from entidad's
                                    // first detail.
                                    tipoCosteo = cuentaInven.ObtenerCosteoCuentaInventario(detalle.CuentaInventario.Id);
                                    if (tipoCosteo != enumTipoCosteoArticulo.Promedio)
                                    {
                                        // Outside average cost, quantities are aligned before the
                                        // recost check. An exit with a purchase quantity, or with
                                        // a zero sale quantity, gets CantidadVenta =
                                        // CantidadCompra; an entry with a sale quantity, or with a
                                        // zero purchase quantity, gets CantidadCompra =
                                        // CantidadVenta.
                                        if ((detalle.CantidadCompra != 0 || detalle.CantidadVenta == 0) && detalle.CargoAbono == "A")
                                        {
                                            detalle.CantidadVenta = detalle.CantidadCompra;
                                        }
                                        if ((detalle.CantidadVenta != 0 || detalle.CantidadCompra == 0) && detalle.CargoAbono == "C")
                                        {
                                            detalle.CantidadCompra = detalle.CantidadVenta;
                                        }
                                        // For an exit, recosting is driven by the reversal's
                                        // negated abono: an original exit of 3 gives -3 and
                                        // qualifies. The branch setting and the article's
                                        // NoRecostear flag still apply.
                                        if ((detalle.CargoAbono == "C" && detalle.CantidadCompra > 0) || (detalle.CargoAbono == "A" && artCosteo.CantidadAbono < 0))
                                            if (!noRecostearEntradasExistenciasNegativas)
                                                if (!detalle.ArticuloServicio.NoRecostear)
                                                    servArticuloCosteo.ActualizarExistenciasNegativas(artCosteo);
                                    }

                                }
                                articulosCosteo = null;

                                //Se cancelan los libros de articulo costeo que estaban activos
                                servArticuloCosteo.CancelarArticuloCosteoXMovInvDet(detalle);
                            }
                        }
                    }
                }
                
                
                // This loop runs outside the null checks above, so cancelling needs
                // idMovtoCancelar and its detail list to be non-null.
                foreach (MovimientoInventarioDetalle detalle in idMovtoCancelar.MovimientosDetalle)
                {
                    //Se añaden cada Informacion Aduanera para un articulo detallado en un MovimientoInventario
                    if (detalle.InformacionAduanera != null)
                    {
                        // Entry with a single customs record: the record is completed and saved as
                        // on the save path, with entry and stock equal to CantidadCompra and exit
                        // 0.
                        if (detalle.CargoAbono == "C")
                        {
                            detalle.InformacionAduanera.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                            if (detalle.ComprobanteCompraDetalle != null)
                            {
                                detalle.InformacionAduanera.IdCompraDetalle = detalle.ComprobanteCompraDetalle.Id;
                            }
                            detalle.InformacionAduanera.ComprobanteSerie = detalle.ComprobanteSerie;
                            detalle.InformacionAduanera.ComprobanteFolio = detalle.ComprobanteFolio;

                            detalle.InformacionAduanera.CantidadEntrada = detalle.CantidadCompra;
                            detalle.InformacionAduanera.CantidadSalida = 0;
                            detalle.InformacionAduanera.Existencia = detalle.CantidadCompra;
                            detalle.InformacionAduanera.Empresa = new EmpresaDTO { Id = entidad.Empresa.Id };
                            detalle.InformacionAduanera.Sucursal = new SucursalDTO { Id = entidad.Sucursal.Id };
                            detalle.InformacionAduanera.CuentaInventario = new CuentaInventario { Id = detalle.CuentaInventario.Id };
                            detalle.InformacionAduanera.ArticuloServicio = new ArticuloDTO { Id = detalle.ArticuloServicio.Id };
                            servInformacionAduanera.Save(detalle.InformacionAduanera);
                        }
                        else if (detalle.CargoAbono == "A")
                        {
                        }

                    }
                    bool huboModificacion = false;
                    if (detalle.ListaInformacionAduanera != null)
                    {
                        if (detalle.ListaInformacionAduanera.Count > 0)
                        {

                            ListaInformacionAduanera listaDefinitiva = new ListaInformacionAduanera();
                            ListaInformacionAduanera listaDefinitivaX2 = new ListaInformacionAduanera();
                            listaDefinitiva = detalle.ListaInformacionAduanera;
                            foreach (InformacionAduanera inf in listaDefinitiva)
                            {
                                InformacionAduanera infAd = inf;
                                if (infAd != null)
                                {
                                    // Id-only entries are resolved here only through the customs
                                    // service, with no session lookup. Entries that carry
                                    // pedimento data are not added to the rebuilt list, so they
                                    // drop out whenever any entry was resolved.
                                    if (infAd.NumeroPedimento == null && infAd.FechaPedimento == null)
                                    {
                                        InformacionAduanera infAdActual = new InformacionAduanera();

                                        infAdActual = servInformacionAduanera.ObtenerInformacionAduaneraxID(infAd.Id);

                                        if (infAdActual != null)
                                        {
                                            infAdActual.CantidadMovimientoActual = infAd.CantidadMovimientoActual;

                                            listaDefinitivaX2.Add(infAdActual);
                                            huboModificacion = true;
                                        }
                                    }

                                }
                            }
                            if (huboModificacion)
                            {
                                detalle.ListaInformacionAduanera = listaDefinitivaX2;
                            }
                            foreach (InformacionAduanera inf in detalle.ListaInformacionAduanera)
                            {
                                InformacionAduanera infAd = inf;
                                if (infAd != null)
                                {
                                    if (detalle.CargoAbono == "C")
                                    {
                                        InformacionAduanera infAdNueva = new InformacionAduanera();
                                        infAdNueva.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                        if (detalle.ComprobanteCompraDetalle != null)
                                        {
                                            infAdNueva.IdCompraDetalle = detalle.ComprobanteCompraDetalle.Id;
                                        }
                                        // Cancelling an entry takes the current quantity, or the
                                        // sale quantity when it is zero, off the record's entry
                                        // and stock, then saves a negative entry detail row.
                                        // Example: entry 20, stock 15 and current quantity 5 give
                                        // entry 15, stock 10 and a detail row of -5.
                                        if (infAd.CantidadMovimientoActual == 0)
                                        {
                                            infAd.CantidadMovimientoActual = detalle.CantidadVenta;
                                        }

                                        decimal ctAracnidia = infAd.CantidadEntrada;
                                        infAd.CantidadEntrada = ctAracnidia - (infAd.CantidadMovimientoActual);
                                        infAd.Existencia = infAd.Existencia - (infAd.CantidadMovimientoActual);
                                        servInformacionAduanera.Update(infAd);
                                        InformacionAduaneraDetalle informacionDetalleCantidadEntrada = new InformacionAduaneraDetalle();
                                        informacionDetalleCantidadEntrada.CantidadEntrada = ((-1) * infAd.CantidadMovimientoActual);
                                        informacionDetalleCantidadEntrada.InformacionAduaneraPertenece = infAd;
                                        informacionDetalleCantidadEntrada.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                        servInformacionAduaneraDetalle.Save(informacionDetalleCantidadEntrada);

                                    }
                                    else if (detalle.CargoAbono == "A")
                                    {
                                        // The exit branch applies the same cumulative exit as the
                                        // save path. For example, 5 already out plus 3 gives 8
                                        // out, and stock becomes the entry minus 8; the record is
                                        // then updated and a detail row of 3 is saved.
                                        infAd.MovimientoInventarioDetalleSalida = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                        if (detalle.ComprobanteVentaDetalle != null)
                                        {
                                            infAd.IdVentaDetalle = detalle.ComprobanteVentaDetalle.Id;
                                        }
                                        decimal cantAcumulada = infAd.CantidadSalida;
                                        infAd.ComprobanteSerieSalida = detalle.ComprobanteSerie;
                                        infAd.ComprobanteFolioSalida = detalle.ComprobanteFolio;
                                        infAd.CantidadSalida = cantAcumulada + infAd.CantidadMovimientoActual;
                                        infAd.Existencia = infAd.CantidadEntrada - (cantAcumulada + infAd.CantidadMovimientoActual);
                                        servInformacionAduanera.Update(infAd);
                                        InformacionAduaneraDetalle informacionDetalleCantidadSalida = new InformacionAduaneraDetalle();
                                        informacionDetalleCantidadSalida.CantidadSalida = infAd.CantidadMovimientoActual;
                                        informacionDetalleCantidadSalida.InformacionAduaneraPertenece = infAd;
                                        informacionDetalleCantidadSalida.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                        servInformacionAduaneraDetalle.Save(informacionDetalleCantidadSalida);
                                    }
                                }
                            }
                        }
                    }
                    if (detalle.ListaArticulosIdentificados != null)
                    {
                        if (detalle.ListaArticulosIdentificados.Count > 0)
                        {
                            foreach (ArticuloIdentificado arId in detalle.ListaArticulosIdentificados)
                            {
                                ArticuloIdentificado arIdNuevo = arId;
                                if (detalle.CargoAbono == "C")
                                {
                                    // Entry: the identified article is looked up by the purchase
                                    // voucher detail id (0 when there is none), voucher serie and
                                    // folio, and serie, with both trailing ids 0. A found record
                                    // is reused; otherwise a new one is filled and saved.
                                    long idArt = 0;
                                    if (detalle.ComprobanteCompraDetalle != null)
                                    {
                                        idArt = detalle.ComprobanteCompraDetalle.Id;
                                    }
                                    ArticuloIdentificado articuloBorrarActualizar = servArticuloIdentificado.ObtenerArticuloIdentificadoXIdCompraSerieyFolioCompraySerie(idArt, detalle.ComprobanteSerie, detalle.ComprobanteFolio, arId.Serie, 0, 0);
                                    ArticuloIdentificado articuloIdentificado = new ArticuloIdentificado();
                                    if (articuloBorrarActualizar != null)
                                    {
                                        articuloIdentificado = articuloBorrarActualizar;
                                    }


                                    articuloIdentificado.IdArticuloCosteoId = arIdNuevo.IdArticuloCosteoId;
                                    articuloIdentificado.IdArticuloCosteo = arIdNuevo.IdArticuloCosteo;
                                    articuloIdentificado.Serie = arIdNuevo.Serie;
                                    articuloIdentificado.MovimientoInventarioDetalle = new MovimientoInventarioDetalleIdentificado { Id = detalle.Id };
                                    articuloIdentificado.FechaEntrada = detalle.Hora;
                                    if (detalle.InformacionAduanera != null)
                                    {
                                        detalle.InformacionAduanera.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO
                                        {
                                            Id = detalle.Id
                                        };
                                        articuloIdentificado.IdInformacionAduanera = detalle.InformacionAduanera;
                                    }
                                    else if (arIdNuevo.IdInformacionAduanera != null)
                                    {
                                        articuloIdentificado.IdInformacionAduanera = arIdNuevo.IdInformacionAduanera;
                                        articuloIdentificado.IdInformacionAduanera.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = detalle.Id };
                                    }
                                    articuloIdentificado.ComprobanteSerie = detalle.ComprobanteSerie;
                                    articuloIdentificado.ComprobanteFolio = detalle.ComprobanteFolio;
                                    if (detalle.ComprobanteCompraDetalle != null)
                                    {
                                        articuloIdentificado.IdCompraDetalle = detalle.ComprobanteCompraDetalle.Id;
                                    }
                                    servArticuloIdentificado.Save(articuloIdentificado);
                                }
                                else
                                {
                                    // Exit: the stored article is loaded through the session, and
                                    // a new blank object stands in when the session does not hold
                                    // it. A zero Id sends the lookup to the identified-article
                                    // service.
                                    ArticuloIdentificado articuloIdentificado = new ArticuloIdentificado();
                                    ArticuloIdentificado articuloIdentificadoGuardado = new ArticuloIdentificado();
                                    ArticuloIdentificado articuloIdentificadoGuardado2 = new ArticuloIdentificado();
                                    bool existeInformacionAduanera = false;
                                    try
                                    {
                                        articuloIdentificadoGuardado = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<ArticuloIdentificado>(arIdNuevo.Id);
                                        existeInformacionAduanera = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Contains(articuloIdentificadoGuardado);
                                    }
                                    catch
                                    {
                                        existeInformacionAduanera = false;
                                    }
                                    if (existeInformacionAduanera)
                                    {
                                        articuloIdentificado = articuloIdentificadoGuardado;
                                    }
                                    else
                                    {
                                        articuloIdentificado = new ArticuloIdentificado();
                                    }
                                    if (articuloIdentificado.Id == 0)
                                    {
                                        articuloIdentificado = servArticuloIdentificado.ObtenerArticuloIdentificadoPorId(arIdNuevo.Id);
                                    }

                                    // A found article has its exit date, exit movement detail and
                                    // exit costing link cleared and is then updated. Its entry
                                    // data is left unchanged.
                                    if (articuloIdentificado != null)
                                    {
                                        articuloIdentificado.FechaSalida = null;
                                        articuloIdentificado.MovimientoInventarioDetalleSalida = null;
                                        articuloIdentificado.IdArticuloCosteoSalida = null;

                                        servArticuloIdentificado.Update(articuloIdentificado);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion funciones
    }
}

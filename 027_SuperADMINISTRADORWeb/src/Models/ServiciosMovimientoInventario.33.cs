/*
 * Loads one inventory movement by id, with its detail lines, their customs records and their lots,
 * from a single joined SQL query, and returns it as a MovimientoInventario object graph. The query
 * returns one row per detail line for each combination of matching customs record and lot, ordered
 * by movement id and then detail order. A single pass over the rows builds the movement header
 * from the first row. It starts a new detail whenever the detail id in column 19 changes, adding
 * the finished detail to the header's list before moving on. Customs records and lots found on
 * each row are collected into lists that are attached to the detail before it is added.
 */
#region usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using VelleLio.CFD;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using NHibernate.Linq;
using System.Data;
using VelleLio.Base.View;
using System.Linq.Expressions;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Data.SqlClient;

#endregion
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>,
                                                 IServiciosMovimientoInventario
    {
        /// <summary>
        /// Builds the movement from ordinal column positions rather than column names, so the
        /// SELECT list and every dr[n] index below must stay in step: header 0–18, detail 19–68,
        /// customs 69–92, lot 93–115, joined names 116–123, activity 124. If no row matches idMov,
        /// an empty MovimientoInventario is returned whose detail list is never assigned here.
        /// </summary>
        public MovimientoInventario ObtenerMovimientoInventarioPorSQLPorId(long idMov)
        {
            // Looks up services by name from the Spring application context instead of receiving
            // them through the constructor.
            var appContext = ContextRegistry.GetContext();

            var servicios =
                (IServiciosBaseDatos)((IObjectFactory)appContext).GetObject("ServiciosBaseDatos");

            var serviciosTipoPoliza = (IServiciosTipoPoliza)((IObjectFactory)appContext).GetObject("ServiciosTipoPoliza");
            // Runs the query on the transaction NHibernateHelper keeps for the database named by
            // sm.currentDataBase. The raw SQL therefore shares that transaction's connection, and
            // the returned object is plain data, not a mapped session entity.
            var trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The query text is assembled piece by piece. Each appended fragment begins with
            // spaces so that neighbouring keywords and column names stay separated.
            var qryMV = new StringBuilder();

            // Header columns from the movement table, at positions 0–18. A movement with three
            // detail lines repeats these values on all three rows, but the loop reads them only
            // when the movement id changes.
            qryMV.Append("  select mii.id,mii.idEmpresa,mii.idSucursal,mii.idSucursalContable,mii.idTipoPoliza,mii.clave,mii.anio,mii.mes,mii.fecha,mii.hora,mii.fechaCancelado,mii.observaciones,");
            qryMV.Append("  mii.idUsuarioElimina,mii.idMonedaDocumentoOrigen,mii.tipodeCambioDocumentoOrigen,mii.idMonedaCapturaManual,mii.tipodeCambioCapturaManual,mii.idMoneda,mii.tipodeCambio, ");
            // Detail columns start at position 19 with mid.id. The ces.clave at the end of this
            // block is position 68, and the loop below never reads it.
            qryMV.Append("  mid.id, mid.idMovimiento, mid.idCuentaInventario, mid.idArticuloServicio, mid.idConceptoEntradaSalida, mid.orden, mid.comprobanteSerie, ");
            qryMV.Append("  mid.comprobanteFolio, mid.precioVentaBase, mid.precioVentaReal, mid.idTipoComprobante, mid.idTipoComprobanteCompra, mid.idOrigenDestino, ");
            qryMV.Append("  mid.observacionesOrigenDestino, mid.idOrigenDestinoAlterno, mid.observacionesOrigenDestinoAlterno, mid.referencia, mid.comprobanteAfectaSerie, ");
            qryMV.Append("  mid.comprobanteAfectaFolio, mid.movimientoAutomatico, mid.cantidadCompra, mid.cantidadVenta, ");
            qryMV.Append("  mid.factorConversion, mid.costoUnitarioCompra, mid.costoUnitarioVenta, mid.importeCargo, mid.importeAbono, mid.CargoAbono, ");
            qryMV.Append("  mid.cantidadDos, mid.idPersona, mid.fecha, mid.hora, mid.idInformacionAduanera, mid.idComprobanteVentaDetalle, ");
            qryMV.Append("  mid.idComprobanteCompraDetalle, mid.idPostProduccionDetalle, mid.idProveedor, mid.idLote, mid.fechaCancelado, mid.esVentaKit, ");
            qryMV.Append("  mid.idArticuloKit, mid.cantidadEnKit, mid.proporcionPrecioKit, mid.idMoneda, mid.tipodeCambio, mid.costoUnitarioCompraOtraMoneda, ");
            qryMV.Append("  mid.costoUnitarioVentaOtraMoneda, mid.importeCargoOtraMoneda, mid.importeAbonoOtraMoneda, ces.clave ");

            // Customs columns start at 69. isnull turns a missing left-join match into 0, and the
            // loop relies on that when it skips customs data unless the id is greater than 0.
            qryMV.Append(@"  ,isnull(ifa.id,0),ifa.idEmpresa,ifa.idSucursal,ifa.idCuentaInventario,ifa.idArticulo,ifa.idArticuloCosteo,ifa.idMovimientoInventarioDetalle,ifa.idCompraDetalle,ifa.comprobanteSerie,ifa.comprobanteFolio,ifa.fechaEntrada,ifa.fechaPedimento,ifa.numeroPedimento,ifa.aduana,ifa.agenciaAduanal,ifa.idArticuloCosteoSalida,ifa.idMovimientoInventarioDetalleSalida,ifa.idVentaDetalle,ifa.comprobanteSerieSalida,ifa.comprobanteFolioSalida,ifa.fechaSalida,ifa.cantidadEntrada,ifa.cantidadSalida,ifa.existencia ");
            // Lot columns start at 93. As with the customs block, isnull makes a detail with no
            // lot report id 0, which the lot test further down treats as "no lot".
            qryMV.Append(@"  ,isnull(lot.id,0), lot.idEmpresa,lot.idSucursal,lot.idCuentaInventario,lot.idArticulo,lot.numero,lot.identificador,lot.fechaRegistro,lot.fechaUltimoMovimiento,lot.fechaCaducidad,lot.codigoCaducidad,lot.idConcepto,lot.idConceptoUltimoMovto,lot.cantidadOriginal,lot.cantidadEnSalidas,lot.cantidadEnEntradas,lot.saldo,lot.cantidadUltimoMovimiento,lot.descripcion,lot.descripcionAdicional,lot.idEstatus,lot.esProduccionInterna,lot.nombreEstatus");
            // Names and keys from the joined article, inventory account, concept and user tables
            // (116–123), then the detail's activity id at 124. These let the detail carry readable
            // names without extra queries.
            qryMV.Append(@"  ,art.clave,art.nombre,cui.clave,cui.nombre,ces.clave,ces.nombre, usu.clave, usu.nombre ,mid.idActividad ");

            // Every table is read WITH(NOLOCK). The read does not wait on locks held by other
            // transactions, so it can see rows those transactions have not committed.
            qryMV.Append("  from tblMovimientosInventarios mii WITH(NOLOCK) ");

            // The inner joins drop any detail line with no matching concept, article or inventory
            // account. Such a line never appears in the result.
            qryMV.Append("  inner join tblMovimientosInventariosDetalle mid WITH(NOLOCK) on mid.idMovimiento = mii.id ");
            qryMV.Append("  inner join tblConceptoEntradaSalida ces WITH(NOLOCK) on ces.id = mid.idConceptoEntradaSalida ");
            qryMV.Append("  inner join tblArticulos art WITH(NOLOCK) on art.id = mid.idArticuloServicio ");
            qryMV.Append("  inner join tblCuentasInventario cui WITH(NOLOCK) on cui.id = mid.idCuentaInventario ");
            // Left joins keep detail lines that have no customs record, lot or user. A detail with
            // two lots produces two rows that carry the same detail columns.
            qryMV.Append("  left join tblInformacionAduanera ifa WITH(NOLOCK) on  mid.id = ifa.idMovimientoInventarioDetalle ");
            // Lots are reached through the link table tblLotesMovimientosDetalle, so one detail
            // can have several lots, one row each.
            qryMV.Append("  left join tblLotesMovimientosDetalle  lod WITH(NOLOCK) on  mid.id = lod.idMovimientoInventarioDetalle  ");
            qryMV.Append("  left join  tblLotesdeInventario lot   WITH(NOLOCK) on  lod.idLote= lot.id  ");
            // The user is joined on the detail's idPersona. When that is null, the user name
            // columns 122–123 are null as well.
            qryMV.Append("  left join tblUsuarios  usu WITH(NOLOCK) on  mid.idPersona = usu.id  ");
            // Writes the numeric id straight into the SQL text. The ordering keeps a movement's
            // rows in detail order, and the loop depends on rows for the same detail id arriving
            // one after another.
            qryMV.AppendFormat("  where  mii.id = {0}  order by mii.id, mid.orden", idMov);

            // Start objects so that the final return and the first flush have something to
            // reference. Both are replaced when the first row is read.
            var movInvm = new MovimientoInventario();
            var detMovInvm = new MovimientoInventarioDetalle();
            // The lot and customs lists are created once, before the row loop, and are the
            // instances attached to detail lines below.
            var Lotes = new ListaLotesdeInventario();
            var listaInfoAduanera = new ListaInformacionAduanera();

            // ObtenerDataTable fills a DataTable from the SQL. Every value is then read back
            // through ToString and parsed, so DBNull arrives as an empty string.
            var dataTable = servicios.ObtenerDataTable((SqlTransaction)trans, qryMV.ToString());
            if (dataTable.Rows.Count > 0)
            {
                // These hold the ids of the movement and detail currently being built. A value of
                // 0 means none has been started yet.
                int idcMovInv = 0;
                int idMovInvDet = 0;
                foreach (DataRow dr in dataTable.Rows)
                {
                    // Because the WHERE clause fixes one movement id, this branch runs only on the
                    // first row. It resets the detail tracker so the first detail is not flushed
                    // into a previous header.
                    if (idcMovInv != int.Parse(dr[0].ToString()))
                    {
                        movInvm = new MovimientoInventario();
                        movInvm.MovimientosDetalle = new List<MovimientoInventarioDetalle>();
                        idcMovInv = int.Parse(dr[0].ToString());
                        idMovInvDet = 0;

                        movInvm.Id = int.Parse(dr[0].ToString());
                        // Company and branch objects are built with only their Id set. Callers
                        // needing more of those entities must load them separately.
                        movInvm.Empresa = new EmpresaDTO { Id = int.Parse(dr[1].ToString()) };
                        movInvm.Sucursal = new SucursalDTO { Id = int.Parse(dr[2].ToString()) };
                        // DataRow returns DBNull rather than null for SQL NULL, and
                        // DBNull.ToString() is empty. The inner empty-string test is what skips
                        // null columns in each of these paired checks.
                        if (dr[3] != null)
                        {
                            if (dr[3].ToString() != "")
                            {
                                movInvm.SucursalContable = new SucursalDTO { Id = int.Parse(dr[3].ToString()) };
                            }
                        }
                        // Unguarded parses such as this assume the column is never NULL. A NULL
                        // would become "" and int.Parse would throw FormatException.
                        movInvm.TipoPoliza = new TipoPoliza { Id = int.Parse(dr[4].ToString()) };
                        movInvm.Clave = int.Parse(dr[5].ToString());
                        movInvm.Anio = int.Parse(dr[6].ToString());
                        movInvm.Mes = int.Parse(dr[7].ToString());
                        // Dates round-trip through text and are parsed back with the current
                        // culture's format by Convert.ToDateTime.
                        movInvm.Fecha = Convert.ToDateTime(dr[8].ToString());
                        movInvm.Hora = Convert.ToDateTime(dr[9].ToString());
                        if (dr[10] != null)
                        {
                            if (dr[10].ToString() != "")
                            {
                                movInvm.FechaCancelado = Convert.ToDateTime(dr[10].ToString());
                            }
                        }
                        if (dr[11] != null)
                        {
                            if (dr[11].ToString() != "")
                            {
                                movInvm.Observaciones = dr[11].ToString();
                            }
                        }
                        if (dr[12] != null)
                        {
                            if (dr[12].ToString() != "")
                            {
                                movInvm.UsuarioElimina = new UsuarioDTO { Id = int.Parse(dr[12].ToString()) };
                            }
                        }
                        if (dr[13] != null)
                        {
                            if (dr[13].ToString() != "")
                            {
                                movInvm.MonedaDocumentoOrigen = new Moneda { Id = int.Parse(dr[13].ToString()) };
                            }
                        }
                        if (dr[14] != null)
                        {
                            if (dr[14].ToString() != "")
                            {
                                // decimal.Parse also uses the current culture. Values are
                                // formatted and parsed on the same thread, so the separators
                                // match.
                                movInvm.TipodeCambioDocumentoOrigen = decimal.Parse(dr[14].ToString());
                            }
                        }
                        if (dr[15] != null)
                        {
                            if (dr[15].ToString() != "")
                            {
                                movInvm.MonedaCapturaManual = new Moneda { Id = int.Parse(dr[15].ToString()) };
                            }
                        }
                        if (dr[16] != null)
                        {
                            if (dr[16].ToString() != "")
                            {
                                movInvm.TipodeCambioCapturaManual = decimal.Parse(dr[16].ToString());
                            }
                        }
                        if (dr[17] != null)
                        {
                            if (dr[17].ToString() != "")
                            {
                                movInvm.Moneda = new Moneda { Id = int.Parse(dr[17].ToString()) };
                            }
                        }
                        if (dr[18] != null)
                        {
                            if (dr[18].ToString() != "")
                            {
                                movInvm.TipodeCambio = decimal.Parse(dr[18].ToString());
                            }
                        }
                    }
                    // Starts a new detail on the first row or whenever column 19 changes. Example:
                    // detail ids 10, 10, 11 create detail 10 on row one, reuse it on row two, then
                    // flush 10 and start 11 on row three.
                    if (idMovInvDet == 0 || idMovInvDet != int.Parse(dr[19].ToString()))
                    {
                        // Before switching to a new detail, the one just finished is completed
                        // with any lots and customs records collected so far. It is then appended
                        // to the header.
                        if (idMovInvDet != 0)
                        {
                            if (Lotes.Count > 0)
                            {
                                detMovInvm.ListaLotesdeInventario = Lotes;
                            }
                            if (listaInfoAduanera.Count > 0)
                            {
                                detMovInvm.ListaInformacionAduanera = listaInfoAduanera;
                            }
                            // A detail is added only when its successor starts, or in the final
                            // flush after the loop. The last detail would otherwise be lost.
                            movInvm.MovimientosDetalle.Add(detMovInvm);
                        }
                        detMovInvm = new MovimientoInventarioDetalle();
                        idMovInvDet = int.Parse(dr[19].ToString());
                        detMovInvm.Id = int.Parse(dr[19].ToString());
                        // The back reference is a new MovimientoInventario holding only the id
                        // from column 20 and the header's company and branch. It is not the
                        // movInvm instance being built.
                        detMovInvm.MovimientoInventario = new
                            MovimientoInventario
                            {
                                Id = int.Parse(dr[20].ToString()),
                                Empresa = new EmpresaDTO { Id = int.Parse(dr[1].ToString()) },
                                Sucursal = new SucursalDTO { Id = int.Parse(dr[2].ToString()) }
                            };
                        // Inventory account, article and concept are filled from their foreign
                        // keys (21–23) and their joined key and name columns (116–121). The inner
                        // joins guarantee those columns are present.
                        detMovInvm.CuentaInventario = new CuentaInventario { Id = int.Parse(dr[21].ToString()), Clave = int.Parse(dr[118].ToString()), Nombre = dr[119].ToString() };
                        detMovInvm.ArticuloServicio = new ArticuloDTO { Id = long.Parse(dr[22].ToString()), Clave = dr[116].ToString(), Nombre = dr[117].ToString() };
                        detMovInvm.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = int.Parse(dr[23].ToString()), Clave = int.Parse(dr[120].ToString()), Nombre = dr[121].ToString() };
                        // Orden is required. The SQL also sorts by it, so details are appended in
                        // this order.
                        detMovInvm.Orden = int.Parse(dr[24].ToString());
                        if (dr[25] != null)
                        {
                            if (dr[25].ToString() != "")
                            {
                                detMovInvm.ComprobanteSerie = dr[25].ToString();
                            }
                        }
                        if (dr[26] != null)
                        {
                            if (dr[26].ToString() != "")
                            {
                                detMovInvm.ComprobanteFolio = int.Parse(dr[26].ToString());
                            }
                        }
                        if (dr[27] != null)
                        {
                            if (dr[27].ToString() != "")
                            {
                                detMovInvm.PrecioVentaBase = decimal.Parse(dr[27].ToString());
                            }
                        }
                        if (dr[28] != null)
                        {
                            if (dr[28].ToString() != "")
                            {
                                detMovInvm.PrecioVentaReal = decimal.Parse(dr[28].ToString());
                            }
                        }
                        if (dr[29] != null)
                        {
                            if (dr[29].ToString() != "")
                            {
                                detMovInvm.TipoComprobanteAfecta = new TipoComprobanteVenta { Id = int.Parse(dr[29].ToString()) };
                            }
                        }
                        if (dr[30] != null)
                        {
                            if (dr[30].ToString() != "")
                            {
                                detMovInvm.TipoComprobanteAfectaCompra = new TipoComprobanteCompra { Id = int.Parse(dr[30].ToString()) };
                            }
                        }
                        if (dr[31] != null)
                        {
                            if (dr[31].ToString() != "")
                            {
                                detMovInvm.OrigenDestino = new OrigenDestino { Id = int.Parse(dr[31].ToString()) };
                            }
                        }
                        if (dr[32] != null)
                        {
                            if (dr[32].ToString() != "")
                            {
                                detMovInvm.ObservacionOrigenDestino = dr[32].ToString();
                            }
                        }
                        if (dr[33] != null)
                        {
                            if (dr[33].ToString() != "")
                            {
                                detMovInvm.OrigenDestinoAlterno = new OrigenDestino { Id = int.Parse(dr[33].ToString()) };
                            }
                            
                        }
                        // The activity id is read from position 124, the last column of the
                        // SELECT. It follows the joined name columns rather than the other detail
                        // fields.
                        if (dr[124] != null) 
                        {
                            if (dr[124].ToString() != "")
                            {
                                detMovInvm.Actividad = new ActividadesPorMovimiento { Id = int.Parse(dr[124].ToString()) };
                            }
                        }
                        if (dr[34] != null)
                        {
                            if (dr[34].ToString() != "")
                            {
                                detMovInvm.ObservacionOrigenDestinoAlterno = dr[34].ToString();
                            }
                        }
                        if (dr[35] != null)
                        {
                            if (dr[35].ToString() != "")
                            {
                                detMovInvm.Referencia = dr[35].ToString();
                            }
                        }
                        if (dr[36] != null)
                        {
                            if (dr[36].ToString() != "")
                            {
                                detMovInvm.ComprobanteAfectaSerie = dr[36].ToString();
                            }
                        }
                        if (dr[37] != null)
                        {
                            if (dr[37].ToString() != "")
                            {
                                detMovInvm.ComprobanteAfectaFolio = long.Parse(dr[37].ToString());
                            }
                        }
                        if (dr[38] != null)
                        {
                            if (dr[38].ToString() != "")
                            {
                                // Convert.ToBoolean accepts the text "True" or "False", which is
                                // how a bit column's bool value prints.
                                detMovInvm.MovimientoAutomatico = Convert.ToBoolean(dr[38].ToString());
                            }
                        }
                        // Quantities, costs, amounts and the charge/credit flag are read without
                        // null checks. The code requires these detail columns to always have
                        // values.
                        detMovInvm.CantidadCompra = decimal.Parse(dr[39].ToString());
                        detMovInvm.CantidadVenta = decimal.Parse(dr[40].ToString());
                        detMovInvm.FactorConversion = decimal.Parse(dr[41].ToString());
                        detMovInvm.CostoUnitarioCompra = decimal.Parse(dr[42].ToString());
                        detMovInvm.CostoUnitarioVenta = decimal.Parse(dr[43].ToString());
                        detMovInvm.ImporteCargo = decimal.Parse(dr[44].ToString());
                        detMovInvm.ImporteAbono = decimal.Parse(dr[45].ToString());
                        detMovInvm.CargoAbono = dr[46].ToString();
                        detMovInvm.CantidadDos = decimal.Parse(dr[47].ToString());
                        if (dr[48] != null)
                        {
                            if (dr[48].ToString() != "")
                            {
                                // The user's key and name come from the left-joined user table.
                                // They are read only when idPersona is set, in which case the join
                                // is expected to have matched.
                                detMovInvm.Usuario = new UsuarioDTO { Id = int.Parse(dr[48].ToString()), Clave = int.Parse(dr[122].ToString()), Nombre = dr[123].ToString() };
                            }
                        }
                        // Detail date and time are required; an empty value would make
                        // Convert.ToDateTime throw.
                        detMovInvm.Fecha = Convert.ToDateTime(dr[49].ToString());
                        detMovInvm.Hora = Convert.ToDateTime(dr[50].ToString());
                        if (dr[51] != null)
                        {
                            if (dr[51].ToString() != "")
                            {
                                detMovInvm.InformacionAduanera = new InformacionAduanera { Id = int.Parse(dr[51].ToString()) };
                            }
                        }
                        if (dr[52] != null)
                        {
                            if (dr[52].ToString() != "")
                            {
                                detMovInvm.ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario { Id = int.Parse(dr[52].ToString()) };
                            }
                        }
                        if (dr[53] != null)
                        {
                            if (dr[53].ToString() != "")
                            {
                                detMovInvm.ComprobanteCompraDetalle = new CompraDetalleMovimientoInventario { Id = int.Parse(dr[53].ToString()) };
                            }
                        }
                        if (dr[54] != null)
                        {
                            if (dr[54].ToString() != "")
                            {
                                detMovInvm.PostProduccionDetalle = new PostProduccionDetalle { Id = int.Parse(dr[54].ToString()) };
                            }
                        }
                        if (dr[55] != null)
                        {
                            if (dr[55].ToString() != "")
                            {
                                detMovInvm.Proveedor = new ProveedorDTO { Id = int.Parse(dr[55].ToString()) };
                            }
                        }
                        if (dr[57] != null)
                        {
                            if (dr[57].ToString() != "")
                            {
                                detMovInvm.FechaCancelado = Convert.ToDateTime(dr[57].ToString());
                            }
                        }
                        if (dr[58] != null)
                        {
                            if (dr[58].ToString() != "")
                            {
                                detMovInvm.EsVentaKit = Convert.ToBoolean(dr[58].ToString());
                            }
                        }
                        if (dr[59] != null)
                        {
                            if (dr[59].ToString() != "")
                            {
                                detMovInvm.IdArticuloKit = long.Parse(dr[59].ToString());
                            }
                        }
                        // These two kit columns are tested against DBNull.Value directly. This has
                        // the same effect as the empty-string checks used elsewhere.
                        if (dr[60] != DBNull.Value)
                        {
                            detMovInvm.CantidadEnKit = decimal.Parse(dr[60].ToString());
                        }
                        if (dr[61] != DBNull.Value)
                        {
                            detMovInvm.ProporcionPrecioKit = decimal.Parse(dr[61].ToString());
                        }
                        if (dr[62] != null)
                        {
                            if (dr[62].ToString() != "")
                            {
                                detMovInvm.Moneda = new Moneda { Id = int.Parse(dr[62].ToString()) };
                            }
                        }
                        if (dr[63] != null)
                        {
                            if (dr[63].ToString() != "")
                            {
                                detMovInvm.TipodeCambio = decimal.Parse(dr[63].ToString());
                            }
                        }
                        if (dr[64] != null)
                        {
                            if (dr[64].ToString() != "")
                            {
                                detMovInvm.CostoUnitarioCompraOtraMoneda = decimal.Parse(dr[64].ToString());
                            }
                        }
                        if (dr[65] != null)
                        {
                            if (dr[65].ToString() != "")
                            {
                                detMovInvm.CostoUnitarioVentaOtraMoneda = decimal.Parse(dr[65].ToString());
                            }
                        }
                        if (dr[66] != null)
                        {
                            if (dr[66].ToString() != "")
                            {
                                detMovInvm.ImporteCargoOtraMoneda = decimal.Parse(dr[66].ToString());
                            }
                        }
                        if (dr[67] != null)
                        {
                            if (dr[67].ToString() != "")
                            {
                                detMovInvm.ImporteAbonoOtraMoneda = decimal.Parse(dr[67].ToString());
                            }
                            
                        }
                    }
                    // Runs on every row, not only on rows that start a new detail. Each joined row
                    // can carry a different customs record or lot for the current detail.
                    if (dr[69] != null)
                    {
                        if (dr[69].ToString() != "")
                        {
                            var idAd = Int64.Parse(dr[69].ToString());
                            // Thanks to isnull in the query, a detail with no customs record
                            // yields 0 here and nothing is added. Example: a left-join miss gives
                            // "0" in column 69, idAd is 0, and the block is skipped.
                            if (idAd > 0)
                            {
                                // Optional customs fields fall back to null, 0 or "" when DBNull.
                                // FechaSalida is treated as DateTime.MinValue when it is empty or
                                // when its first ten characters print as the minimum date
                                // 01/01/0001. FechaEntrada is filled from column 49 and
                                // FechaPedimento from column 80.
                                var infoAduanera = new InformacionAduanera
                                    {
                                        Id = idAd,
                                        Empresa = new EmpresaDTO { Id = int.Parse(dr[70].ToString()) },
                                        Sucursal = new SucursalDTO { Id = int.Parse(dr[71].ToString()) },
                                        CuentaInventario = new CuentaInventario { Id = int.Parse(dr[72].ToString()) },
                                        ArticuloServicio = new ArticuloDTO { Id = long.Parse(dr[73].ToString()) },
                                        IdArticuloCosteo = dr[74] == DBNull.Value ? null : (string.IsNullOrEmpty(dr[74].ToString()) ? null : new ArticuloCosteo { Id = Int64.Parse(dr[74].ToString()) }),
                                        MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO { Id = long.Parse(dr[75].ToString()) },
                                        IdCompraDetalle = dr[76] == DBNull.Value ? 0 : Int64.Parse(dr[76].ToString()),
                                        ComprobanteSerie = dr[77] == DBNull.Value ? "" : dr[77].ToString(),
                                        ComprobanteFolio = dr[78] == DBNull.Value ? 0 : Int64.Parse(dr[78].ToString()),

                                        FechaEntrada = Convert.ToDateTime(dr[49].ToString()),
                                        FechaPedimento = Convert.ToDateTime(dr[80].ToString()),
                                        NumeroPedimento = dr[81] == DBNull.Value ? "" : dr[81].ToString(),
                                        Aduana = dr[82] == DBNull.Value ? "" : dr[82].ToString(),
                                        AgenciaAduanal = dr[83] == DBNull.Value ? "" : dr[83].ToString(),
                                        IdArticuloCosteoSalida = dr[84] == DBNull.Value ? null : (string.IsNullOrEmpty(dr[84].ToString()) ? null : new ArticuloCosteo { Id = Int64.Parse(dr[84].ToString()) }),
                                        MovimientoInventarioDetalleSalida = dr[85] == DBNull.Value ? null : new MovimientoInventarioDetalleDTO { Id = long.Parse(dr[85].ToString()) },
                                        IdVentaDetalle = dr[86] == DBNull.Value ? 0 : Int64.Parse(dr[86].ToString()),
                                        ComprobanteSerieSalida = dr[87] == DBNull.Value ? "" : dr[87].ToString(),
                                        ComprobanteFolioSalida = dr[88] == DBNull.Value ? 0 : Int64.Parse(dr[88].ToString()),
                                        FechaSalida = string.IsNullOrEmpty(dr[89].ToString()) ? DateTime.MinValue : (dr[89].ToString().Substring(0, 10) == "01/01/0001" ? DateTime.MinValue : Convert.ToDateTime(dr[89].ToString())),
                                        CantidadEntrada = dr[90] == DBNull.Value ? 0 : decimal.Parse(dr[90].ToString()),
                                        CantidadSalida =  dr[91] == DBNull.Value ? 0 : decimal.Parse(dr[91].ToString()),
                                        Existencia = dr[92] == DBNull.Value ? 0 : decimal.Parse(dr[92].ToString())
                                        
                                    };
                                // The record joins the list that is attached to the current detail
                                // when that detail is flushed.
                                listaInfoAduanera.Add(infoAduanera);
                            }
                        }
                    }
                    // Same pattern for lots: column 93 is 0 when the detail has no linked lot, and
                    // only positive ids create a LotesdeInventario.
                    if (dr[93] != null)
                    {
                        if (dr[93].ToString() != "")
                        {
                            var idLot = int.Parse(dr[93].ToString());
                            if (idLot > 0)
                            {
                                // Lot quantities, dates other than expiry, concepts and status are
                                // parsed without guards and must be non-null. An empty expiry date
                                // maps to DateTime.MinValue.
                                var lote = new LotesdeInventario
                                {
                                    Id = idLot,
                                    Empresa = new EmpresaDTO { Id = int.Parse(dr[94].ToString()) },
                                    Sucursal = new SucursalDTO { Id = int.Parse(dr[95].ToString()) },
                                    CuentaInventario = new CuentaInventarioDTO { Id = int.Parse(dr[96].ToString()) },
                                    Articulo = new ArticuloDTO { Id = long.Parse(dr[97].ToString()) },
                                    Identificador = dr[99].ToString(),
                                    FechaRegistro = Convert.ToDateTime(dr[100].ToString()),
                                    FechaUltimoMovimiento = Convert.ToDateTime(dr[101].ToString()),
                                    FechaCaducidad = (!string.IsNullOrEmpty(dr[102].ToString()) ? Convert.ToDateTime(dr[102].ToString()) : DateTime.MinValue),
                                    ConceptoES = new ConceptoEntradaSalida
                                    {
                                        Id =int.Parse(dr[104].ToString()) ,
                                    },
                                    ConceptoESUltimoMovimiento = new ConceptoEntradaSalida
                                    {
                                        Id = int.Parse(dr[105].ToString()),
                                    },
                                    CantidadOriginal = decimal.Parse(dr[106].ToString()),
                                    CantidadEnSalidas = decimal.Parse(dr[107].ToString()),
                                    CantidadEnEntradas = decimal.Parse(dr[108].ToString()),
                                    Saldo = decimal.Parse(dr[109].ToString()),
                                    CantidadUltimoMovimiento = decimal.Parse(dr[110].ToString()),
                                    Descripcion = dr[111].ToString(),
                                    Estatus = new TiposdeEstatusdeLotes { Id = int.Parse(dr[113].ToString()) }
                                };
                                // The lot is kept until the current detail is flushed. Example: a
                                // detail with lots 5 and 7 arrives as two rows, and both lots are
                                // added before the next detail id appears.
                                Lotes.Add(lote);
                            }
                        }
                    }

                }
                // Flushes the last detail, which the loop never adds because no later row changes
                // the detail id. The guard keeps an untouched placeholder from being added.
                if (idMovInvDet != 0)
                {
                    if (Lotes.Count > 0)
                    {
                        detMovInvm.ListaLotesdeInventario = Lotes;
                    }
                    if (listaInfoAduanera.Count > 0)
                    {
                        detMovInvm.ListaInformacionAduanera = listaInfoAduanera;
                    }
                    movInvm.MovimientosDetalle.Add(detMovInvm);
                }
                
            }
            // Returns the header built from the first row. If the query returned no rows, this is
            // the empty start object.
            return movInvm;
        }
    }
}

/*
 * Loads one inventory movement, with its detail lines and the lot, customs-information and
 * identified-article records attached to each line. It runs a single joined SQL query and folds
 * the flat result rows back into an object graph. The query returns one row per combination of a
 * detail line and its joined child records, ordered by header id and then by detail order.
 * Consecutive rows that share a detail id are therefore merged into one
 * MovimientoInventarioDetalle. Child records collect in three pending lists, which are handed to a
 * detail when the next detail id appears or, for the last detail, after the loop. Columns are read
 * by position, so the SELECT list and the index numbers in the parsing code must stay in step.
 */
using System; 
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Core;
using NHibernate;
using NHibernate.Criterion;
using VelleLio.CFDI.Core;
using VelleLio.CFD;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using log4net;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoInventario, IGenericServices<MovimientoInventario, int>
    {
        /// <summary>
        /// Returns the movement with the given id if it is not cancelled. When the query yields no
        /// rows it returns a fresh empty MovimientoInventario: the id does not exist, the header
        /// has a fechaCancelado, or it has no detail rows, because the detail join is an inner
        /// join. Every value is turned into text and parsed again, so numbers and dates follow the
        /// current culture. A NULL in any column read without an empty check makes Parse throw.
        /// </summary>
        public MovimientoInventario ObtenerMovimientoInventarioPorIdMovimientoSQL(long idMovimiento)
        {
            // Resolves the database service from the Spring.NET application context by object
            // name. The cast throws InvalidCastException if the registered object does not
            // implement IServiciosBaseDatos.
            var contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos movimiento = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // The current SQL transaction for the active database is fetched here and passed to
            // ObtenerDataTable together with the query text.
            SqlTransaction transac = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The SELECT list has a fixed layout: header at 0-18, detail at 19-67, concept clave
            // at 68, customs id at 69, lot columns at 70-93 and identified-article columns at
            // 94-113. Every rows[n] below depends on these positions, so adding or removing a
            // column here shifts all later indexes.
            StringBuilder consulta = new StringBuilder();
            // Positions 0-18 hold the header. The header id comes first because the loop compares
            // it to detect a new header.
            consulta.Append("  select mii.id,mii.idEmpresa,mii.idSucursal,mii.idSucursalContable,mii.idTipoPoliza,mii.clave,mii.anio,mii.mes,mii.fecha,mii.hora,mii.fechaCancelado,mii.observaciones,mii.idUsuarioElimina,mii.idMonedaDocumentoOrigen,mii.tipodeCambioDocumentoOrigen,mii.idMonedaCapturaManual,mii.tipodeCambioCapturaManual,mii.idMoneda,mii.tipodeCambio, ");
            // Detail columns start with mid.id at 19, which the loop uses to tell one detail from
            // the next, and mid.idMovimiento at 20.
            consulta.Append("  mid.id, mid.idMovimiento, mid.idCuentaInventario, mid.idArticuloServicio, mid.idConceptoEntradaSalida, mid.orden, mid.comprobanteSerie, mid.comprobanteFolio, mid.precioVentaBase, mid.precioVentaReal, mid.idTipoComprobante, mid.idTipoComprobanteCompra, mid.idOrigenDestino, mid.observacionesOrigenDestino, mid.idOrigenDestinoAlterno, ");
            consulta.Append("  mid.observacionesOrigenDestinoAlterno, mid.referencia, mid.comprobanteAfectaSerie, mid.comprobanteAfectaFolio, mid.movimientoAutomatico, mid.cantidadCompra, mid.cantidadVenta, mid.factorConversion, mid.costoUnitarioCompra, mid.costoUnitarioVenta, mid.importeCargo, mid.importeAbono, mid.CargoAbono, mid.cantidadDos, mid.idPersona, ");
            // ces.clave lands at 68 and isnull(ifa.id,0) at 69. A detail without customs
            // information therefore gives 0 there rather than NULL.
            consulta.Append("  mid.fecha, mid.hora, mid.idInformacionAduanera, mid.idComprobanteVentaDetalle, mid.idComprobanteCompraDetalle, mid.idPostProduccionDetalle, mid.idProveedor, mid.idLote, mid.fechaCancelado, mid.esVentaKit, mid.idArticuloKit, mid.cantidadEnKit, mid.proporcionPrecioKit, mid.idMoneda, mid.tipodeCambio, mid.costoUnitarioCompraOtraMoneda, mid.costoUnitarioVentaOtraMoneda, mid.importeCargoOtraMoneda, mid.importeAbonoOtraMoneda, ces.clave,isnull(ifa.id,0)");
            // Position 70 is the lot id wrapped in isnull, so a missing lot reads as 0. Position
            // 71 is the raw lot id, and the remaining lot fields run from idEmpresa at 72 to
            // nombreEstatus at 93.
            consulta.Append("  ,isnull(lot.id,0), lot.id,lot.idEmpresa,lot.idSucursal,lot.idCuentaInventario,lot.idArticulo,lot.numero,lot.identificador,lot.fechaRegistro,lot.fechaUltimoMovimiento,lot.fechaCaducidad,lot.codigoCaducidad,lot.idConcepto,lot.idConceptoUltimoMovto,lot.cantidadOriginal,lot.cantidadEnSalidas,lot.cantidadEnEntradas,lot.saldo,lot.cantidadUltimoMovimiento,lot.descripcion,lot.descripcionAdicional,lot.idEstatus,lot.esProduccionInterna,lot.nombreEstatus  ");
            // aid.id sits at 94 and is not wrapped in isnull, so a detail without an identified
            // article gives DBNull there. fechaEntrada is at 105 and serie at 111.
            consulta.Append("  ,aid.id,aid.idEmpresa,aid.idSucursal,aid.idCuentaInventario,aid.idArticulo,aid.idArticuloCosteo,aid.idMovimientoInventarioDetalle,aid.idCompraDetalle,aid.comprobanteSerie,aid.comprobanteFolio,aid.idInformacionAduanera,aid.fechaEntrada,aid.idArticuloCosteoSalida,aid.idMovimientoInventarioDetalleSalida,aid.fechaSalida,aid.comprobanteSerieSalida,aid.comprobanteFolioSalida,aid.serie,aid.sinSerie,aid.idSeriePedimentoCompras ");
            // WITH(NOLOCK) reads these tables without taking shared locks, so rows changed by
            // uncommitted transactions can appear in the result.
            consulta.Append("  from tblMovimientosInventarios mii WITH(NOLOCK) ");
            // Inner joins: a header with no detail lines, or a detail whose concept row is absent,
            // produces no rows at all.
            consulta.Append("  inner join tblMovimientosInventariosDetalle mid WITH(NOLOCK) on mid.idMovimiento = mii.id ");
            consulta.Append("  inner join tblConceptoEntradaSalida ces WITH(NOLOCK) on ces.id = mid.idConceptoEntradaSalida ");
            // Each left join multiplies the rows of a detail. For example, a detail with 2 lots
            // and 3 identified articles comes back as 2 × 3 = 6 rows, all carrying the same
            // mid.id.
            consulta.Append("  left join tblInformacionAduanera ifa WITH(NOLOCK) on  mid.id = ifa.idMovimientoInventarioDetalle ");
            consulta.Append("  left join tblLotesMovimientosDetalle  lod WITH(NOLOCK) on  mid.id = lod.idMovimientoInventarioDetalle  ");
            consulta.Append("  left join  tblLotesdeInventario lot   WITH(NOLOCK) on  lod.idLote= lot.id  ");
            consulta.Append("  left join  tblArticuloIdentificado aid   WITH(NOLOCK) on  aid.idMovimientoInventarioDetalle = mid.id  ");
            // The long id is formatted directly into the text. The loop assumes all rows of one
            // detail arrive next to each other. Ordering by header id and mid.orden groups them,
            // as long as each detail has its own orden value.
            consulta.AppendFormat("  where  mii.fechaCancelado is null and  mii.id = {0} order by mii.id, mid.orden", idMovimiento);
            

            // If no row comes back, this empty header is what the caller receives.
            MovimientoInventario oMovimientoInventario = new MovimientoInventario();
            // oMovimientoDetalle is the detail being assembled. The three lists below hold the
            // child records gathered from its rows so far; they are handed to the detail and
            // replaced when the detail is finished.
            MovimientoInventarioDetalle oMovimientoDetalle = new MovimientoInventarioDetalle();
            ListaLotesdeInventario listaLotes = new ListaLotesdeInventario();
            ListaInformacionAduanera listaInformacion = new ListaInformacionAduanera();
            ListaArticuloIdentificado listaArticulos = new ListaArticuloIdentificado();


            // One round trip fetches the whole graph, and everything below works on the in-memory
            // DataTable.
            DataTable tabla = movimiento.ObtenerDataTable(transac, consulta.ToString());
            if (tabla.Rows.Count > 0)
            {
                // Header and detail ids from the previous row. A value of 0 means none seen yet,
                // which relies on real ids being nonzero.
                int idMovimientoAnt = 0;
                int idMovimientoDetalleAnt = 0;
                // Each row carries the header, one detail, at most one customs id, at most one lot
                // and at most one identified article.
                foreach (DataRow rows in tabla.Rows)
                {
                    #region Definicion del Movimiento
                    // Because the WHERE clause limits the result to one header id, this is true
                    // only on the first row. The new header gets a fresh detail list, and the
                    // detail tracker goes back to 0.
                    if (idMovimientoAnt != int.Parse(rows[0].ToString()))
                    {
                        oMovimientoInventario = new MovimientoInventario();
                        oMovimientoInventario.MovimientosDetalle = new List<MovimientoInventarioDetalle>();
                        idMovimientoAnt = int.Parse(rows[0].ToString());
                        idMovimientoDetalleAnt = 0;
                        oMovimientoInventario.Id = 0;


                        // Required header columns are parsed directly and throw on NULL. The
                        // optional ones that follow are guarded.
                        oMovimientoInventario.Empresa = new EmpresaDTO { Id = int.Parse(rows[1].ToString()) };
                        oMovimientoInventario.Sucursal = new SucursalDTO { Id = int.Parse(rows[2].ToString()) };
                        // A DataRow indexer returns DBNull.Value for a SQL NULL, not null, and
                        // DBNull's ToString() is empty. So the empty-string test is what leaves
                        // the property unset for a NULL column, here and in every similar check
                        // below.
                        if (rows[3] != null)
                        {
                            if (rows[3].ToString() != "")
                            {
                                oMovimientoInventario.SucursalContable = new SucursalDTO { Id = int.Parse(rows[3].ToString()) };
                            }
                        }
                        oMovimientoInventario.TipoPoliza = new TipoPoliza { Id = int.Parse(rows[4].ToString()) };
                        oMovimientoInventario.Clave = int.Parse(rows[5].ToString());
                        oMovimientoInventario.Anio = int.Parse(rows[6].ToString());
                        oMovimientoInventario.Mes = int.Parse(rows[7].ToString());

                        // Fecha and Hora are written to text and parsed back with
                        // Convert.ToDateTime, using the current culture's format both ways.
                        oMovimientoInventario.Fecha = Convert.ToDateTime(rows[8].ToString());
                        oMovimientoInventario.Hora = Convert.ToDateTime(rows[9].ToString());
                        if (rows[10] != null)
                        {
                            if (rows[10].ToString() != "")
                            {
                                oMovimientoInventario.FechaCancelado = Convert.ToDateTime(rows[10].ToString());
                            }
                        }
                        if (rows[11] != null)
                        {
                            if (rows[11].ToString() != "")
                            {
                                oMovimientoInventario.Observaciones = rows[11].ToString();
                            }
                        }
                        if (rows[12] != null)
                        {
                            if (rows[12].ToString() != "")
                            {
                                oMovimientoInventario.UsuarioElimina = new UsuarioDTO { Id = int.Parse(rows[12].ToString())};
                            }
                        }
                        if (rows[13] != null)
                        {
                            if (rows[13].ToString() != "")
                            {
                                oMovimientoInventario.MonedaDocumentoOrigen = new Moneda { Id = int.Parse(rows[13].ToString()) };
                            }
                        }
                        if (rows[14] != null)
                        {
                            if (rows[14].ToString() != "")
                            {
                                oMovimientoInventario.TipodeCambioDocumentoOrigen = decimal.Parse(rows[14].ToString());
                            }
                        }
                        if (rows[15] != null)
                        {
                            if (rows[15].ToString() != "")
                            {
                                oMovimientoInventario.MonedaCapturaManual = new Moneda { Id = int.Parse(rows[15].ToString()) };
                            }
                        }
                        if (rows[16] != null)
                        {
                            if (rows[16].ToString() != "")
                            {
                                oMovimientoInventario.TipodeCambioCapturaManual = decimal.Parse(rows[16].ToString());
                            }
                        }
                        if (rows[17] != null)
                        {
                            if (rows[17].ToString() != "")
                            {
                                oMovimientoInventario.Moneda = new Moneda { Id = int.Parse(rows[17].ToString()) };
                            }
                        }
                        if (rows[18] != null)
                        {
                            if (rows[18].ToString() != "")
                            {
                                oMovimientoInventario.TipodeCambio = decimal.Parse(rows[18].ToString());
                            }
                        }

                    }
                    #endregion Definicion del Movimiento

                    #region Definicion detalle
                    // A new detail starts on the first row (tracker 0) or whenever mid.id changes.
                    // Rows that repeat the same mid.id skip this block and only add child records
                    // further down.
                    if (idMovimientoDetalleAnt==0 || idMovimientoDetalleAnt != int.Parse(rows[19].ToString()))
                    {
                        // Before the new detail replaces it, the finished previous detail receives
                        // the lists filled from its rows and is appended to the header. A list is
                        // attached and renewed only when it has entries, so a detail with no lots,
                        // customs rows or articles keeps whatever its constructor gave those
                        // properties.
                        if (idMovimientoDetalleAnt != 0)
                        {
                            #region Agregar Informacion del Detalle
                            if (listaLotes.Count > 0)
                            {
                                oMovimientoDetalle.ListaLotesdeInventario = listaLotes;
                                listaLotes = new ListaLotesdeInventario();
                            }
                            if (listaInformacion.Count > 0)
                            {
                                oMovimientoDetalle.ListaInformacionAduanera = listaInformacion;
                                listaInformacion = new ListaInformacionAduanera();
                            }
                            if (listaArticulos.Count > 0)
                            {
                                oMovimientoDetalle.ListaArticulosIdentificados = listaArticulos;
                                listaArticulos = new ListaArticuloIdentificado();
                            }
                            // Details are appended in row order, so MovimientosDetalle follows
                            // mid.orden.
                            oMovimientoInventario.MovimientosDetalle.Add(oMovimientoDetalle);
                            #endregion
                        }
                        // The new detail's fields are read from the first row of its group only;
                        // later rows with the same mid.id are taken to repeat them.
                        oMovimientoDetalle = new MovimientoInventarioDetalle();
                        idMovimientoDetalleAnt = int.Parse(rows[19].ToString());
                        oMovimientoDetalle.Id = int.Parse(rows[19].ToString());
                        // The back-reference is a new lightweight header, not the
                        // oMovimientoInventario being built. It carries the id from column 20 plus
                        // the header's empresa and sucursal.
                        oMovimientoDetalle.MovimientoInventario = new MovimientoInventario{ Id = int.Parse(rows[20].ToString()), Empresa = new EmpresaDTO { Id = int.Parse(rows[1].ToString()) }, Sucursal = new SucursalDTO { Id = int.Parse(rows[2].ToString()) } };
                        oMovimientoDetalle.CuentaInventario = new CuentaInventario { Id = int.Parse(rows[21].ToString()) };
                        oMovimientoDetalle.ArticuloServicio = new ArticuloDTO { Id = long.Parse(rows[22].ToString()) };
                        // The concept's clave comes from column 68, which the inner join to
                        // tblConceptoEntradaSalida always supplies.
                        oMovimientoDetalle.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = int.Parse(rows[23].ToString()), Clave=int.Parse(rows[68].ToString()) };
                        oMovimientoDetalle.Orden = int.Parse(rows[24].ToString());
                        if (rows[25] != null)
                        {
                            if (rows[25].ToString() != "")
                            {
                                oMovimientoDetalle.ComprobanteSerie = rows[25].ToString();
                            }
                        }
                        if (rows[26] != null)
                        {
                            if (rows[26].ToString() != "")
                            {
                                oMovimientoDetalle.ComprobanteFolio = int.Parse(rows[26].ToString());
                            }
                        }
                        if (rows[27] != null)
                        {
                            if (rows[27].ToString() != "")
                            {
                                oMovimientoDetalle.PrecioVentaBase = decimal.Parse(rows[27].ToString());
                            }
                        }
                        if (rows[28] != null)
                        {
                            if (rows[28].ToString() != "")
                            {
                                oMovimientoDetalle.PrecioVentaReal = decimal.Parse(rows[28].ToString());
                            }
                        }
                        if (rows[29] != null)
                        {
                            if (rows[29].ToString() != "")
                            {
                                oMovimientoDetalle.TipoComprobanteAfecta = new TipoComprobanteVenta { Id = int.Parse(rows[29].ToString()) };
                            }
                        }
                        if (rows[30] != null)
                        {
                            if (rows[30].ToString() != "")
                            {
                                oMovimientoDetalle.TipoComprobanteAfectaCompra = new TipoComprobanteCompra { Id = int.Parse(rows[30].ToString()) };
                            }
                        }
                        if (rows[31] != null)
                        {
                            if (rows[31].ToString() != "")
                            {
                                oMovimientoDetalle.OrigenDestino = new OrigenDestino { Id = int.Parse(rows[31].ToString()) };
                            }
                        }
                        if (rows[32] != null)
                        {
                            if (rows[32].ToString() != "")
                            {
                                oMovimientoDetalle.ObservacionOrigenDestino = rows[32].ToString();
                            }
                        }
                        if (rows[33] != null)
                        {
                            if (rows[33].ToString() != "")
                            {
                                oMovimientoDetalle.OrigenDestinoAlterno = new OrigenDestino { Id = int.Parse(rows[33].ToString()) };
                            }
                        }
                        if (rows[34] != null)
                        {
                            if (rows[34].ToString() != "")
                            {
                                oMovimientoDetalle.ObservacionOrigenDestinoAlterno = rows[34].ToString();
                            }
                        }
                        if (rows[35] != null)
                        {
                            if (rows[35].ToString() != "")
                            {
                                oMovimientoDetalle.Referencia = rows[35].ToString();
                            }
                        }
                        if (rows[36] != null)
                        {
                            if (rows[36].ToString() != "")
                            {
                                oMovimientoDetalle.ComprobanteAfectaSerie = rows[36].ToString();
                            }
                        }
                        if (rows[37] != null)
                        {
                            if (rows[37].ToString() != "")
                            {
                                oMovimientoDetalle.ComprobanteAfectaFolio = long.Parse(rows[37].ToString());
                            }
                        }
                        if (rows[38] != null)
                        {
                            if (rows[38].ToString() != "")
                            {
                                // A bit column arrives as a bool whose text is "True" or "False",
                                // and Convert.ToBoolean parses that back. EsVentaKit below works
                                // the same way.
                                oMovimientoDetalle.MovimientoAutomatico = Convert.ToBoolean(rows[38].ToString());
                            }
                        }
                        // The numeric columns 39-45 and 47 are parsed with no NULL check, so a
                        // NULL throws FormatException. CargoAbono at 46 simply becomes an empty
                        // string when NULL.
                        oMovimientoDetalle.CantidadCompra = decimal.Parse(rows[39].ToString());
                        oMovimientoDetalle.CantidadVenta = decimal.Parse(rows[40].ToString());
                        oMovimientoDetalle.FactorConversion = decimal.Parse(rows[41].ToString());
                        oMovimientoDetalle.CostoUnitarioCompra = decimal.Parse(rows[42].ToString());
                        oMovimientoDetalle.CostoUnitarioVenta = decimal.Parse(rows[43].ToString());
                        oMovimientoDetalle.ImporteCargo = decimal.Parse(rows[44].ToString());
                        oMovimientoDetalle.ImporteAbono = decimal.Parse(rows[45].ToString());
                        oMovimientoDetalle.CargoAbono = rows[46].ToString();
                        oMovimientoDetalle.CantidadDos = decimal.Parse(rows[47].ToString());
                        if (rows[48] != null)
                        {
                            if (rows[48].ToString() != "")
                            {
                                oMovimientoDetalle.Usuario = new UsuarioDTO { Id = int.Parse(rows[48].ToString()) };
                            }
                        }
                        // Detail Fecha and Hora at 49 and 50 are likewise required and throw if
                        // NULL.
                        oMovimientoDetalle.Fecha = Convert.ToDateTime(rows[49].ToString());
                        oMovimientoDetalle.Hora = Convert.ToDateTime(rows[50].ToString());
                        if (rows[51] != null)
                        {
                            if (rows[51].ToString() != "")
                            {
                                oMovimientoDetalle.InformacionAduanera = new InformacionAduanera { Id = int.Parse(rows[51].ToString()) };
                            }
                        }
                        if (rows[52] != null)
                        {
                            if (rows[52].ToString() != "")
                            {
                                oMovimientoDetalle.ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario { Id = int.Parse(rows[52].ToString()) };
                            }
                        }
                        if (rows[53] != null)
                        {
                            if (rows[53].ToString() != "")
                            {
                                oMovimientoDetalle.ComprobanteCompraDetalle = new CompraDetalleMovimientoInventario { Id = int.Parse(rows[53].ToString()) };
                            }
                        }
                        if (rows[54] != null)
                        {
                            if (rows[54].ToString() != "")
                            {
                                oMovimientoDetalle.PostProduccionDetalle = new PostProduccionDetalle { Id = int.Parse(rows[54].ToString()) };
                            }
                        }
                        if (rows[55] != null)
                        {
                            if (rows[55].ToString() != "")
                            {
                                oMovimientoDetalle.Proveedor = new ProveedorDTO { Id = int.Parse(rows[55].ToString()) };
                            }
                        }

                        if (rows[57] != null)
                        {
                            if (rows[57].ToString() != "")
                            {
                                oMovimientoDetalle.FechaCancelado = Convert.ToDateTime(rows[57].ToString());
                            }
                        }
                        if (rows[58] != null)
                        {
                            if (rows[58].ToString() != "")
                            {
                                oMovimientoDetalle.EsVentaKit = Convert.ToBoolean(rows[58].ToString());
                            }
                        }
                        if (rows[59] != null)
                        {
                            if (rows[59].ToString() != "")
                            {
                                oMovimientoDetalle.IdArticuloKit = long.Parse(rows[59].ToString());
                            }
                        }
                        // These two kit columns are compared with DBNull.Value directly, which
                        // skips NULL just as the empty-string checks do.
                        if (rows[60] != System.DBNull.Value)
                        {
                            oMovimientoDetalle.CantidadEnKit = decimal.Parse(rows[60].ToString());
                        }
                        if (rows[61] != System.DBNull.Value)
                        {
                            oMovimientoDetalle.ProporcionPrecioKit = decimal.Parse(rows[61].ToString());
                        }
                        if (rows[62] != null)
                        {
                            if (rows[62].ToString() != "")
                            {
                                oMovimientoDetalle.Moneda = new Moneda { Id = int.Parse(rows[62].ToString()) };
                            }
                        }
                        if (rows[63] != null)
                        {
                            if (rows[63].ToString() != "")
                            {
                                oMovimientoDetalle.TipodeCambio = decimal.Parse(rows[63].ToString());
                            }
                        }
                        if (rows[64] != null)
                        {
                            if (rows[64].ToString() != "")
                            {
                                oMovimientoDetalle.CostoUnitarioCompraOtraMoneda = decimal.Parse(rows[64].ToString());
                            }
                        }
                        if (rows[65] != null)
                        {
                            if (rows[65].ToString() != "")
                            {
                                oMovimientoDetalle.CostoUnitarioVentaOtraMoneda = decimal.Parse(rows[65].ToString());
                            }
                        }
                        if (rows[66] != null)
                        {
                            if (rows[66].ToString() != "")
                            {
                                oMovimientoDetalle.ImporteCargoOtraMoneda = decimal.Parse(rows[66].ToString());
                            }
                        }
                        if (rows[67] != null)
                        {
                            if (rows[67].ToString() != "")
                            {
                                oMovimientoDetalle.ImporteAbonoOtraMoneda = decimal.Parse(rows[67].ToString());
                            }
                        }
                    }
                    #endregion
                    // Customs rows: column 69 is isnull(ifa.id,0), so a 0 means no joined row and
                    // the > 0 test ignores it. This runs on every row, including repeats of the
                    // same detail. Each row adds one InformacionAduanera with only its Id set, and
                    // nothing checks whether that id is already in the list.
                    if (rows[69] != null)
                    {
                        if (rows[69].ToString() != "")
                        {
                            long idInfAduanera = long.Parse(rows[69].ToString());

                            if (idInfAduanera > 0)
                            {
                                InformacionAduanera oInfAduanera = new InformacionAduanera { Id = idInfAduanera };
                                listaInformacion.Add(oInfAduanera);
                            }
                        }
                    }
                    // Lots: column 70 is isnull(lot.id,0), so a detail without lots gives 0 and
                    // adds nothing. As with customs rows, one entry is added per row. With the 2 ×
                    // 3 example above, each lot id is added once for every row it appears on,
                    // three times in all.
                    if (rows[70] != null)
                    {
                        if (rows[70].ToString() != "")
                        {
                            int idLoteDetalle = int.Parse(rows[70].ToString());
                            if (idLoteDetalle > 0)
                            {
                                LotesdeInventario oLoteInventario = new LotesdeInventario();
                                oLoteInventario.Id = idLoteDetalle;
                                // Once a lot is present its columns are parsed without NULL
                                // checks. A NULL in empresa, sucursal, articulo, registration or
                                // last-movement date, concepts, quantities or estatus makes Parse
                                // or Convert throw.
                                oLoteInventario.Empresa = new EmpresaDTO { Id = int.Parse(rows[72].ToString()) };
                                oLoteInventario.Sucursal = new SucursalDTO { Id = int.Parse(rows[73].ToString()) };
                                // The lot's account is taken from the detail's idCuentaInventario
                                // at 21, while its article comes from lot.idArticulo at 75.
                                oLoteInventario.CuentaInventario = new CuentaInventarioDTO { Id = int.Parse(rows[21].ToString()) };
                                oLoteInventario.Articulo = new ArticuloDTO { Id = long.Parse(rows[75].ToString()) };
                                oLoteInventario.Identificador = rows[77].ToString();
                                oLoteInventario.FechaRegistro = Convert.ToDateTime(rows[78].ToString());
                                oLoteInventario.FechaUltimoMovimiento = Convert.ToDateTime(rows[79].ToString());
                                // The expiry date is optional: a NULL reads as an empty string and
                                // becomes default(DateTime), which is DateTime.MinValue, instead
                                // of throwing.
                                oLoteInventario.FechaCaducidad = string.IsNullOrEmpty(rows[80].ToString()) ? default(DateTime) : Convert.ToDateTime(rows[80].ToString());
                                oLoteInventario.ConceptoES = new ConceptoEntradaSalida { Id = int.Parse(rows[82].ToString()) };
                                oLoteInventario.ConceptoESUltimoMovimiento = new ConceptoEntradaSalida { Id = int.Parse(rows[83].ToString()) };
                                oLoteInventario.CantidadOriginal = decimal.Parse(rows[84].ToString());
                                oLoteInventario.CantidadEnSalidas = decimal.Parse(rows[85].ToString());
                                oLoteInventario.CantidadEnEntradas = decimal.Parse(rows[86].ToString());
                                oLoteInventario.Saldo = decimal.Parse(rows[87].ToString());
                                oLoteInventario.CantidadUltimoMovimiento = decimal.Parse(rows[88].ToString());
                                oLoteInventario.Descripcion = rows[89].ToString();
                                oLoteInventario.Estatus = new TiposdeEstatusdeLotes { Id = int.Parse(rows[91].ToString()) };
                                listaLotes.Add(oLoteInventario);
                            }
                        }
                    }

                    // Identified articles: aid.id at 94 is not wrapped in isnull, so a missing row
                    // arrives as DBNull and the empty-string test skips it. An id of 0 is skipped
                    // by the > 0 check.
                    if (rows[94] != null)
                    {
                        if (rows[94].ToString() != "")
                        {
                            int idArticuloIdentificado = int.Parse(rows[94].ToString());
                            if (idArticuloIdentificado > 0)
                            {
                                ArticuloIdentificado oArticuloIdentificado = new ArticuloIdentificado();
                                oArticuloIdentificado.Id = idArticuloIdentificado;
                                // Empresa and sucursal come from the aid columns 95 and 96 and are
                                // optional.
                                if (rows[95] != null)
                                {
                                    if (rows[95].ToString() != "")
                                    {
                                        oArticuloIdentificado.Empresa = new EmpresaDTO { Id = int.Parse(rows[95].ToString()) };
                                    }
                                }
                                if (rows[96] != null)
                                {
                                    if (rows[96].ToString() != "")
                                    {
                                        oArticuloIdentificado.Sucursal = new SucursalDTO { Id = int.Parse(rows[96].ToString()) };
                                    }
                                }
                                // Account, article, comprobante serie and folio are copied from
                                // the detail columns 21, 22, 25 and 26. The folio goes through
                                // int.Parse, so a detail with a NULL comprobanteFolio throws here
                                // when it has identified articles.
                                oArticuloIdentificado.CuentaInventario = new CuentaInventario { Id = int.Parse(rows[21].ToString()) };
                                oArticuloIdentificado.ArticuloServicio = new ArticuloDTO { Id = long.Parse(rows[22].ToString()) };
                                oArticuloIdentificado.ComprobanteSerie = rows[25].ToString();
                                oArticuloIdentificado.ComprobanteFolio = int.Parse(rows[26].ToString());
                                // fechaEntrada (105) and serie (111) are the other values taken
                                // from the aid columns. A NULL fechaEntrada throws, while a NULL
                                // serie becomes an empty string.
                                oArticuloIdentificado.FechaEntrada = Convert.ToDateTime(rows[105].ToString());
                                oArticuloIdentificado.Serie = rows[111].ToString();                                  
                                listaArticulos.Add(oArticuloIdentificado);
                            }
                        }
                    }

                }
                #region Guarda el Ultimo Movimiento Detalle
                // Inside the loop a detail is only handed over when the next one starts, so the
                // last detail gets its lists and is appended here. The tracker is nonzero whenever
                // at least one row was read.
                if (idMovimientoDetalleAnt != 0)
                {
                    if (listaLotes.Count > 0)
                    {
                        oMovimientoDetalle.ListaLotesdeInventario = listaLotes;
                    }
                    if (listaInformacion.Count > 0)
                    {
                        oMovimientoDetalle.ListaInformacionAduanera = listaInformacion;
                    }
                    if (listaArticulos.Count > 0)
                    {
                        oMovimientoDetalle.ListaArticulosIdentificados = listaArticulos;
                    }
                    oMovimientoInventario.MovimientosDetalle.Add(oMovimientoDetalle);
                }
                #endregion


            }

            // With no rows this is the initial empty object. Otherwise it is the header built from
            // the first row, holding its details in mid.orden order.
            return oMovimientoInventario;
        }
        
    }
}

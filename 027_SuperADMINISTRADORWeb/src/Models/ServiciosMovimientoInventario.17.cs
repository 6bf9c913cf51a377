/*
 * Reads inventory movements back from SQL Server for purchase and sale documents. The queries are
 * built by hand and run through the "ServiciosBaseDatos" service, which is resolved from the
 * Spring context, inside the transaction that NHibernateHelper keeps for the current database. The
 * lookup by purchase detail returns bare detail ids, and the lot lookup passes these ids to the
 * "ServiciosLotesMovimientosDetalle" service. The sale lookup loads headers, details, customs
 * records and identified articles as one flat joined result and folds it back into headers with
 * their details, relying on the query's ordering. Two scalar queries pick a single movement id for
 * a sale, and one query lists a cancelled sale's unmoved lines as comma-joined strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.View;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, Int32>, IServiciosMovimientoInventario
    {
        /// <summary>
        /// Obtiene los MOV INV que esten relacionados los items de Compra en tblMovimientosInventariosDetalle.idComprobanteCompraDetalle
        /// </summary>
        /// <param name="idCompraDetalle"></param>
        public IList<MovimientoInventarioDetalle> ObtenerMovimientoInventarioDetallePorIdCompraDetalle(long idCompraDetalle)
        {
            // The collaborators are resolved from the Spring context on every call rather than
            // held in fields, so whatever object is registered under each name is the one used.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The query runs inside the transaction NHibernateHelper already has open for this
            // database, so it sees work done earlier in that same transaction.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IList<MovimientoInventarioDetalle> lista = new List<MovimientoInventarioDetalle>();
            StringBuilder query = new StringBuilder();
            query.Append("  select mid.id ");
            // Only the detail id is selected, so each returned object carries nothing but Id.
            query.Append("  from tblMovimientosInventariosDetalle mid ");
            query.AppendFormat("  where mid.idComprobanteCompraDetalle = {0} ", idCompraDetalle);
            DataTable dt = servicioBD.ObtenerDataTable(trans, query.ToString());
            // An empty result skips the loop and returns the empty list, never null.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    MovimientoInventarioDetalle dto = new MovimientoInventarioDetalle();
                    // The id goes through text and int.Parse, so an id above Int32.MaxValue throws
                    // OverflowException here.
                    dto.Id = int.Parse(dr[0].ToString());
                    lista.Add(dto);
                }
            }
            return lista;
        }
        /// <summary>
        /// Obtiene la lista de lotes por IdCompraDetalle
        /// </summary>
        /// <param name="idCompraDetalle"></param>
        public ListaLotesdeInventario ObtenerListaLotesPorIdCompraDetalle(long idCompraDetalle)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // The cast uses "as", so a registered object of another type yields null here and
            // fails only when it is first called.
            IServiciosLotesMovimientosDetalle servMovInvDet = ctx.GetObject("ServiciosLotesMovimientosDetalle") as IServiciosLotesMovimientosDetalle;
            ListaLotesdeInventario listaLotes = new ListaLotesdeInventario();
            IList<MovimientoInventarioDetalle> lista = new List<MovimientoInventarioDetalle>();
            // The list created on the previous line is replaced by this call's result, and the
            // null check below guards against a null return.
            lista = ObtenerMovimientoInventarioDetallePorIdCompraDetalle(idCompraDetalle);
            if (lista != null)
            {
                if (lista.Count > 0)
                {
                    foreach (var dto in lista)
                    {
                        // Lot lists are requested from the lots service per detail id, in the
                        // order the ids came back from the query.
                        listaLotes = servMovInvDet.ObtenerLotesPorIdMovimientoInventarioDetalle(dto.Id);
                    }
                }
            }
            // When no detail references the purchase line, the freshly constructed, empty
            // ListaLotesdeInventario is returned.
            return listaLotes;
        }



        /// <summary>
        /// Obtiene los MOV INV que esten relacionados los items de la Venta en tblMovimientosInventariosDetalle.idComprobanteVentaDetalle
        /// </summary>
        /// <param name="idVenta"></param>
        public IList<MovimientoInventario> ObtenerMovimientoInventarioPorComprobanteVenta(long idVenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Same transaction lookup as the other methods, so the joined read shares the caller's
            // open transaction.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IList<MovimientoInventario> lista = new List<MovimientoInventario>();
            StringBuilder query = new StringBuilder();
            // Header columns occupy ordinals 0–18 (mii.id is 0, mii.tipodeCambio is 18). The
            // reader below addresses every column by ordinal, so adding, removing or reordering a
            // column shifts every later index.
            query.Append("  select mii.id,mii.idEmpresa,mii.idSucursal,mii.idSucursalContable,mii.idTipoPoliza,mii.clave,mii.anio,mii.mes,mii.fecha,mii.hora,mii.fechaCancelado,mii.observaciones,mii.idUsuarioElimina,mii.idMonedaDocumentoOrigen,mii.tipodeCambioDocumentoOrigen,mii.idMonedaCapturaManual,mii.tipodeCambioCapturaManual,mii.idMoneda,mii.tipodeCambio, ");
            // Detail columns run from ordinal 19 (mid.id) to 67 (importeAbonoOtraMoneda). After
            // them come ces.clave at 68, the incoming customs id at 69, the identified article id
            // at 70, the outgoing customs id at 71 and noRecostear at 72. The isnull wrappers turn
            // a missing left-join match into 0.
            query.Append("  mid.id, mid.idMovimiento, mid.idCuentaInventario, mid.idArticuloServicio, mid.idConceptoEntradaSalida, mid.orden, mid.comprobanteSerie, mid.comprobanteFolio, mid.precioVentaBase, mid.precioVentaReal, mid.idTipoComprobante, mid.idTipoComprobanteCompra, mid.idOrigenDestino, mid.observacionesOrigenDestino, mid.idOrigenDestinoAlterno, mid.observacionesOrigenDestinoAlterno, mid.referencia, mid.comprobanteAfectaSerie, mid.comprobanteAfectaFolio, mid.movimientoAutomatico, mid.cantidadCompra, mid.cantidadVenta, mid.factorConversion, mid.costoUnitarioCompra, mid.costoUnitarioVenta, mid.importeCargo, mid.importeAbono, mid.CargoAbono, mid.cantidadDos, mid.idPersona, mid.fecha, mid.hora, mid.idInformacionAduanera, mid.idComprobanteVentaDetalle, mid.idComprobanteCompraDetalle, mid.idPostProduccionDetalle, mid.idProveedor, mid.idLote, mid.fechaCancelado, mid.esVentaKit, mid.idArticuloKit, mid.cantidadEnKit, mid.proporcionPrecioKit, mid.idMoneda, mid.tipodeCambio, mid.costoUnitarioCompraOtraMoneda, mid.costoUnitarioVentaOtraMoneda, mid.importeCargoOtraMoneda, mid.importeAbonoOtraMoneda, ces.clave,isnull(ifa.id,0) ifaId,isnull(aid.id,0) aidId,isnull(ifas.id,0)  ifasId,isnull(art.noRecostear,0)  ");
            // The NOLOCK hints read without shared locks, so rows that other sessions have written
            // but not yet committed can appear.
            query.Append("  from tblMovimientosInventarios mii WITH(nolock) ");
            query.Append("  inner join tblMovimientosInventariosDetalle mid WITH(nolock) on mid.idMovimiento = mii.id ");
            query.Append("  inner join tblDocumentosVentasEmitidosDetalle ved WITH(nolock) on ved.id = mid.idComprobanteVentaDetalle ");
            query.Append("  inner join tblConceptoEntradaSalida ces WITH(nolock) on ces.id = mid.idConceptoEntradaSalida ");
            // The three left joins can return several rows for one detail. That detail then
            // appears on consecutive rows, one per combination, and only the ids in columns 69–71
            // differ between them.
            query.Append("  left join tblInformacionAduanera ifa WITH(nolock) on  mid.id = ifa.idMovimientoInventarioDetalle ");
            query.Append("  left join tblInformacionAduanera ifas WITH(NOLOCK) on  mid.id = ifas.idMovimientoInventarioDetalleSalida   ");
            query.Append("  left join tblArticuloIdentificado aid WITH(nolock) on  mid.id = aid.idMovimientoInventarioDetalleSalida ");
            query.Append("  left join tblArticulos art WITH(nolock) on  mid.idArticuloServicio = art.id ");
            // The grouping loop depends on this ordering by header id and then detail id. It
            // starts a new header or detail only when the id changes from the previous row, so
            // unordered rows would split one movement into several objects.
            query.AppendFormat("  where ved.idDocumentoVentaEmitido = {0} order by mii.id, mid.id ", idVenta);
            DataTable dt = servicioBD.ObtenerDataTable(trans, query.ToString());
            // With no rows the list stays empty. The final Add calls after the loop sit inside
            // this block, so an empty result never adds a blank header.
            if (dt.Rows.Count > 0)
            {
                // Zero marks that no header or detail has been started yet, which assumes stored
                // ids are never 0.
                int idMovimientoInv = 0;
                int idMovInvDet = 0;
                // These placeholders are replaced on the first row; they only give the variables a
                // value before the loop.
                MovimientoInventario dto = new MovimientoInventario();
                MovimientoInventarioDetalle movimientoDetalle = new MovimientoInventarioDetalle();
                foreach (DataRow dr in dt.Rows)
                {
                    // Header break, traced for rows (M1,D1), (M1,D2), (M2,D3). Row 1 opens M1 and
                    // D1. Row 2 keeps M1, closes D1 into M1 and opens D2. Row 3 closes D2 into M1,
                    // adds M1 to the list and opens M2 with D3. After the loop, D3 goes into M2
                    // and M2 into the list, giving M1[D1,D2] and M2[D3].
                    if (!(idMovimientoInv == int.Parse(dr[0].ToString())))
                    {
                        // Skipped on the first row, when there is no previous header to close.
                        if (idMovimientoInv != 0)
                        {
                            // The pending detail is attached here, to the header being closed,
                            // because by the time the detail branch runs dto already refers to the
                            // new header.
                            if (movimientoDetalle.Id != 0)
                            {
                                dto.MovimientosDetalle.Add(movimientoDetalle);
                            }
                            // Resetting the detail id forces the detail branch to open a fresh
                            // detail for the new header. It also keeps the detail branch from
                            // adding the already attached detail a second time.
                            idMovInvDet = 0;
                            lista.Add(dto);
                        }
                        dto = new MovimientoInventario();
                        dto.MovimientosDetalle = new List<MovimientoInventarioDetalle>();
                        idMovimientoInv = int.Parse(dr[0].ToString());
                        idMovInvDet = 0;
                        dto.Id = int.Parse(dr[0].ToString());
                        // Company, branch, policy type, key, year, month, date and time are parsed
                        // without a null check, so a NULL in any of them makes int.Parse or
                        // Convert.ToDateTime throw.
                        dto.Empresa = new EmpresaDTO { Id = int.Parse(dr[1].ToString()) };
                        dto.Sucursal = new SucursalDTO { Id = int.Parse(dr[2].ToString()) };
                        // A DataRow indexer returns DBNull.Value for a SQL NULL, not null, and
                        // DBNull.ToString() returns an empty string. The inner empty-string test
                        // is therefore what skips NULL columns, leaving the property at its
                        // default.
                        if (dr[3] != null)
                        {
                            if (dr[3].ToString() != "")
                            {
                                dto.SucursalContable = new SucursalDTO { Id = int.Parse(dr[3].ToString()) };
                            }
                        }
                        dto.TipoPoliza = new TipoPoliza { Id = int.Parse(dr[4].ToString()) };
                        dto.Clave = int.Parse(dr[5].ToString());
                        dto.Anio = int.Parse(dr[6].ToString());
                        dto.Mes = int.Parse(dr[7].ToString());
                        // Dates round-trip through text, so both ToString and Convert.ToDateTime
                        // use the current culture's date format.
                        dto.Fecha = Convert.ToDateTime(dr[8].ToString());
                        dto.Hora = Convert.ToDateTime(dr[9].ToString());
                        if (dr[10] != null)
                        {
                            if (dr[10].ToString() != "")
                            {
                                dto.FechaCancelado = Convert.ToDateTime(dr[10].ToString());
                            }
                        }
                        if (dr[11] != null)
                        {
                            if (dr[11].ToString() != "")
                            {
                                dto.Observaciones = dr[11].ToString();
                            }
                        }
                        if (dr[12] != null)
                        {
                            if (dr[12].ToString() != "")
                            {
                                dto.UsuarioElimina = new UsuarioDTO { Id = int.Parse(dr[12].ToString()) };
                            }
                        }
                        if (dr[13] != null)
                        {
                            if (dr[13].ToString() != "")
                            {
                                dto.MonedaDocumentoOrigen = new Moneda { Id = int.Parse(dr[13].ToString()) };
                            }
                        }
                        if (dr[14] != null)
                        {
                            if (dr[14].ToString() != "")
                            {
                                dto.TipodeCambioDocumentoOrigen = decimal.Parse(dr[14].ToString());
                            }
                        }
                        if (dr[15] != null)
                        {
                            if (dr[15].ToString() != "")
                            {
                                dto.MonedaCapturaManual = new Moneda { Id = int.Parse(dr[15].ToString()) };
                            }
                        }
                        if (dr[16] != null)
                        {
                            if (dr[16].ToString() != "")
                            {
                                dto.TipodeCambioCapturaManual = decimal.Parse(dr[16].ToString());
                            }
                        }
                        if (dr[17] != null)
                        {
                            if (dr[17].ToString() != "")
                            {
                                dto.Moneda = new Moneda { Id = int.Parse(dr[17].ToString()) };
                            }
                        }
                        if (dr[18] != null)
                        {
                            if (dr[18].ToString() != "")
                            {
                                dto.TipodeCambio = decimal.Parse(dr[18].ToString());
                            }
                        }
                    }
                    // A new detail starts when none is open for the current header (id reset to 0)
                    // or when the detail id differs from the previous row's. Rows that repeat the
                    // same detail skip this block and only contribute the joined ids handled after
                    // it.
                    if ((idMovInvDet == 0) || idMovInvDet != int.Parse(dr[19].ToString()))
                    {
                        // The previous detail is attached only when one is open. After a header
                        // break the id is 0, so the detail already attached when the header closed
                        // is not added again.
                        if (idMovInvDet != 0)
                        {
                            dto.MovimientosDetalle.Add(movimientoDetalle);
                        }
                        movimientoDetalle = new MovimientoInventarioDetalle();
                        idMovInvDet = int.Parse(dr[19].ToString());
                        movimientoDetalle.Id = int.Parse(dr[19].ToString());
                        // The back-reference is a new stub header carrying only id, company and
                        // branch, not the dto being built in this loop.
                        movimientoDetalle.MovimientoInventario = new MovimientoInventario { Id = int.Parse(dr[20].ToString()), Empresa = new EmpresaDTO { Id = int.Parse(dr[1].ToString()) }, Sucursal = new SucursalDTO { Id = int.Parse(dr[2].ToString()) } };
                        movimientoDetalle.CuentaInventario = new CuentaInventario { Id = int.Parse(dr[21].ToString()) };
                        // noRecostear comes from column 72, which isnull sets to 0 when the
                        // article join finds nothing. Convert.ToBoolean on text accepts only
                        // "True" or "False" in any letter case and throws FormatException on other
                        // text such as "1".
                        movimientoDetalle.ArticuloServicio = new ArticuloDTO { Id = long.Parse(dr[22].ToString()),NoRecostear = Convert.ToBoolean(dr[72].ToString()) };
                        // The concept key is read from ordinal 68 without a check, because the
                        // inner join on tblConceptoEntradaSalida always supplies a row.
                        movimientoDetalle.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = int.Parse(dr[23].ToString()),Clave = int.Parse(dr[68].ToString()) };
                        movimientoDetalle.Orden = int.Parse(dr[24].ToString());
                        if (dr[25] != null)
                        {
                            if (dr[25].ToString() != "")
                            {
                                movimientoDetalle.ComprobanteSerie = dr[25].ToString();
                            }
                        }
                        if (dr[26] != null)
                        {
                            if (dr[26].ToString() != "")
                            {
                                movimientoDetalle.ComprobanteFolio = int.Parse(dr[26].ToString());
                            }
                        }
                        if (dr[27] != null)
                        {
                            if (dr[27].ToString() != "")
                            {
                                movimientoDetalle.PrecioVentaBase = decimal.Parse(dr[27].ToString());
                            }
                        }
                        if (dr[28] != null)
                        {
                            if (dr[28].ToString() != "")
                            {
                                movimientoDetalle.PrecioVentaReal = decimal.Parse(dr[28].ToString());
                            }
                        }
                        if (dr[29] != null)
                        {
                            if (dr[29].ToString() != "")
                            {
                                movimientoDetalle.TipoComprobanteAfecta = new TipoComprobanteVenta { Id = int.Parse(dr[29].ToString()) };
                            }
                        }
                        if (dr[30] != null)
                        {
                            if (dr[30].ToString() != "")
                            {
                                movimientoDetalle.TipoComprobanteAfectaCompra = new TipoComprobanteCompra { Id = int.Parse(dr[30].ToString()) };
                            }
                        }
                        if (dr[31] != null)
                        {
                            if (dr[31].ToString() != "")
                            {
                                movimientoDetalle.OrigenDestino = new OrigenDestino { Id = int.Parse(dr[31].ToString()) };
                            }
                        }
                        if (dr[32] != null)
                        {
                            if (dr[32].ToString() != "")
                            {
                                movimientoDetalle.ObservacionOrigenDestino = dr[32].ToString();
                            }
                        }
                        if (dr[33] != null)
                        {
                            if (dr[33].ToString() != "")
                            {
                                movimientoDetalle.OrigenDestinoAlterno = new OrigenDestino { Id = int.Parse(dr[33].ToString()) };
                            }
                        }
                        if (dr[34] != null)
                        {
                            if (dr[34].ToString() != "")
                            {
                                movimientoDetalle.ObservacionOrigenDestinoAlterno = dr[34].ToString();
                            }
                        }
                        if (dr[35] != null)
                        {
                            if (dr[35].ToString() != "")
                            {
                                movimientoDetalle.Referencia = dr[35].ToString();
                            }
                        }
                        if (dr[36] != null)
                        {
                            if (dr[36].ToString() != "")
                            {
                                movimientoDetalle.ComprobanteAfectaSerie = dr[36].ToString();
                            }
                        }
                        if (dr[37] != null)
                        {
                            if (dr[37].ToString() != "")
                            {
                                // The affected folio is parsed as long, while the detail's own
                                // folio above is parsed as int.
                                movimientoDetalle.ComprobanteAfectaFolio = long.Parse(dr[37].ToString());
                            }
                        }
                        if (dr[38] != null)
                        {
                            if (dr[38].ToString() != "")
                            {
                                // Same Convert.ToBoolean rule as for noRecostear: the text must
                                // read True or False.
                                movimientoDetalle.MovimientoAutomatico = Convert.ToBoolean(dr[38].ToString());
                            }
                        }
                        // Quantities, costs, amounts, the charge/credit text and the second
                        // quantity have no null check, so every detail row needs values in columns
                        // 39–47.
                        movimientoDetalle.CantidadCompra = decimal.Parse(dr[39].ToString());
                        movimientoDetalle.CantidadVenta = decimal.Parse(dr[40].ToString());
                        movimientoDetalle.FactorConversion = decimal.Parse(dr[41].ToString());
                        movimientoDetalle.CostoUnitarioCompra = decimal.Parse(dr[42].ToString());
                        movimientoDetalle.CostoUnitarioVenta = decimal.Parse(dr[43].ToString());
                        movimientoDetalle.ImporteCargo = decimal.Parse(dr[44].ToString());
                        movimientoDetalle.ImporteAbono = decimal.Parse(dr[45].ToString());
                        movimientoDetalle.CargoAbono = dr[46].ToString();
                        movimientoDetalle.CantidadDos = decimal.Parse(dr[47].ToString());
                        if (dr[48] != null)
                        {
                            if (dr[48].ToString() != "")
                            {
                                movimientoDetalle.Usuario = new UsuarioDTO { Id = int.Parse(dr[48].ToString()) };
                            }
                        }
                        movimientoDetalle.Fecha = Convert.ToDateTime(dr[49].ToString());
                        movimientoDetalle.Hora = Convert.ToDateTime(dr[50].ToString());
                        // Column 51 is the detail's own idInformacionAduanera field. Customs
                        // records found through the joins are collected in
                        // ListaInformacionAduanera further down instead.
                        if (dr[51] != null)
                        {
                            if (dr[51].ToString() != "")
                            {
                                movimientoDetalle.InformacionAduanera = new InformacionAduanera { Id = int.Parse(dr[51].ToString()) };
                            }
                        }
                        if (dr[52] != null)
                        {
                            if (dr[52].ToString() != "")
                            {
                                movimientoDetalle.ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario { Id = int.Parse(dr[52].ToString()) };
                            }
                        }
                        if (dr[53] != null)
                        {
                            if (dr[53].ToString() != "")
                            {
                                movimientoDetalle.ComprobanteCompraDetalle = new CompraDetalleMovimientoInventario { Id = int.Parse(dr[53].ToString()) };
                            }
                        }
                        if (dr[54] != null)
                        {
                            if (dr[54].ToString() != "")
                            {
                                movimientoDetalle.PostProduccionDetalle = new PostProduccionDetalle { Id = int.Parse(dr[54].ToString()) };
                            }
                        }
                        if (dr[55] != null)
                        {
                            if (dr[55].ToString() != "")
                            {
                                movimientoDetalle.Proveedor = new ProveedorDTO { Id = int.Parse(dr[55].ToString()) };
                            }
                        }

                        if (dr[57] != null)
                        {
                            if (dr[57].ToString() != "")
                            {
                                movimientoDetalle.FechaCancelado = Convert.ToDateTime(dr[57].ToString());
                            }
                        }
                        if (dr[58] != null)
                        {
                            if (dr[58].ToString() != "")
                            {
                                movimientoDetalle.EsVentaKit = Convert.ToBoolean(dr[58].ToString());
                            }
                        }
                        if (dr[59] != null)
                        {
                            if (dr[59].ToString() != "")
                            {
                                movimientoDetalle.IdArticuloKit = long.Parse(dr[59].ToString());
                            }
                        }
                        // These two kit columns are tested against DBNull.Value directly, which
                        // has the same effect here as the null-and-empty pair used elsewhere.
                        if (!(dr[60] == DBNull.Value))
                        {
                            movimientoDetalle.CantidadEnKit = decimal.Parse(dr[60].ToString());
                        }
                        if (!(dr[61] == DBNull.Value))
                        {
                            movimientoDetalle.ProporcionPrecioKit = decimal.Parse(dr[61].ToString());
                        }
                        if (dr[62] != null)
                        {
                            if (dr[62].ToString() != "")
                            {
                                movimientoDetalle.Moneda = new Moneda { Id = int.Parse(dr[62].ToString()) };
                            }
                        }
                        if (dr[63] != null)
                        {
                            if (dr[63].ToString() != "")
                            {
                                movimientoDetalle.TipodeCambio = decimal.Parse(dr[63].ToString());
                            }
                        }
                        if (dr[64] != null)
                        {
                            if (dr[64].ToString() != "")
                            {
                                movimientoDetalle.CostoUnitarioCompraOtraMoneda = decimal.Parse(dr[64].ToString());
                            }
                        }
                        if (dr[65] != null)
                        {
                            if (dr[65].ToString() != "")
                            {
                                movimientoDetalle.CostoUnitarioVentaOtraMoneda = decimal.Parse(dr[65].ToString());
                            }
                        }
                        if (dr[66] != null)
                        {
                            if (dr[66].ToString() != "")
                            {
                                movimientoDetalle.ImporteCargoOtraMoneda = decimal.Parse(dr[66].ToString());
                            }
                        }
                        if (dr[67] != null)
                        {
                            if (dr[67].ToString() != "")
                            {
                                movimientoDetalle.ImporteAbonoOtraMoneda = decimal.Parse(dr[67].ToString());
                            }
                        }
                    }
                    // This block and the two after it run on every row, including rows that repeat
                    // an already open detail. Each joined customs or identified-article id is
                    // therefore attached to whichever detail is current.
                    if (!(dr[69] == DBNull.Value))
                    {
                        if (dr[69].ToString() != "")
                        {
                            long idInfAdu = long.Parse(dr[69].ToString());
                            // isnull turns an absent left-join match into 0, and the
                            // greater-than-zero test drops it. A detail with no customs record
                            // therefore keeps ListaInformacionAduanera null rather than empty.
                            if (idInfAdu > 0)
                            {
                                // The list is created on its first id, with a collection
                                // initializer that puts that id in at creation; later ids are
                                // appended.
                                if (movimientoDetalle.ListaInformacionAduanera == null)
                                {
                                    movimientoDetalle.ListaInformacionAduanera = new ListaInformacionAduanera
                                        {
                                            new InformacionAduanera { Id = idInfAdu }
                                        };
                                }
                                else
                                {
                                    movimientoDetalle.ListaInformacionAduanera.Add(new InformacionAduanera { Id = idInfAdu });
                                }
                            }
                        }
                    }
                    if (!(dr[70] == DBNull.Value))
                    {
                        if (dr[70].ToString() != "")
                        {
                            // These are identified articles linked to this detail as its outgoing
                            // movement, through idMovimientoInventarioDetalleSalida.
                            long idArtIdetificado = long.Parse(dr[70].ToString());
                            if (idArtIdetificado > 0)
                            {
                                if (movimientoDetalle.ListaArticulosIdentificados == null)
                                {
                                    movimientoDetalle.ListaArticulosIdentificados = new ListaArticuloIdentificado
                                        {
                                            new ArticuloIdentificado { Id = idArtIdetificado }
                                        };
                                }
                                else
                                {
                                    movimientoDetalle.ListaArticulosIdentificados.Add(new ArticuloIdentificado { Id = idArtIdetificado });
                                }
                            }
                        }
                    }


                    // Customs records linked as the outgoing side go into the same
                    // ListaInformacionAduanera as the incoming ones from ordinal 69, with nothing
                    // recording which join they came from.
                    if (!(dr[71] == DBNull.Value))
                    {
                        if (dr[71].ToString() != "")
                        {
                            long idInfAdu = long.Parse(dr[71].ToString());
                            if (idInfAdu > 0)
                            {
                                if (movimientoDetalle.ListaInformacionAduanera == null)
                                {
                                    movimientoDetalle.ListaInformacionAduanera = new ListaInformacionAduanera
                                        {
                                            new InformacionAduanera { Id = idInfAdu }
                                        };
                                }
                                else
                                {
                                    movimientoDetalle.ListaInformacionAduanera.Add(new InformacionAduanera { Id = idInfAdu });
                                }
                            }
                        }
                    }
                }
                // The loop closes a detail or header only when a later row breaks it, so the last
                // detail and header are still pending here and must be added explicitly.
                dto.MovimientosDetalle.Add(movimientoDetalle);
                lista.Add(dto);
            }
            // Empty when the sale has no detail linked to an inventory movement.
            return lista;
        }


        /// <summary>
        /// Obtiene el query de los parametros de la venta que buscaran los movimientos de inventario por concepto
        /// </summary>
        public List<string> ObtenerParametrosVentaPorComprobanteVentaCancelada(long idVenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<string> listado = new List<string>();
            StringBuilder query = new StringBuilder();
            // The batch first loads the sale's year, month, serie, folio and document type into
            // T-SQL variables. If no sale has that id, the variables stay NULL, every comparison
            // against them fails and the method returns an empty list.
            query.Append("  declare @anio as int, @mes as int, @serie as varchar(10), @folio as int, @tcv as int  ");
            query.Append("  set @anio = ( select anio from tblDocumentosVentasEmitidos ven where ven.id = " + idVenta + ") ");
            query.Append("  set @mes = ( select mes from tblDocumentosVentasEmitidos ven where ven.id =  " + idVenta + ") ");
            query.Append("  set @serie = ( select serie from tblDocumentosVentasEmitidos ven where ven.id =  " + idVenta + ") ");
            query.Append("  set @folio = ( select folio from tblDocumentosVentasEmitidos ven where ven.id =  " + idVenta + ") ");
            query.Append("  set @tcv = ( select idDocumentoVenta from tblDocumentosVentasEmitidos ven where ven.id =  " + idVenta + ") ");
            query.Append("  ");
            // Each result row holds the sale id, sale detail id, article id, partida and
            // cantidad1, in that order, and the joined string below keeps that order.
            query.Append("  select ven.id idVenta,det.id idVentaDetalle, det.idArticulo, det.partida, det.cantidad1 ");
            query.Append("  from tblDocumentosVentasEmitidos ven ");
            query.Append("  inner join tblDocumentosVentasEmitidosDetalle det on det.idDocumentoVentaEmitido = ven.id ");
            query.Append("  inner join tblTiposComprobantesVentas tcv on tcv.id = ven.idDocumentoVenta ");
            // This left join, together with the "mid.id is null" filter, keeps only sale lines
            // that no inventory movement detail points to.
            query.Append("  left join tblMovimientosInventariosDetalle mid on mid.idComprobanteVentaDetalle = det.id ");
            query.Append("  left join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida ");
            query.Append("  inner join tblSucursales suc on suc.id = ven.idSucursal ");
            query.Append("  inner join tblArticulos art on art.id = det.idArticulo ");
            // The other filters keep article class 1, a negative cantidad1, a set cancellation
            // date and liberoInventario equal to 0. They also require cancellation on the same
            // calendar day as issue: CONVERT style 112 renders yyyymmdd, so issue at 09:00 and
            // cancellation at 18:30 on the same date match.
            query.Append("  where mid.id is null and art.idClase = 1 and det.cantidad1 < 0  and ven.fechaCancelacion is not null and CONVERT(varchar,ven.fechaEmision,112) = CONVERT(varchar,ven.fechaCancelacion,112) and liberoInventario = 0 ");
            // Matching by year, month, document type, serie and folio rather than by ven.id picks
            // up every sale row sharing that document identity, not only the one whose id was
            // passed in.
            query.Append("  and ven.anio = @anio and ven.mes = @mes  and ven.idDocumentoVenta = @tcv  and ven.serie = @serie and ven.folio = @folio ");
            // This ordering by branch, serie, folio, dates and partida sets the order of the
            // returned strings.
            query.Append("  order by suc.clave, suc.nombre,ven.serie, ven.folio, ven.fechaEmision, ven.fechaCancelacion, det.partida ");
            DataTable dt = servicioBD.ObtenerDataTable(trans, query.ToString());
            if (dt.Rows.Count > 0)
            {
                string parametros = "";
                foreach (DataRow dr in dt.Rows)
                {
                    // string.Join renders each cell with its ToString, so a NULL cell becomes an
                    // empty field between separators. For example, sale 15, detail 230, article
                    // 77, partida 1 gives text starting "15, 230, 77, 1, ", followed by the
                    // quantity as its type prints it.
                    parametros = string.Join(", ", dr.ItemArray);
                    listado.Add(parametros);
                }
            }
            // Empty when no line of the sale passes the filters.
            return listado;
        }

        /// <summary>
        /// obtiene el menor id del movimiento de inventario por comprobante
        /// </summary>
        /// <param name="idVenta"></param>
        public int ObtenerIdMovimientoInventarioPorComprobanteVenta(long idVenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Ordering by mii.fecha and then mii.id makes top 1 the earliest-dated movement, with
            // the lower id winning ties on the same date. For example, id 40 dated day 2 beats id
            // 35 dated day 3.
            string query = "select top 1 mii.id from tblMovimientosInventarios mii with(nolock) inner join tblMovimientosInventariosDetalle mid with(nolock) on mii.id=mid.idMovimiento inner join tblDocumentosVentasEmitidosDetalle ved with(nolock) on ved.id = mid.idComprobanteVentaDetalle " +
                " where ved.idDocumentoVentaEmitido = " + idVenta + " order by mii.fecha , mii.id ";
            // ExecuteScalar returns an object, which is converted to int through its text with
            // int.Parse.
            int ret = int.Parse(servicioBD.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query).ToString());
            return ret;
        }

        /// <summary>
        /// obtiene el mayor id del movimiento de inventario por comprobante de Transito
        /// </summary>
        /// <param name="idVenta"></param>
        public int ObtenerIdMovimientoInventarioPorComprobanteVentaTransito(long idVenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Ordering by id descending alone makes top 1 the highest id regardless of date. For
            // example, id 45 dated day 1 beats id 40 dated day 3.
            string query = "select top 1 mii.id from tblMovimientosInventarios mii with(nolock) inner join tblMovimientosInventariosDetalle mid with(nolock) on mii.id=mid.idMovimiento inner join tblDocumentosVentasEmitidosDetalle ved with(nolock) on ved.id = mid.idComprobanteVentaDetalle " +
                " where ved.idDocumentoVentaEmitido = " + idVenta + " order by mii.id desc ";
            // Same text-to-int conversion of the scalar result as the earliest-movement lookup.
            int ret = int.Parse(servicioBD.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), query).ToString());
            return ret;
        }
    }
}

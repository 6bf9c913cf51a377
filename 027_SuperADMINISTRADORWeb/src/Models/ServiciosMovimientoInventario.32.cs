/*
 * Loads one inventory movement, with its detail lines and each line's lots and customs records,
 * found by company, branch, policy type, key and, depending on the policy type's numbering rule,
 * the year and month taken from a date string. The method asks the policy-type service for that
 * rule, builds one SQL text that joins header, details, concepts, articles, accounts, customs
 * data, lots, users and origins, and runs it through the database service on the current
 * transaction. The flat result has one row per combination of detail, customs record and lot. The
 * loop folds it back into an object graph by watching the header id and the detail id change from
 * row to row. A detail is appended to the header only when the next detail starts or after the
 * last row, and its pending lot and customs lists are handed to it at that moment.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;


using System.Data;
using System.Data.SqlClient;

using Spring.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Transaction;
using Spring.Transaction.Interceptor;

using VelleLio.Base.Data;

using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<SuperADMINISTRADOR.Core.MovimientoInventario, int>,
                                                 IServiciosMovimientoInventario
    {
       /// <summary>
       /// Returns the matching movement with details, lots and customs records attached. fechaMovto
       /// is read by position: its first four characters are the year and the next two the month,
       /// so it needs at least six characters or Substring throws. When nothing matches, the result
       /// is a blank MovimientoInventario, not null.
       /// </summary>
       public SuperADMINISTRADOR.Core.MovimientoInventario ObtenerMovimientoInventarioPorSQLNueva(int idEmpresa, int idSucursal, int idTipoPoliza,
                                                                                                    string fechaMovto, Int64 clave)
        {
            // Services are fetched by name from the Spring application context, so the names
            // passed to GetObject must match the object names configured there.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoPoliza spol = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");

            // The query below runs on this transaction, so it shares the connection and
            // transaction already open for the current database.
            System.Data.SqlClient.SqlTransaction txn = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                

            Int64 idClave = clave;
            // The numbering rule decides how clave is narrowed. Rule 1 adds year and month of
            // mii.fecha to the filter, rule 2 adds only the year, and any other value adds
            // neither, so clave alone selects the movement within company, branch and policy type.
            int actualizaNumeracion = spol.ObtenerIniciaNumeracion(idTipoPoliza);
            string anio = "";
            string mes = "";
            switch (actualizaNumeracion)
            {
                case 1:
                    // These fragments contain format placeholders {4} and {5}. They are
                    // concatenated into the format string before AppendFormat runs, so they take
                    // anioMovto and mesMovto from its argument list; with rule 2 the unused {5}
                    // argument is simply ignored.
                    mes = "  and month(mii.fecha) = {5}  ";
                    anio = " and year(mii.fecha) = {4} ";
                    break;

                case 2:
                    anio = " and year(mii.fecha) = {4} ";
                    break;
            }

            int anioMovto;
            int mesMovto;
            // TryParse leaves 0 when the characters are not digits, so a malformed date does not
            // throw here; when the rule adds the year or month filter, a 0 matches no row.
            // Substring still throws if fechaMovto is shorter than six characters.
            int.TryParse(fechaMovto.Substring(0, 4), out anioMovto);
            int.TryParse(fechaMovto.Substring(4, 2), out mesMovto);

            // The column order of this select is the contract for every registro[n] read below.
            // Header columns sit at 0 to 18, detail columns at 19 to 68, customs data at 69 to 92,
            // lot data at 93 to 115, and the descriptive clave and nombre columns at 116 to 125.
            // Inserting or removing a column shifts every later index.
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            sql.Append("  select mii.id,mii.idEmpresa,mii.idSucursal,mii.idSucursalContable,mii.idTipoPoliza,mii.clave,mii.anio,mii.mes,mii.fecha,mii.hora,mii.fechaCancelado,mii.observaciones,mii.idUsuarioElimina,mii.idMonedaDocumentoOrigen,mii.tipodeCambioDocumentoOrigen,mii.idMonedaCapturaManual,mii.tipodeCambioCapturaManual,mii.idMoneda,mii.tipodeCambio, ");
            sql.Append("  mid.id, mid.idMovimiento, mid.idCuentaInventario, mid.idArticuloServicio, mid.idConceptoEntradaSalida, mid.orden, mid.comprobanteSerie, mid.comprobanteFolio, mid.precioVentaBase, mid.precioVentaReal, mid.idTipoComprobante, mid.idTipoComprobanteCompra, mid.idOrigenDestino, mid.observacionesOrigenDestino, mid.idOrigenDestinoAlterno, mid.observacionesOrigenDestinoAlterno, mid.referencia, mid.comprobanteAfectaSerie, mid.comprobanteAfectaFolio, mid.movimientoAutomatico, mid.cantidadCompra, mid.cantidadVenta, mid.factorConversion, mid.costoUnitarioCompra, mid.costoUnitarioVenta, mid.importeCargo, mid.importeAbono, mid.CargoAbono, mid.cantidadDos, mid.idPersona, mid.fecha, mid.hora, mid.idInformacionAduanera, mid.idComprobanteVentaDetalle, mid.idComprobanteCompraDetalle, mid.idPostProduccionDetalle, mid.idProveedor, mid.idLote, mid.fechaCancelado, mid.esVentaKit, mid.idArticuloKit, mid.cantidadEnKit, mid.proporcionPrecioKit, mid.idMoneda, mid.tipodeCambio, mid.costoUnitarioCompraOtraMoneda, mid.costoUnitarioVentaOtraMoneda, mid.importeCargoOtraMoneda, mid.importeAbonoOtraMoneda, ces.clave ");
            // isnull turns a missing customs record into id 0, and the loop tests for that 0
            // before building a customs object.
            sql.Append("  ,isnull(ifa.id,0),ifa.idEmpresa,ifa.idSucursal,ifa.idCuentaInventario,ifa.idArticulo,ifa.idArticuloCosteo,ifa.idMovimientoInventarioDetalle,ifa.idCompraDetalle,ifa.comprobanteSerie,ifa.comprobanteFolio,ifa.fechaEntrada,ifa.fechaPedimento,ifa.numeroPedimento,ifa.aduana,ifa.agenciaAduanal,ifa.idArticuloCosteoSalida,ifa.idMovimientoInventarioDetalleSalida,ifa.idVentaDetalle,ifa.comprobanteSerieSalida,ifa.comprobanteFolioSalida,ifa.fechaSalida,ifa.cantidadEntrada,ifa.cantidadSalida,ifa.existencia ");
            // Likewise, isnull makes the lot id 0 when the detail has no lot, which the loop uses
            // to skip lot building.
            sql.Append("  ,isnull(lot.id,0), lot.idEmpresa,lot.idSucursal,lot.idCuentaInventario,lot.idArticulo,lot.numero,lot.identificador,lot.fechaRegistro,lot.fechaUltimoMovimiento,lot.fechaCaducidad,lot.codigoCaducidad,lot.idConcepto,lot.idConceptoUltimoMovto,lot.cantidadOriginal,lot.cantidadEnSalidas,lot.cantidadEnEntradas,lot.saldo,lot.cantidadUltimoMovimiento,lot.descripcion,lot.descripcionAdicional,lot.idEstatus,lot.esProduccionInterna,lot.nombreEstatus ");
            sql.Append("  ,art.clave,art.nombre,cui.clave,cui.nombre,ces.clave,ces.nombre, usu.clave, usu.nombre, isnull(dest.clave,0), isnull(alte.clave,0) ");
            sql.Append("  from tblMovimientosInventarios mii WITH(NOLOCK) ");
            sql.Append("  inner join tblMovimientosInventariosDetalle mid WITH(NOLOCK) on mid.idMovimiento = mii.id ");
            // The inner joins require every detail to have a concept, an article and an inventory
            // account; a detail missing any of them drops out of the result.
            sql.Append("  inner join tblConceptoEntradaSalida ces WITH(NOLOCK) on ces.id = mid.idConceptoEntradaSalida ");
            sql.Append("  inner join tblArticulos art WITH(NOLOCK) on art.id = mid.idArticuloServicio ");
            sql.Append("  inner join tblCuentasInventario cui WITH(NOLOCK) on cui.id = mid.idCuentaInventario ");
            // The left joins keep details without customs data, lot, user or origin. A detail with
            // several lots or customs records comes back as several rows, one per combination, and
            // the loop folds them into one detail.
            sql.Append("  left join tblInformacionAduanera ifa WITH(NOLOCK) on  mid.id = ifa.idMovimientoInventarioDetalle ");
            sql.Append("  left join tblLotesMovimientosDetalle  lod WITH(NOLOCK) on  mid.id = lod.idMovimientoInventarioDetalle  ");
            sql.Append("  left join  tblLotesdeInventario lot   WITH(NOLOCK) on  lod.idLote= lot.id  ");
            sql.Append("  left join tblUsuarios  usu WITH(NOLOCK) on  mid.idPersona = usu.id  ");
            sql.Append("  left join tblOrigenesyDestinos  dest WITH(NOLOCK) on  mid.idOrigenDestino = dest.id  ");
            sql.Append("  left join tblOrigenesyDestinos  alte WITH(NOLOCK) on  mid.idOrigenDestino = alte.id  ");
            // Only details with CantidadVenta of zero or more are kept. Ordering by header id and
            // then detail orden keeps all rows of one header together, which the change detection
            // in the loop relies on. Values are written into the text by AppendFormat; for example
            // idEmpresa 1, idSucursal 2, idTipoPoliza 3 and clave 45 under rule 2 yield mii.clave
            // = 45 followed by a year filter built from fechaMovto.
            sql.AppendFormat("  where  (mid.CantidadVenta >= 0)  and  mii.idEmpresa = {0} and mii.idSucursal = {1} and mii.idTipoPoliza = {2} and mii.clave = {3} " +
                                   anio + mes + " order by mii.id, mid.orden", idEmpresa, idSucursal, idTipoPoliza, idClave, anioMovto, mesMovto);

            // _movimiento is the value returned, so with no rows the caller receives this blank
            // instance.
            SuperADMINISTRADOR.Core.MovimientoInventario _movimiento = new SuperADMINISTRADOR.Core.MovimientoInventario();
            SuperADMINISTRADOR.Core.MovimientoInventarioDetalle _movimientoDetalle = new SuperADMINISTRADOR.Core.MovimientoInventarioDetalle();
            // Lots and customs records of the detail being built accumulate in these lists, one
            // per row, while the detail's own columns repeat on each of those rows.
            SuperADMINISTRADOR.Core.ListaLotesdeInventario _ListaLotesdeInventario = new SuperADMINISTRADOR.Core.ListaLotesdeInventario();
            SuperADMINISTRADOR.Core.ListaInformacionAduanera _lstInformacionAduanera = new SuperADMINISTRADOR.Core.ListaInformacionAduanera();

            // The whole result is loaded into an in-memory DataTable before any mapping starts.
            DataTable dt = sbd.ObtenerDataTable(txn, sql.ToString());
            SuperADMINISTRADOR.Core.LotesdeInventario _lto = new SuperADMINISTRADOR.Core.LotesdeInventario();
            Int64 registros = 0;
            // With an empty result the loop is skipped and the blank movement from above is
            // returned.
            if (dt.Rows.Count > 0)
            {
                // These hold the header and detail ids of the previous row; 0 stands for nothing
                // started yet.
                int UltimoMovimiento = 0;
                int UltimoMovimientoDetalle = 0;
                foreach (DataRow registro in dt.Rows)
                {
                    // A change in column 0 means the row belongs to another header, and a fresh
                    // movement with an empty detail list replaces the current one. If rows of
                    // several headers match, each new header replaces the previous object, and the
                    // one built last is returned.
                    if (UltimoMovimiento != int.Parse(registro[0].ToString()))
                    {
                        _movimiento = new SuperADMINISTRADOR.Core.MovimientoInventario();
                        _movimiento.MovimientosDetalle = new List<SuperADMINISTRADOR.Core.MovimientoInventarioDetalle>();
                        UltimoMovimiento = int.Parse(registro[0].ToString());
                        // Resetting to 0 makes the detail check below start a new detail without
                        // appending the pending one, which belonged to the previous header.
                        UltimoMovimientoDetalle = 0;

                        // Company and branch are stored as DTOs carrying only the id; their other
                        // fields keep their defaults.
                        _movimiento.Id = int.Parse(registro[0].ToString());
                        _movimiento.Empresa = new SuperADMINISTRADOR.Core.EmpresaDTO() { Id = int.Parse(registro[1].ToString()) };
                        _movimiento.Sucursal = new SuperADMINISTRADOR.Core.SucursalDTO() { Id = int.Parse(registro[2].ToString()) };
                        // A SQL NULL arrives as DBNull.Value, not C# null, and its text is empty.
                        // The empty-string test is therefore the check that leaves optional
                        // properties such as SucursalContable unset.
                        if (registro[3] != null)
                        {
                            if (registro[3].ToString() != "")
                            {
                                _movimiento.SucursalContable = new SuperADMINISTRADOR.Core.SucursalDTO() { Id = int.Parse(registro[3].ToString()) };
                            }
                        }
                        _movimiento.TipoPoliza = new Core.TipoPoliza() { Id = int.Parse(registro[4].ToString()) };
                        _movimiento.Clave = int.Parse(registro[5].ToString());
                        _movimiento.Anio = int.Parse(registro[6].ToString());
                        _movimiento.Mes = int.Parse(registro[7].ToString());
                        // Fecha and Hora have no NULL check, so these columns must hold a value or
                        // Convert.ToDateTime throws on the empty text.
                        _movimiento.Fecha = Convert.ToDateTime(registro[8].ToString());
                        _movimiento.Hora = Convert.ToDateTime(registro[9].ToString());
                        if (registro[10] != null)
                        {
                            if (registro[10].ToString() != "")
                            {
                                _movimiento.FechaCancelado = Convert.ToDateTime(registro[10].ToString());
                            }
                        }

                        if (registro[11] != null)
                        {
                            if (registro[11].ToString() != "")
                            {
                                _movimiento.Observaciones = registro[11].ToString();
                            }
                        }
                        if (registro[12] != null)
                        {
                            if (registro[12].ToString() != "")
                            {
                                _movimiento.UsuarioElimina = new SuperADMINISTRADOR.Core.UsuarioDTO() { Id = int.Parse(registro[12].ToString()) };
                            }
                        }
                        if (registro[13] != null)
                        {
                            if (registro[13].ToString() != "")
                            {
                                _movimiento.MonedaDocumentoOrigen = new SuperADMINISTRADOR.Core.Moneda() { Id = int.Parse(registro[13].ToString()) };
                            }
                        }

                        if (registro[14] != null)
                        {
                            if (registro[14].ToString() != "")
                            {
                                _movimiento.TipodeCambioDocumentoOrigen = decimal.Parse(registro[14].ToString());
                            }
                        }

                        if (registro[15] != null)
                        {
                            if (registro[15].ToString() != "")
                            {
                                _movimiento.MonedaCapturaManual = new SuperADMINISTRADOR.Core.Moneda() { Id = int.Parse(registro[15].ToString()) };
                            }
                        }

                        if (registro[16] != null)
                        {
                            if (registro[16].ToString() != "")
                            {
                                _movimiento.TipodeCambioCapturaManual = decimal.Parse(registro[16].ToString());
                            }
                        }


                        if (registro[17] != null)
                        {
                            if (registro[17].ToString() != "")
                            {
                                _movimiento.Moneda = new SuperADMINISTRADOR.Core.Moneda() { Id = int.Parse(registro[17].ToString()) };
                            }
                        }

                        if (registro[18] != null)
                        {
                            if (registro[18].ToString() != "")
                            {
                                _movimiento.TipodeCambio = decimal.Parse(registro[18].ToString());
                            }
                        }

                    }

                    // A new detail starts on the first row of a header or when column 19, the
                    // detail id, changes. Otherwise the row only contributes another lot or
                    // customs record to the detail already being built.
                    if (UltimoMovimientoDetalle == 0 || UltimoMovimientoDetalle != int.Parse(registro[19].ToString()))
                    {
                        // Before the pending detail is replaced, it receives its accumulated lots
                        // and customs records and is appended to the header. This and the step
                        // after the loop are the only places where details reach
                        // MovimientosDetalle.
                        if (UltimoMovimientoDetalle != 0)
                        {
                            if (_ListaLotesdeInventario.Count > 0)
                            {
                                // The list is handed over and then replaced, so each detail keeps
                                // its own list. An empty list is not attached and is reused for
                                // the next detail.
                                _movimientoDetalle.ListaLotesdeInventario = _ListaLotesdeInventario;
                                _ListaLotesdeInventario = new SuperADMINISTRADOR.Core.ListaLotesdeInventario();
                            }

                            if (_lstInformacionAduanera.Count > 0)
                            {
                                _movimientoDetalle.ListaInformacionAduanera = _lstInformacionAduanera;
                                _lstInformacionAduanera = new SuperADMINISTRADOR.Core.ListaInformacionAduanera();
                            }

                            _movimiento.MovimientosDetalle.Add(_movimientoDetalle);
                        }

                        _movimientoDetalle = new SuperADMINISTRADOR.Core.MovimientoInventarioDetalle();
                        UltimoMovimientoDetalle = int.Parse(registro[19].ToString());

                        _movimientoDetalle.Id = int.Parse(registro[19].ToString());
                        // The detail's back reference is a new movement object holding only id,
                        // company and branch, not the _movimiento instance being built.
                        _movimientoDetalle.MovimientoInventario = new SuperADMINISTRADOR.Core.MovimientoInventario()
                        {
                            Id = int.Parse(registro[20].ToString()),
                            Empresa = new SuperADMINISTRADOR.Core.EmpresaDTO() { Id = int.Parse(registro[1].ToString()) },
                            Sucursal = new SuperADMINISTRADOR.Core.SucursalDTO() { Id = int.Parse(registro[2].ToString()) }
                        };
                        // Clave and Nombre of the account, article and concept come from the
                        // joined descriptive columns 118, 119, 116, 117, 120 and 121.
                        _movimientoDetalle.CuentaInventario = new SuperADMINISTRADOR.Core.CuentaInventario() { Id = int.Parse(registro[21].ToString()), Clave = int.Parse(registro[118].ToString()), Nombre = registro[119].ToString() };
                        // The characters %, >, < and double quote in the article name are replaced
                        // by spaces; for example, a name ending in 1/2" comes back ending in 1/2
                        // followed by a space.
                        _movimientoDetalle.ArticuloServicio = new SuperADMINISTRADOR.Core.ArticuloDTO() { Id = long.Parse(registro[22].ToString()), Clave = registro[116].ToString(), Nombre = registro[117].ToString().Replace('%', ' ').Replace('>', ' ').Replace('<', ' ').Replace('"', ' ') };

                        _movimientoDetalle.ConceptoEntradaSalida = new SuperADMINISTRADOR.Core.ConceptoEntradaSalida() { Id = int.Parse(registro[23].ToString()), Clave = int.Parse(registro[120].ToString()), Nombre = registro[121].ToString() };
                        _movimientoDetalle.Orden = int.Parse(registro[24].ToString());

                        if (registro[25] != null)
                        {
                            if (registro[25].ToString() != "")
                            {
                                _movimientoDetalle.ComprobanteSerie = registro[25].ToString();
                            }
                        }
                        if (registro[26] != null)
                        {
                            if (registro[26].ToString() != "")
                            {
                                // The folio is parsed as int, so it must fit the int range;
                                // ComprobanteAfectaFolio further down is parsed as Int64.
                                _movimientoDetalle.ComprobanteFolio = int.Parse(registro[26].ToString());
                            }
                        }
                        if (registro[27] != null)
                        {
                            if (registro[27].ToString() != "")
                            {
                                _movimientoDetalle.PrecioVentaBase = decimal.Parse(registro[27].ToString());
                            }
                        }

                        if (registro[28] != null)
                        {
                            if (registro[28].ToString() != "")
                            {
                                _movimientoDetalle.PrecioVentaReal = decimal.Parse(registro[28].ToString());
                            }
                        }
                        if (registro[29] != null)
                        {
                            if (registro[29].ToString() != "")
                            {
                                _movimientoDetalle.TipoComprobanteAfecta = new SuperADMINISTRADOR.Core.TipoComprobanteVenta() { Id = int.Parse(registro[29].ToString()) };
                            }
                        }

                        if (registro[30] != null)
                        {
                            if (registro[30].ToString() != "")
                            {
                                _movimientoDetalle.TipoComprobanteAfectaCompra = new SuperADMINISTRADOR.Core.TipoComprobanteCompra() { Id = int.Parse(registro[30].ToString()) };
                            }
                        }

                        if (registro[31] != null)
                        {
                            if (registro[31].ToString() != "")
                            {
                                // The origin's clave comes from column 124, where isnull puts 0
                                // when the origin row is missing, so int.Parse never meets empty
                                // text there.
                                _movimientoDetalle.OrigenDestino = new SuperADMINISTRADOR.Core.OrigenDestino() { Id = int.Parse(registro[31].ToString()), Clave = int.Parse(registro[124].ToString()) };
                            }
                        }

                        if (registro[32] != null)
                        {
                            if (registro[32].ToString() != "")
                            {
                                _movimientoDetalle.ObservacionOrigenDestino = registro[32].ToString();
                            }
                        }

                        if (registro[33] != null)
                        {
                            if (registro[33].ToString() != "")
                            {
                                _movimientoDetalle.OrigenDestinoAlterno = new SuperADMINISTRADOR.Core.OrigenDestino() { Id = int.Parse(registro[33].ToString()), Clave = int.Parse(registro[125].ToString()) };
                            }
                        }
                        if (registro[34] != null)
                        {
                            if (registro[34].ToString() != "")
                            {
                                _movimientoDetalle.ObservacionOrigenDestinoAlterno = registro[34].ToString();
                            }
                        }

                        if (registro[35] != null)
                        {
                            if (registro[35].ToString() != "")
                            {
                                _movimientoDetalle.Referencia = registro[35].ToString();
                            }
                        }

                        if (registro[36] != null)
                        {
                            if (registro[36].ToString() != "")
                            {
                                _movimientoDetalle.ComprobanteAfectaSerie = registro[36].ToString();
                            }
                        }

                        if (registro[37] != null)
                        {
                            if (registro[37].ToString() != "")
                            {
                                _movimientoDetalle.ComprobanteAfectaFolio = Int64.Parse(registro[37].ToString());
                            }
                        }

                        if (registro[38] != null)
                        {
                            if (registro[38].ToString() != "")
                            {
                                // A bit column prints as True or False, which Convert.ToBoolean
                                // accepts.
                                _movimientoDetalle.MovimientoAutomatico = Convert.ToBoolean(registro[38].ToString());
                            }
                        }

                        // These quantities, costs and amounts have no NULL check, so a NULL in any
                        // of them makes decimal.Parse throw on the empty text.
                        _movimientoDetalle.CantidadCompra = decimal.Parse(registro[39].ToString());
                        _movimientoDetalle.CantidadVenta = decimal.Parse(registro[40].ToString());
                        _movimientoDetalle.FactorConversion = decimal.Parse(registro[41].ToString());
                        _movimientoDetalle.CostoUnitarioCompra = decimal.Parse(registro[42].ToString());
                        _movimientoDetalle.CostoUnitarioVenta = decimal.Parse(registro[43].ToString());
                        _movimientoDetalle.ImporteCargo = decimal.Parse(registro[44].ToString());
                        _movimientoDetalle.ImporteAbono = decimal.Parse(registro[45].ToString());
                        _movimientoDetalle.CargoAbono = registro[46].ToString();
                        _movimientoDetalle.CantidadDos = decimal.Parse(registro[47].ToString());

                        if (registro[48] != null)
                        {
                            if (registro[48].ToString() != "")
                            {
                                // The user's clave and nombre come from columns 122 and 123 of the
                                // tblUsuarios left join.
                                _movimientoDetalle.Usuario = new SuperADMINISTRADOR.Core.UsuarioDTO() { Id = int.Parse(registro[48].ToString()), Clave = int.Parse(registro[122].ToString()), Nombre = registro[123].ToString() };
                            }
                        }

                        _movimientoDetalle.Fecha = Convert.ToDateTime(registro[49].ToString());
                        _movimientoDetalle.Hora = Convert.ToDateTime(registro[50].ToString());
                        if (registro[51] != null)
                        {
                            if (registro[51].ToString() != "")
                            {
                                _movimientoDetalle.InformacionAduanera = new SuperADMINISTRADOR.Core.InformacionAduanera() { Id = int.Parse(registro[51].ToString()) };
                            }
                        }
                        if (registro[52] != null)
                        {
                            if (registro[52].ToString() != "")
                            {
                                _movimientoDetalle.ComprobanteVentaDetalle = new SuperADMINISTRADOR.Core.VentaDetalleMovimientoInventario() { Id = int.Parse(registro[52].ToString()) };
                            }
                        }
                        if (registro[53] != null)
                        {
                            if (registro[53].ToString() != "")
                            {
                                _movimientoDetalle.ComprobanteCompraDetalle = new SuperADMINISTRADOR.Core.CompraDetalleMovimientoInventario() { Id = int.Parse(registro[53].ToString()) };
                            }
                        }
                        if (registro[54] != null)
                        {
                            if (registro[54].ToString() != "")
                            {
                                _movimientoDetalle.PostProduccionDetalle = new SuperADMINISTRADOR.Core.PostProduccionDetalle() { Id = int.Parse(registro[54].ToString()) };
                            }
                        }
                        if (registro[55] != null)
                        {
                            if (registro[55].ToString() != "")
                            {
                                _movimientoDetalle.Proveedor = new SuperADMINISTRADOR.Core.ProveedorDTO() { Id = int.Parse(registro[55].ToString()) };
                            }
                        }

                        if (registro[57] != null)
                        {
                            if (registro[57].ToString() != "")
                            {
                                _movimientoDetalle.FechaCancelado = Convert.ToDateTime(registro[57].ToString());
                            }
                        }

                        if (registro[58] != null)
                        {
                            if (registro[58].ToString() != "")
                            {
                                _movimientoDetalle.EsVentaKit = Convert.ToBoolean(registro[58].ToString());
                            }
                        }

                        if (registro[59] != null)
                        {
                            if (registro[59].ToString() != "")
                            {
                                _movimientoDetalle.IdArticuloKit = Int64.Parse(registro[59].ToString());
                            }
                        }

                        // Here the NULL test compares with DBNull.Value directly, which has the
                        // same effect as the empty-text test used elsewhere.
                        if (registro[60] != DBNull.Value)
                        {
                            _movimientoDetalle.CantidadEnKit = decimal.Parse(registro[60].ToString());
                        }

                        if (registro[61] != DBNull.Value)
                        {
                            _movimientoDetalle.ProporcionPrecioKit = decimal.Parse(registro[61].ToString());
                        }

                        // The detail carries its own currency and exchange rate, read separately
                        // from the header's columns 17 and 18.
                        if (registro[62] != null)
                        {
                            if (registro[62].ToString() != "")
                            {
                                _movimientoDetalle.Moneda = new SuperADMINISTRADOR.Core.Moneda() { Id = int.Parse(registro[62].ToString()) };
                            }
                        }

                        if (registro[63] != null)
                        {
                            if (registro[63].ToString() != "")
                            {
                                _movimientoDetalle.TipodeCambio = decimal.Parse(registro[63].ToString());
                            }
                        }

                        if (registro[64] != null)
                        {
                            if (registro[64].ToString() != "")
                            {
                                _movimientoDetalle.CostoUnitarioCompraOtraMoneda = decimal.Parse(registro[64].ToString());
                            }
                        }

                        if (registro[65] != null)
                        {
                            if (registro[65].ToString() != "")
                            {
                                _movimientoDetalle.CostoUnitarioVentaOtraMoneda = decimal.Parse(registro[65].ToString());
                            }
                        }

                        if (registro[66] != null)
                        {
                            if (registro[66].ToString() != "")
                            {
                                _movimientoDetalle.ImporteCargoOtraMoneda = decimal.Parse(registro[66].ToString());
                            }
                        }

                        if (registro[67] != null)
                        {
                            if (registro[67].ToString() != "")
                            {
                                _movimientoDetalle.ImporteAbonoOtraMoneda = decimal.Parse(registro[67].ToString());
                            }
                        }
                    }

                    // Customs and lot data are read on every row, not only when a detail starts,
                    // because each row of one detail can carry a different customs record or lot.
                    // Column 69 is isnull(ifa.id,0), so a row with 0 there adds no customs record.
                    if(registro[69] != null)
                    {
                        if (registro[69].ToString() != "")
                        {
                           Int64 idInformaAd = Int64.Parse(registro[69].ToString());
                            if (idInformaAd > 0)
                            {
                                SuperADMINISTRADOR.Core.InformacionAduanera _informAd = new SuperADMINISTRADOR.Core.InformacionAduanera();
                                _informAd.Id = idInformaAd;
                                _informAd.Empresa = new SuperADMINISTRADOR.Core.EmpresaDTO() { Id = int.Parse(registro[70].ToString()) };
                                _informAd.Sucursal = new SuperADMINISTRADOR.Core.SucursalDTO() { Id = int.Parse(registro[71].ToString()) };
                                _informAd.CuentaInventario = new SuperADMINISTRADOR.Core.CuentaInventario() { Id = int.Parse(registro[72].ToString()) };
                                _informAd.ArticuloServicio = new SuperADMINISTRADOR.Core.ArticuloDTO() { Id = long.Parse(registro[73].ToString()) };
                                // DBNull or empty text gives a null reference; any other value
                                // gives an ArticuloCosteo holding just the id.
                                _informAd.IdArticuloCosteo = registro[74] == DBNull.Value ? null : (string.IsNullOrEmpty(registro[74].ToString()) ? null : new SuperADMINISTRADOR.Core.ArticuloCosteo { Id = long.Parse(registro[74].ToString()) });
                                _informAd.MovimientoInventarioDetalle = new SuperADMINISTRADOR.Core.MovimientoInventarioDetalleDTO() { Id = long.Parse(registro[75].ToString()) };
                                // Optional numeric and text columns fall back to 0 or an empty
                                // string when NULL, so the customs object never holds DBNull.
                                _informAd.IdCompraDetalle = registro[76] == DBNull.Value ? 0 : Int64.Parse(registro[76].ToString());
                                _informAd.ComprobanteSerie = registro[77] == DBNull.Value ? "" : registro[77].ToString();
                                _informAd.ComprobanteFolio = registro[78] == DBNull.Value ? 0 : Int64.Parse(registro[78].ToString());
                                _informAd.FechaEntrada = Convert.ToDateTime(registro[49].ToString());
                                _informAd.FechaPedimento = Convert.ToDateTime(registro[80].ToString());
                                _informAd.NumeroPedimento = registro[81] == DBNull.Value ? "" : registro[81].ToString();
                                _informAd.Aduana = registro[82] == DBNull.Value ? "" : registro[82].ToString();
                                _informAd.AgenciaAduanal = registro[83] == DBNull.Value ? "" : registro[83].ToString();
                                _informAd.IdArticuloCosteoSalida = registro[84] == DBNull.Value ? null : (string.IsNullOrEmpty(registro[84].ToString()) ? null : new SuperADMINISTRADOR.Core.ArticuloCosteo { Id = long.Parse(registro[84].ToString()) });
                                _informAd.MovimientoInventarioDetalleSalida = registro[85] == DBNull.Value ? null : new SuperADMINISTRADOR.Core.MovimientoInventarioDetalleDTO() { Id = long.Parse(registro[85].ToString()) };
                                _informAd.IdVentaDetalle = registro[86] == DBNull.Value ? 0 : Int64.Parse(registro[86].ToString());
                                _informAd.ComprobanteSerieSalida = registro[87] == DBNull.Value ? "" : registro[87].ToString();
                                _informAd.ComprobanteFolioSalida = registro[88] == DBNull.Value ? 0 : Int64.Parse(registro[88].ToString());
                                // Both an empty value and a value whose first ten characters equal
                                // the minimum DateTime text map to default(DateTime). Any other
                                // value is converted. The Substring call needs at least ten
                                // characters of text.
                                _informAd.FechaSalida = string.IsNullOrEmpty(registro[89].ToString()) ? new DateTime() : (registro[89].ToString().Substring(0, 10) == "01/01/0001" ? new DateTime() : Convert.ToDateTime(registro[89].ToString()));
                                _informAd.CantidadEntrada = registro[90] == DBNull.Value ? 0 : decimal.Parse(registro[90].ToString());
                                _informAd.CantidadSalida = registro[91] == DBNull.Value ? 0 : decimal.Parse(registro[91].ToString());
                                _informAd.Existencia = registro[92] == DBNull.Value ? 0 : decimal.Parse(registro[92].ToString());
                                _lstInformacionAduanera.Add(_informAd);
                            }
                        }
                    }


                    // Column 93 is isnull(lot.id,0), so each row with a positive value adds one
                    // lot to the pending list.
                    if (registro[93] != null)
                    {
                        if (registro[93].ToString() != "")
                        {
                            int LoteDetalle = int.Parse(registro[93].ToString());
                            if (LoteDetalle > 0)
                            {
                                // A new lot object is created for each row, so the pending list
                                // never holds the same instance twice.
                                _lto = new SuperADMINISTRADOR.Core.LotesdeInventario();
                                _lto.Id = int.Parse(registro[93].ToString());
                                _lto.Empresa = new SuperADMINISTRADOR.Core.EmpresaDTO() { Id = int.Parse(registro[94].ToString()) };
                                _lto.Sucursal = new SuperADMINISTRADOR.Core.SucursalDTO() { Id = int.Parse(registro[95].ToString()) };
                                _lto.CuentaInventario = new SuperADMINISTRADOR.Core.CuentaInventarioDTO() { Id = int.Parse(registro[96].ToString()) };
                                _lto.Articulo = new SuperADMINISTRADOR.Core.ArticuloDTO() { Id = long.Parse(registro[97].ToString()) };
                                _lto.Identificador = registro[99].ToString();
                                _lto.FechaRegistro = Convert.ToDateTime(registro[100].ToString());
                                _lto.FechaUltimoMovimiento = Convert.ToDateTime(registro[101].ToString());
                                // FechaCaducidad falls back to default(DateTime) when NULL, while
                                // FechaRegistro and FechaUltimoMovimiento have no fallback and
                                // must hold values.
                                _lto.FechaCaducidad = string.IsNullOrEmpty(registro[102].ToString()) ? new DateTime() : Convert.ToDateTime(registro[102].ToString());
                                _lto.ConceptoES = new SuperADMINISTRADOR.Core.ConceptoEntradaSalida() { Id = int.Parse(registro[104].ToString()) };
                                _lto.ConceptoESUltimoMovimiento = new SuperADMINISTRADOR.Core.ConceptoEntradaSalida() { Id = int.Parse(registro[105].ToString()) };
                                // Lot quantities and the balance are parsed without NULL checks.
                                _lto.CantidadOriginal = decimal.Parse(registro[106].ToString());
                                _lto.CantidadEnSalidas = decimal.Parse(registro[107].ToString());
                                _lto.CantidadEnEntradas = decimal.Parse(registro[108].ToString());
                                _lto.Saldo = decimal.Parse(registro[109].ToString());
                                _lto.CantidadUltimoMovimiento = decimal.Parse(registro[110].ToString());
                                _lto.Descripcion = registro[111].ToString();
                                _lto.Estatus = new SuperADMINISTRADOR.Core.TiposdeEstatusdeLotes() { Id = int.Parse(registro[113].ToString()) };
                                _ListaLotesdeInventario.Add(_lto);
                            }
                        }
                    }
                    registros += 1;
                }
                // A detail is appended only when the next one begins, so the last detail of the
                // result is still pending here. It is attached with its lots and customs records
                // once a detail has been started.
                if (UltimoMovimientoDetalle != 0)
                {
                    if (_ListaLotesdeInventario.Count > 0)
                    {
                        _movimientoDetalle.ListaLotesdeInventario = _ListaLotesdeInventario;
                    }

                    if (_lstInformacionAduanera.Count > 0)
                    {
                        _movimientoDetalle.ListaInformacionAduanera = _lstInformacionAduanera;
                    }
                    _movimiento.MovimientosDetalle.Add(_movimientoDetalle);
                }
            }
            // With no rows this is the blank object created before the query, and this method
            // never set its MovimientosDetalle.
            return _movimiento;
        }
    }
}

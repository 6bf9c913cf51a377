/*
 * Serves inventory movements to the web layer. One method loads a movement header and its detail
 * lines from SQL rows into domain objects; another rebuilds the supplier kardex for a date range
 * and optional id filters. Both get a database service from the Spring context and run their SQL
 * inside the SqlTransaction that NHibernateHelper holds for the session's current database, so
 * they see uncommitted work from the same unit of work. Rows are read by column position, so each
 * select list and the indexes that read it must change together. The rebuild cleans its text
 * inputs with two private helpers before putting them into SQL, deletes kardex rows in range, then
 * replays each movement detail as an entry or an exit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Validation;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        /// <summary>
        /// Data-access object that Delete and ObtenerListaMovInvDetalleEntradasActivas forward to.
        /// </summary>
        private readonly IMovimientoInventarioDAO _DAO;
        /// <summary>
        /// Session holder. Its currentDataBase names the database whose open SqlTransaction both
        /// query methods join.
        /// </summary>
        SessionManager sm = new SessionManager();

        /// <summary>
        /// Loads the non-cancelled movement with the given id, joined to its detail lines, and maps
        /// the positional columns into a MovimientoInventario. When no row matches, the caller gets
        /// a freshly built object with a default Id and no detail list assigned here, not null.
        /// Callers must therefore test Id rather than null.
        /// </summary>
        public MovimientoInventario ObtenerMovimientoInventarioPorComprobante(long idMovimiento)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Running in the session's transaction lets the query see rows written earlier in the
            // same unit of work. WITH(NOLOCK) below also lets it read other sessions' uncommitted
            // rows.
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            StringBuilder consulta = new StringBuilder();

            // Column positions drive the mapping below. Header fields are 0–18 and detail fields
            // are 19–67. ces.clave is 68 and the customs id from isnull(ifa.id,0) is 69.
            consulta.Append("  select mii.id,mii.idEmpresa,mii.idSucursal,mii.idSucursalContable,mii.idTipoPoliza,mii.clave,mii.anio,mii.mes,mii.fecha,mii.hora,mii.fechaCancelado,mii.observaciones,mii.idUsuarioElimina,mii.idMonedaDocumentoOrigen,mii.tipodeCambioDocumentoOrigen,mii.idMonedaCapturaManual,mii.tipodeCambioCapturaManual,mii.idMoneda,mii.tipodeCambio, ");
            consulta.Append("  mid.id, mid.idMovimiento, mid.idCuentaInventario, mid.idArticuloServicio, mid.idConceptoEntradaSalida, mid.orden, mid.comprobanteSerie, mid.comprobanteFolio, mid.precioVentaBase, mid.precioVentaReal, mid.idTipoComprobante, mid.idTipoComprobanteCompra, mid.idOrigenDestino, mid.observacionesOrigenDestino, mid.idOrigenDestinoAlterno, mid.observacionesOrigenDestinoAlterno, mid.referencia, mid.comprobanteAfectaSerie, mid.comprobanteAfectaFolio, mid.movimientoAutomatico, mid.cantidadCompra, mid.cantidadVenta, mid.factorConversion, mid.costoUnitarioCompra, mid.costoUnitarioVenta, mid.importeCargo, mid.importeAbono, mid.CargoAbono, mid.cantidadDos, mid.idPersona, mid.fecha, mid.hora, mid.idInformacionAduanera, mid.idComprobanteVentaDetalle, mid.idComprobanteCompraDetalle, mid.idPostProduccionDetalle, mid.idProveedor, mid.idLote, mid.fechaCancelado, mid.esVentaKit, mid.idArticuloKit, mid.cantidadEnKit, mid.proporcionPrecioKit, mid.idMoneda, mid.tipodeCambio, mid.costoUnitarioCompraOtraMoneda, mid.costoUnitarioVentaOtraMoneda, mid.importeCargoOtraMoneda, mid.importeAbonoOtraMoneda, ces.clave,isnull(ifa.id,0) ifaId,isnull(aid.id,0) aidId,isnull(ifas.id,0)  ifasId ");
            consulta.Append("  from tblMovimientosInventarios mii WITH(NOLOCK) ");
            consulta.Append("  inner join tblMovimientosInventariosDetalle mid WITH(NOLOCK) on mid.idMovimiento = mii.id ");
            // This inner join keeps only detail lines that reference a purchase-document detail.
            // Lines without one are not returned at all.
            consulta.Append("  inner join tblDocumentosComprasEmitidosDetalle com WITH(NOLOCK) on com.id = mid.idComprobanteCompraDetalle ");
            consulta.Append("  inner join tblConceptoEntradaSalida ces WITH(NOLOCK) on ces.id = mid.idConceptoEntradaSalida ");
            // The left join keeps detail lines that have no customs data. isnull in the select
            // turns their missing id into 0, and the mapping at column 69 treats 0 as absent.
            consulta.Append("  left join tblInformacionAduanera ifa WITH(NOLOCK) on  mid.id = ifa.idMovimientoInventarioDetalle ");
            // Ordering by header id and then mid.orden keeps all rows of one header together and
            // returns lines in their stored order, which the grouping loop relies on.
            consulta.AppendFormat("  where  mii.fechaCancelado is null and  mii.id = {0} order by mii.id, mid.orden", idMovimiento);

            MovimientoInventario movimiento = new MovimientoInventario();
            MovimientoInventarioDetalle mid = new MovimientoInventarioDetalle();

            DataTable dtMovimiento = serBD.ObtenerDataTable(tran, consulta.ToString());

            if (dtMovimiento.Rows.Count > 0)
            {
                // movimientoId tracks the header being filled. Because it starts at 0, the first
                // row with any nonzero id opens a header.
                int movimientoId = 0;
                int movimientoIdDetalle = 0;
                foreach (DataRow row in dtMovimiento.Rows)
                {
                    // A new header id starts a new MovimientoInventario and replaces the previous
                    // one in the local variable. Only the last header built is returned.
                    if (movimientoId != Int32.Parse(row[0].ToString()))
                    {
                        movimiento = new MovimientoInventario();
                        movimiento.MovimientosDetalle = new List<MovimientoInventarioDetalle>();
                        movimientoId = Int32.Parse(row[0].ToString());
                        movimientoIdDetalle = 0;

                        movimiento.Id = Int32.Parse(row[0].ToString());

                        movimiento.Empresa = new EmpresaDTO { Id = int.Parse(row[1].ToString()) };
                        movimiento.Sucursal = new SucursalDTO { Id = int.Parse(row[2].ToString()) };

                        // For SQL NULL, a DataRow returns DBNull.Value rather than null, and
                        // DBNull.ToString() is empty. The empty-string test is therefore what
                        // skips NULL columns here and in every similar check, so optional fields
                        // keep their defaults.
                        if (row[3] != null)
                        {
                            if (row[3].ToString() != "")
                            {
                                movimiento.SucursalContable = new SucursalDTO { Id = int.Parse(row[3].ToString()) };
                            }
                        }
                        
                        // Required header columns are parsed without checks. A NULL here gives
                        // int.Parse an empty string, which throws FormatException.
                        movimiento.TipoPoliza = new TipoPoliza { Id = int.Parse(row[4].ToString()) };

                        movimiento.Clave = int.Parse(row[5].ToString());
                        movimiento.Anio = int.Parse(row[6].ToString());
                        movimiento.Mes = int.Parse(row[7].ToString());

                        // Fecha and Hora are each rebuilt as a full DateTime from their text form
                        // in the current culture.
                        movimiento.Fecha = Convert.ToDateTime(row[8].ToString());
                        movimiento.Hora = Convert.ToDateTime(row[9].ToString());

                        if (row[10] != null)
                        {
                            if (row[10].ToString() != "")
                            {
                                movimiento.FechaCancelado = Convert.ToDateTime(row[10].ToString());
                            }
                        }

                        if (row[11] != null)
                        {
                            if (row[11].ToString() != "")
                            {
                                movimiento.Observaciones = row[11].ToString();
                            }
                        }

                        if (row[12] != null)
                        {
                            if (row[12].ToString() != "")
                            {
                                movimiento.UsuarioElimina = new UsuarioDTO { Id = int.Parse(row[12].ToString()) };
                            }
                        }

                        if (row[13] != null)
                        {
                            if (row[13].ToString() != "")
                            {
                                movimiento.MonedaDocumentoOrigen = new Moneda { Id = int.Parse(row[13].ToString()) };
                            }
                        }

                        if (row[14] != null)
                        {
                            if (row[14].ToString() != "")
                            {
                                movimiento.TipodeCambioDocumentoOrigen = decimal.Parse(row[14].ToString());
                            }
                        }

                        if (row[15] != null)
                        {
                            if (row[15].ToString() != "")
                            {
                                movimiento.MonedaCapturaManual = new Moneda { Id = int.Parse(row[15].ToString()) };
                            }
                        }

                        if (row[16] != null)
                        {
                            if (row[16].ToString() != "")
                            {
                                movimiento.TipodeCambioCapturaManual = decimal.Parse(row[16].ToString());
                            }
                        }

                        if (row[17] != null)
                        {
                            if (row[17].ToString() != "")
                            {
                                movimiento.Moneda = new Moneda { Id = int.Parse(row[17].ToString()) };
                            }
                        }

                        if (row[18] != null)
                        {
                            if (row[18].ToString() != "")
                            {
                                movimiento.TipodeCambio = decimal.Parse(row[18].ToString());
                            }
                        }

                        if ((movimientoIdDetalle == 0) || (movimientoIdDetalle != Int32.Parse(row[19].ToString())))
                        {
                            // Each detail gets its own object. Its MovimientoInventario is a stub
                            // holding only the ids from columns 20, 1 and 2, not a reference to
                            // the header being built.
                            mid = new MovimientoInventarioDetalle();
                            mid.Id = Int32.Parse(row[19].ToString());
                            mid.MovimientoInventario = new MovimientoInventario { Id = int.Parse(row[20].ToString()), Empresa = new EmpresaDTO { Id = int.Parse(row[1].ToString()) }, Sucursal = new SucursalDTO { Id = int.Parse(row[2].ToString()) } };
                            mid.CuentaInventario = new CuentaInventario { Id = int.Parse(row[21].ToString()) };
                            mid.ArticuloServicio = new ArticuloDTO { Id = long.Parse(row[22].ToString()) };
                            // The concept id comes from detail column 23 and its Clave from
                            // ces.clave at column 68. That same clave is what the kardex rebuild
                            // uses to class rows as entries or exits.
                            mid.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = int.Parse(row[23].ToString()), Clave = int.Parse(row[68].ToString()) };
                            mid.Orden = int.Parse(row[24].ToString());

                            if (row[25] != null)
                            {
                                if (row[25].ToString() != "") { mid.ComprobanteSerie = row[25].ToString(); }
                            }

                            if (row[26] != null)
                            {
                                if (row[26].ToString() != "") { mid.ComprobanteFolio = int.Parse(row[26].ToString()); }
                            }

                            if (row[27] != null)
                            {
                                if (row[27].ToString() != "") { mid.PrecioVentaBase = decimal.Parse(row[27].ToString()); }
                            }

                            if (row[28] != null)
                            {
                                if (row[28].ToString() != "") { mid.PrecioVentaReal = decimal.Parse(row[28].ToString()); }
                            }

                            if (row[29] != null)
                            {
                                if (row[29].ToString() != "") { mid.TipoComprobanteAfecta = new TipoComprobanteVenta { Id = int.Parse(row[29].ToString()) }; }
                            }

                            if (row[30] != null)
                            {
                                if (row[30].ToString() != "") { mid.TipoComprobanteAfectaCompra = new TipoComprobanteCompra { Id = int.Parse(row[30].ToString()) }; }
                            }

                            if (row[31] != null)
                            {
                                if (row[31].ToString() != "") { mid.OrigenDestino = new OrigenDestino { Id = int.Parse(row[31].ToString()) }; }
                            }

                            if (row[32] != null)
                            {
                                if (row[32].ToString() != "") { mid.ObservacionOrigenDestino = row[32].ToString(); }
                            }

                            if (row[33] != null)
                            {
                                if (row[33].ToString() != "") { mid.OrigenDestinoAlterno = new OrigenDestino { Id = int.Parse(row[33].ToString()) }; }
                            }

                            if (row[34] != null)
                            {
                                if (row[34].ToString() != "") { mid.ObservacionOrigenDestinoAlterno = row[34].ToString(); }
                            }

                            if (row[35] != null)
                            {
                                if (row[35].ToString() != "") { mid.Referencia = row[35].ToString(); }
                            }

                            if (row[36] != null)
                            {
                                if (row[36].ToString() != "") { mid.ComprobanteAfectaSerie = row[36].ToString(); }
                            }

                            if (row[37] != null)
                            {
                                if (row[37].ToString() != "") { mid.ComprobanteAfectaFolio = long.Parse(row[37].ToString()); }
                            }

                            if (row[38] != null)
                            {
                                // A bit column reads as "True" or "False", which Convert.ToBoolean
                                // parses. The same holds for EsVentaKit below.
                                if (row[38].ToString() != "") { mid.MovimientoAutomatico = Convert.ToBoolean(row[38].ToString()); }
                            }

                            // Quantity, cost and amount columns 39–47 are treated as required, so
                            // an empty value throws. CargoAbono is kept as raw text.
                            mid.CantidadCompra = decimal.Parse(row[39].ToString());
                            mid.CantidadVenta = decimal.Parse(row[40].ToString());
                            mid.FactorConversion = decimal.Parse(row[41].ToString());
                            mid.CostoUnitarioCompra = decimal.Parse(row[42].ToString());
                            mid.CostoUnitarioVenta = decimal.Parse(row[43].ToString());
                            mid.ImporteCargo = decimal.Parse(row[44].ToString());
                            mid.ImporteAbono = decimal.Parse(row[45].ToString());
                            mid.CargoAbono = row[46].ToString();
                            mid.CantidadDos = decimal.Parse(row[47].ToString());                            

                            if (row[48] != null)
                            {
                                if (row[48].ToString() != "") { mid.Usuario = new UsuarioDTO { Id = int.Parse(row[48].ToString()) }; }
                            }

                            // The detail's own date and time are required and are parsed the same
                            // way as the header's.
                            mid.Fecha = Convert.ToDateTime(row[49].ToString());
                            mid.Hora = Convert.ToDateTime(row[50].ToString());
                            
                            if (row[51] != null)
                            {
                                if (row[51].ToString() != "") { mid.InformacionAduanera = new InformacionAduanera { Id = int.Parse(row[51].ToString()) }; }
                            }

                            if (row[52] != null)
                            {
                                if (row[52].ToString() != "") { mid.ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario { Id = int.Parse(row[52].ToString()) }; }
                            }

                            if (row[53] != null)
                            {
                                if (row[53].ToString() != "") { mid.ComprobanteCompraDetalle = new CompraDetalleMovimientoInventario { Id = int.Parse(row[53].ToString()) }; }
                            }

                            if (row[54] != null)
                            {
                                if (row[54].ToString() != "") { mid.PostProduccionDetalle = new PostProduccionDetalle { Id = int.Parse(row[54].ToString()) }; }
                            }

                            if (row[55] != null)
                            {
                                if (row[55].ToString() != "") { mid.Proveedor = new ProveedorDTO { Id = int.Parse(row[55].ToString()) }; }
                            }

                            if (row[57] != null)
                            {
                                if (row[57].ToString() != "") { mid.FechaCancelado = Convert.ToDateTime(row[57].ToString()); }
                            }

                            if (row[58] != null)
                            {
                                if (row[58].ToString() != "") { mid.EsVentaKit = Convert.ToBoolean(row[58].ToString()); }
                            }

                            if (row[59] != null)
                            {
                                if (row[59].ToString() != "") { mid.IdArticuloKit = long.Parse(row[59].ToString()); }
                            }

                            // Here the test is against DBNull.Value directly, which has the same
                            // effect as the empty-string checks used elsewhere.
                            if (row[60] != DBNull.Value)
                            {
                                mid.CantidadEnKit = decimal.Parse(row[60].ToString());
                            }

                            if (row[61] != DBNull.Value)
                            {
                                mid.ProporcionPrecioKit = decimal.Parse(row[61].ToString());
                            }

                            if (row[62] != null)
                            {
                                if (row[62].ToString() != "") { mid.Moneda = new Moneda { Id = int.Parse(row[62].ToString()) }; }
                            }

                            if (row[63] != null)
                            {
                                if (row[63].ToString() != "") { mid.TipodeCambio = decimal.Parse(row[63].ToString()); }
                            }

                            if (row[64] != null)
                            {
                                if (row[64].ToString() != "") { mid.CostoUnitarioCompraOtraMoneda = decimal.Parse(row[64].ToString()); }
                            }

                            if (row[65] != null)
                            {
                                if (row[65].ToString() != "") { mid.CostoUnitarioVentaOtraMoneda = decimal.Parse(row[65].ToString()); }
                            }

                            if (row[66] != null)
                            {
                                if (row[66].ToString() != "") { mid.ImporteCargoOtraMoneda = decimal.Parse(row[66].ToString()); }
                            }

                            if (row[67] != null)
                            {
                                if (row[67].ToString() != "") { mid.ImporteAbonoOtraMoneda = decimal.Parse(row[67].ToString()); }
                            }

                            // Column 69 is the customs id from the left join, or 0 when there is
                            // none. Only a positive value builds a one-item
                            // ListaInformacionAduanera, so details without customs data keep the
                            // list unset.
                            if (row[69] != null)
                            {
                                if (row[69].ToString() != "")
                                {
                                    long idaduain = long.Parse(row[69].ToString());
                                    if (idaduain>0)
                                    {
                                        mid.ListaInformacionAduanera = new ListaInformacionAduanera { new InformacionAduanera { Id = idaduain } };
                                    }                                    
                                }
                            }
                        }
                        // Adds the detail to the header opened in this same branch.
                        movimiento.MovimientosDetalle.Add(mid);
                    }
                }
            }
            // Returns the last header built, or the empty object created at the start when the
            // query found nothing.
            return movimiento;
        }

        /// <summary>
        /// Hands removal of the entity to the DAO's MakeTransient.
        /// </summary>
        public void Delete(MovimientoInventario entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Forwards the company, branch, inventory-account and article keys to the DAO unchanged.
        /// </summary>
        public List<MovimientoInventarioDetalleComprasActivas> ObtenerListaMovInvDetalleEntradasActivas(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            return _DAO.ObtenerListaMovInvDetalleEntradasActivas(idEmpresa,idSucursal,idCuentaInventario,idArticulo);
        }

        /// <summary>
        /// Rebuilds tblKardexProveedor for a date range. It deletes the matching kardex rows, reads
        /// every movement detail in the same range and filters, and replays each one as an entry or
        /// an exit. Dates are compared with SQL Server's style 112 text, eight digits in yyyymmdd
        /// order, so fechaInicial and fechaFinal must use that form. The id arguments are
        /// comma-separated lists, and an empty list turns off its filter. The same success message
        /// is returned whenever the method completes; failures only surface as exceptions.
        /// </summary>
        public string RegenerarKardexdeProveedorDesdeMID(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string idProveedor,string idArticulo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosConceptoEntradaSalida serConEnSal = (IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida");
            // Kardex service that persists each rebuilt entry row.
            IServiciosKardexProveedor serKardexP = (IServiciosKardexProveedor)ctx.GetObject("ServiciosKardexProveedor");

            String sucProceso = "Proceso Terminado Correctamente";

            StringBuilder sb = new StringBuilder();
            String consulta = String.Empty;

            // Inputs are cleaned before reaching SQL: dates have their quotes doubled, and id
            // lists are cut down to digits, commas and spaces.
            fechaInicial = EscaparTextoSql(fechaInicial);
            fechaFinal = EscaparTextoSql(fechaFinal);
            idEmpresa = FiltrarListaIds(idEmpresa);
            idSucursal = FiltrarListaIds(idSucursal);
            idCuentaInventario = FiltrarListaIds(idCuentaInventario);
            idProveedor = FiltrarListaIds(idProveedor);
            idArticulo = FiltrarListaIds(idArticulo);

            //REGENERAR TODOS LOS MOVIMIENTOS DE EXISTENCIAS DE PRODUCTOS DE LAS SUCURSALES Y CUENTAS DE INVENTARIO DEL PERIODO SELECCIONADO
            String strBorDelte = " where  (convert(varchar,fecha,112) between '"+ fechaInicial + "' and  '" + fechaFinal + "') ";
            // There are two forms of the same filter. The first uses bare column names for the
            // delete on tblKardexProveedor; the second uses the mii and mid aliases of the select.
            // Both statements are bounded by the same range and ids.
            String strBorDelte2 = " where  (convert(varchar,mid.fecha,112) between '" + fechaInicial + "' and  '" + fechaFinal + "') ";

            // A list that is empty after filtering skips its clause entirely. For example, "3, 7"
            // yields "and IdEmpresa in (3, 7)", while "x" filters to empty and adds no company
            // restriction.
            if (!String.IsNullOrEmpty(idEmpresa)) { 
                strBorDelte += "  and IdEmpresa in ("+ idEmpresa +")";
                strBorDelte2 += "  and mii.IdEmpresa in (" + idEmpresa + ")";
            }

            if (!String.IsNullOrEmpty(idSucursal))
            {
                strBorDelte += "  and IdSucursal in (" + idSucursal + ")";
                strBorDelte2 += "  and mii.IdSucursal in (" + idSucursal + ")";
            }

            if (!String.IsNullOrEmpty(idCuentaInventario))
            {
                strBorDelte += "  and IdCuentaInventario in (" + idCuentaInventario + ")";
                strBorDelte2 += "  and mid.IdCuentaInventario in (" + idCuentaInventario + ")";
            }

            if (!String.IsNullOrEmpty(idArticulo))
            {
                // The article filter maps to IdArticulo in the kardex table but to
                // mid.IdArticuloServicio in the detail table.
                strBorDelte += "  and IdArticulo in (" + idArticulo + ")";
                strBorDelte2 += "  and mid.IdArticuloServicio in (" + idArticulo + ")";
            }

            if (!String.IsNullOrEmpty(idProveedor))
            {
                strBorDelte += "  and IdProveedor in (" + idProveedor + ")";
                strBorDelte2 += "  and mid.IdProveedor in (" + idProveedor + ")";
            }

            // A single batch: the delete runs first, then the select whose rows are mapped below.
            // The provider falls back to the purchase document header when the detail has none.
            // ces.clave decides the quantity: below 101 or exactly 201 is an entry, 101–200 is an
            // exit, and any other value gives 0 for both. For example, clave 150 yields entrada 0
            // and salida equal to cantidadVenta. Ordering by company, branch, account, article and
            // date replays each article's movements oldest first.
            consulta = " delete from tblKardexProveedor " + strBorDelte +
            ";  select  mii.idEmpresa, mii.idSucursal, mid.idCuentaInventario, (case when mid.idProveedor is null then com.idProveedor else mid.idProveedor end) idProveedor,mid.idArticuloServicio " +
             ",mid.id idMovimientoInventarioDetalle,mid.fecha,mid.fechaCancelado, " +
             " (case when ces.clave  < 101 then mid.cantidadVenta when ces.clave = 201  then  mid.cantidadVenta else 0 end) cantidadEntrda, " +
            "(case when ces.clave  > 100 and ces.clave < 201 then mid.cantidadVenta else 0 end) cantidadSalida " +
            "from tblMovimientosInventariosDetalle mid " +
	        "left join tblDocumentosComprasEmitidosDetalle ced on ced.id = mid.idComprobanteCompraDetalle  "+
	        "left join tblDocumentosComprasEmitidos com on com.id = ced.idDocumentoCompraEmitido "+
	        "left join tblDocumentosVentasEmitidosDetalle ved on ved.id = mid.idComprobanteVentaDetalle " +
	        "left join tblDocumentosVentasEmitidos ven on ven.id = ved.idDocumentoVentaEmitido " +  
	        "inner join tblCuentasInventario cui on cui.id = mid.idCuentaInventario "+
	        "inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida "+
            "inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento " + 
            strBorDelte2 + "  order by mii.idEmpresa, mii.idSucursal, mid.idCuentaInventario,mid.idArticuloServicio,mid.fecha ";

            sb.AppendFormat(consulta);
            consulta = sb.ToString();

            DataTable dtMovimiento = serBD.ObtenerDataTable(tran, consulta);
           
            if (dtMovimiento.Rows.Count > 0)
            {
                DataRow rowEx = dtMovimiento.Rows[0];

                // Stored as a decimal so the progress ratios below divide without integer
                // truncation.
                decimal totalRows = dtMovimiento.Rows.Count;
                decimal porcentajeAvance = 0;

                foreach (DataRow row in dtMovimiento.Rows)
                {
                    // IndexOf returns the row's zero-based position, so the first row gives 0%.
                    decimal indexRow = dtMovimiento.Rows.IndexOf(row);

                    // Progress is recomputed less often on large sets. Above 5000 rows it updates
                    // only when the index is a multiple of 100; above 1000 rows, a multiple of 10;
                    // otherwise on every row. The test compares indexRow / 100 with its ceiling,
                    // which match only for whole quotients. With 6000 rows, index 300 gives 3 == 3
                    // and 5%, while index 250 gives 2.5 against 3 and no update.
                    if (totalRows > 5000)
                    {
                        if (indexRow / 100 == Math.Ceiling(indexRow / 100))
                        {
                            porcentajeAvance = Math.Round((indexRow / totalRows) * 100, 0);
                        }
                    }
                    else if (totalRows > 1000)
                    {
                        if (indexRow / 10 == Math.Ceiling(indexRow / 10))
                        {
                            porcentajeAvance = Math.Round((indexRow / totalRows) * 100, 0);
                        }
                    }
                    else
                    {
                        porcentajeAvance = Math.Round((indexRow / totalRows) * 100, 0);
                    }
              
                    // Each result row becomes one KardexProveedor. Columns 0–9 follow the select
                    // list order.
                    KardexProveedor movimientoE = new KardexProveedor();
                    
                    movimientoE.Empresa = new EmpresaDTO { Id = int.Parse(row[0].ToString()) };
                    movimientoE.Sucursal = new SucursalDTO { Id = int.Parse(row[1].ToString()) };
                    movimientoE.CuentaInventario = new CuentaInventario { Id = int.Parse(row[2].ToString()) };

                    // An empty provider, left empty even after the fallback to the purchase
                    // header, leaves Proveedor null. The existence calls then pass provider id 0.
                    movimientoE.Proveedor = string.IsNullOrEmpty(row[3].ToString()) ? null : new ProveedorDTO { Id = int.Parse(row[3].ToString())};
                    movimientoE.ArticuloServicio = new ArticuloDTO { Id = int.Parse(row[4].ToString()) };
                    movimientoE.MovimientoInventarioDetalle = new MovimientoInventarioDetalle { Id = int.Parse(row[5].ToString()) };
                    movimientoE.Fecha = Convert.ToDateTime(row[6].ToString());

                    // An empty cancellation column, meaning SQL NULL, keeps FechaCancelado null
                    // instead of failing in Convert.ToDateTime.
                    if (string.IsNullOrEmpty(row[7].ToString()))
                    {
                        movimientoE.FechaCancelado = null;
                    }
                    else
                    {
                        movimientoE.FechaCancelado = Convert.ToDateTime(row[7].ToString());
                    }

                    movimientoE.CantidadEntrada = Decimal.Parse(row[8].ToString());
                    movimientoE.CantidadSalida = Decimal.Parse(row[9].ToString());

                    int idProveedorExi = movimientoE.Proveedor==null?0:movimientoE.Proveedor.Id;
                    // Entry and exit quantities are mutually exclusive by concept key, so at most
                    // one branch runs. A row where both are 0 is neither saved nor replayed.
                    if (movimientoE.CantidadEntrada != 0)
                    {
                        // Reads the current existence for this company, branch, account, provider
                        // and article key, passing 3 as the last argument as the follow-up calls
                        // also do. It stores that value plus the entry quantity as the running
                        // balance: 10 on hand and an entry of 4 gives Existencia 14.
                        decimal existencia = ObtenerExistenciaEmpresaSucursalCuentaInventarioProveedorArticulo(movimientoE.Empresa.Id, movimientoE.Sucursal.Id,
                           movimientoE.CuentaInventario.Id, idProveedorExi, movimientoE.ArticuloServicio.Id, 3);

                        
                          movimientoE.Existencia = existencia + movimientoE.CantidadEntrada;                             
                        /*guardar kardexproveedor*/
                        serKardexP.Save(movimientoE);
                        

                        // idExist2 repeats the null-to-0 provider mapping for the follow-up call.
                        int idExist2 = 0;
                        if (movimientoE.Proveedor != null)
                        {
                            idExist2 = movimientoE.Proveedor.Id;
                        }
                        
                        // Runs after the entry row is saved, with the same key and the same entry
                        // object.
                        GenerarPagodeSalidasEnRojoSinProveedor(movimientoE, movimientoE.Empresa.Id, movimientoE.Sucursal.Id, movimientoE.CuentaInventario.Id, idExist2, movimientoE.ArticuloServicio.Id, 3);
                    }
                    else if (movimientoE.CantidadSalida != 0)
                    {
                            // Exit rows are not saved in this method. They are passed with their
                            // key to ReGenerarSalidasdeExistenciaPorProveedorArticulo.
                            ReGenerarSalidasdeExistenciaPorProveedorArticulo(movimientoE, movimientoE.Empresa.Id, movimientoE.Sucursal.Id, movimientoE.CuentaInventario.Id, idProveedorExi, movimientoE.ArticuloServicio.Id, 3);
                    }
                }
            }
            // Returned whether or not any rows were processed.
            return sucProceso;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal it is placed
        /// in; for example, a'b becomes a''b. Null is passed through as null.
        /// </summary>
        private static string EscaparTextoSql(string valor)
        {
            if (valor == null)
            {
                return null;
            }
            return valor.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits, commas and spaces, so "12, 15" is kept whole and "12;x" becomes "12".
        /// Null or empty input is returned as is. Input with no allowed characters becomes empty,
        /// which the caller reads as no filter.
        /// </summary>
        private static string FiltrarListaIds(string valor)
        {
            if (String.IsNullOrEmpty(valor))
            {
                return valor;
            }
            return new string(valor.Where(c => (c >= '0' && c <= '9') || c == ',' || c == ' ').ToArray());
        }
    }
}

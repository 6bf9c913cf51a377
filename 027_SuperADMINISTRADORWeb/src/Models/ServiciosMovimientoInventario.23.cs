/*
 * Records supplier-level inventory exits and loads inventory movements for the
 * ServiciosMovimientoInventario service. An exit quantity is spread over the matching supplier
 * entries, saving one KardexProveedor record per entry consumed plus one record without a supplier
 * for any remainder, through a service looked up in the Spring context. The read methods either
 * delegate to _DAO or, in ObtenerMovimientoInventarioPorIdMovimientoSQLUltimo, run a raw SQL join
 * inside the current transaction. That join rebuilds the header, its details and each detail's
 * lots and customs-information ids from positional columns. UpdateEspecialCompra pairs the
 * incoming details with a stored movement by index and returns its argument.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


using System.Text;

using VelleLio.Base.Data;
using VelleLio.Base.View;

using VelleLio.Infraestructure.Core.BusinessInterfaces;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Servicios para la entidad MovimientoInventario
    /// </summary>
    public partial class ServiciosMovimientoInventario :
        ServiciosBarraBotones<MovimientoInventario, Int32>,
        IServiciosMovimientoInventario
    {
        /// <summary>
        /// Splits the exit quantity in KEPs across the supplier entries returned for the given
        /// company, branch, inventory account, supplier and article, taking them in the order the
        /// list gives. Each record it saves has CantidadEntrada 0 and takes its
        /// MovimientoInventarioDetalle and Fecha from KEPs. Nothing is returned; all effects are
        /// the KardexProveedor saves.
        /// </summary>
        public void ReGenerarSalidasdeExistenciaPorProveedorArticulo(KardexProveedor KEPs,int idEmpresa=0,int idSucursal=0,int idCuentaInventario=0,int idProveedor=0,long idArticulo=0,int tipo=3)
        {            
            // The KardexProveedor service is resolved by name from the Spring context on every
            // call, so the object name "ServiciosKardexProveedor" must exist in the container
            // configuration.
            var applicationContext = ContextRegistry.GetContext();
            var ServiciosService = (IServiciosKardexProveedor)applicationContext.GetObject("ServiciosKardexProveedor");

            // When this list is empty, the else branch below sends the whole quantity to a single
            // record with no supplier and no linked entry.
            var SalidasIguales = ObtenerListaEntradasProveedorEmpresasucursalCuentaInventario(idEmpresa, idSucursal, idCuentaInventario, idProveedor,idArticulo,3);
            // A null KEPs, or a CantidadSalida of zero or less, leaves the method without saving
            // anything.
            if (KEPs != null)
            {
                if (KEPs.CantidadSalida > 0)
                {
                    decimal cantidadSalida = KEPs.CantidadSalida;
                    if (SalidasIguales.Count > 0)
                    {
                        cantidadSalida = KEPs.CantidadSalida;
                        // Worked example: an exit of 10 against entries with Existencia 4 and 8
                        // saves 4 from the first entry (remaining 6), then 6 from the second, and
                        // then stops. Against entries of 4 and 3 it saves 4 and 3, and the
                        // remaining 3 goes to the record without a supplier after the loop.
                        foreach(var item in SalidasIguales)
                        {

                             // The entry covers everything still pending, so this is the last
                             // record tied to an entry.
                             if (item.Existencia >= cantidadSalida)
                             {
                                // Each id stays 0 when the matching reference on the entry is
                                // null, and the balance lookup then receives 0 for that key.
                                int idEmpresaKardex = 0;
                                int idSucursalKardex = 0;
                                int idCuentaInventarioKardex = 0;
                                int idProveedorKardex = 0;
                                long idArticuloKardex = 0;
                                KardexProveedor sp = new KardexProveedor();
                                sp.Empresa = item.Empresa;
                                sp.Sucursal = item.Sucursal;
                                sp.CuentaInventario = item.CuentaInventario;
                                sp.MovimientoInventarioDetalle = KEPs.MovimientoInventarioDetalle;
                                 sp.Proveedor = item.Proveedor == null ? null : item.Proveedor;
                                sp.ArticuloServicio = item.ArticuloServicio;
                                sp.Fecha = KEPs.Fecha;
                                sp.CantidadEntrada = 0;
                                sp.CantidadSalida = cantidadSalida;
                                if (item.Empresa != null)
                                { idEmpresaKardex = item.Empresa.Id; }
                                if (item.Sucursal != null)
                                { idSucursalKardex = item.Sucursal.Id; }
                                if (item.CuentaInventario != null)
                                { idCuentaInventarioKardex = item.CuentaInventario.Id; }
                                if (item.Proveedor != null)
                                { idProveedorKardex = item.Proveedor.Id; }
                                if (item.ArticuloServicio != null)
                                { idArticuloKardex = item.ArticuloServicio.Id; }

                                // The stored balance is whatever the lookup returns for this
                                // entry's keys, minus the quantity being taken out. The lookup
                                // runs before the Save below.
                                sp.Existencia = ObtenerExistenciaEmpresaSucursalCuentaInventarioProveedorArticulo(idEmpresaKardex, idSucursalKardex, idCuentaInventarioKardex, idProveedorKardex,idArticuloKardex, 3) - cantidadSalida;
                                // Links the exit record to the entry it consumes, by the entry's
                                // Id only.
                                sp.EntradaAfecta = new KardexProveedorAfecta() { Id = item.Id };
                                ServiciosService.Save(sp);
                                // Zeroing the pending quantity and breaking out of the loop leaves
                                // the later entries untouched. It also skips the remainder block,
                                // which only runs while something is still pending.
                                cantidadSalida = 0;

                                break;
                                                    
                             }
                             else
                             {
                                // The entry has less than what is pending, so it is drained
                                // completely. The record takes its whole Existencia and stores a
                                // balance of 0 without querying. An entry whose Existencia is 0
                                // still produces a record here, with CantidadSalida 0.
                                KardexProveedor sp = new KardexProveedor();
                                sp.Empresa = item.Empresa;
                                sp.Sucursal = item.Sucursal;
                                sp.CuentaInventario = item.CuentaInventario;
                                sp.MovimientoInventarioDetalle = KEPs.MovimientoInventarioDetalle;
                                sp.Proveedor = item.Proveedor == null ? null : item.Proveedor;
                                sp.ArticuloServicio =item.ArticuloServicio;
                                sp.Fecha = KEPs.Fecha;
                                sp.CantidadEntrada = 0;
                                sp.CantidadSalida = item.Existencia;
                                sp.Existencia = 0;
                                sp.EntradaAfecta = new KardexProveedorAfecta() { Id = item.Id };
                                ServiciosService.Save(sp);

                                // For example, with 10 pending and an entry holding 4, the amount
                                // still pending drops to 6 for the next entry.
                                cantidadSalida = cantidadSalida - item.Existencia;
                            }
                        }                        
                        // Whatever the entries could not cover is saved as one record with no
                        // supplier and no linked entry. Company and branch come from the
                        // parameters.
                        if (cantidadSalida > 0)
                        {
                            KardexProveedor sp = new KardexProveedor();
                            sp.Empresa = new EmpresaDTO() { Id = idEmpresa };
                            sp.Sucursal = new SucursalDTO() { Id = idSucursal };
                            // KEPs.CuentaInventario must not be null here. The record's account
                            // comes from KEPs, while the balance lookup below uses the
                            // idCuentaInventario parameter.
                            sp.CuentaInventario = new CuentaInventario() { Id = KEPs.CuentaInventario.Id};
                            sp.MovimientoInventarioDetalle = KEPs.MovimientoInventarioDetalle;
                            sp.Proveedor = null;
                            sp.ArticuloServicio = KEPs.ArticuloServicio;
                            sp.Fecha = KEPs.Fecha;
                            sp.CantidadEntrada = 0;
                            sp.CantidadSalida = cantidadSalida;
                            // Resetting the supplier id makes the balance lookup work on the
                            // supplier-less balance, which matches the null Proveedor of this
                            // record.
                            idProveedor = 0;
                            sp.Existencia = ObtenerExistenciaEmpresaSucursalCuentaInventarioProveedorArticulo(idEmpresa, idSucursal, idCuentaInventario, idProveedor,idArticulo, 3) - cantidadSalida;
                            // There is no entry to link, because this quantity was not taken from
                            // any listed entry.
                            sp.EntradaAfecta = null;
                            ServiciosService.Save(sp);
                            cantidadSalida = 0;
                        }
                    }                    
                    else
                    {
                        // No matching entries: the full exit quantity is saved as one record
                        // without a supplier. It is built the same way as the remainder record
                        // above.
                        cantidadSalida = KEPs.CantidadSalida;
                        KardexProveedor sp = new KardexProveedor();
                            sp.Empresa = new EmpresaDTO() { Id = idEmpresa };
                            sp.Sucursal = new SucursalDTO() { Id = idSucursal };
                            sp.CuentaInventario = new CuentaInventario() { Id = KEPs.CuentaInventario.Id };
                            sp.MovimientoInventarioDetalle = KEPs.MovimientoInventarioDetalle;
                            sp.Proveedor = null;
                               idProveedor = 0;
                            sp.ArticuloServicio = KEPs.ArticuloServicio;
                            sp.Fecha = KEPs.Fecha;
                            sp.CantidadEntrada = 0;
                            sp.CantidadSalida = cantidadSalida;
                            // idProveedor was set to 0 a few lines up, so this lookup also reads
                            // the balance without a supplier.
                            sp.Existencia = ObtenerExistenciaEmpresaSucursalCuentaInventarioProveedorArticulo(idEmpresa, idSucursal, idCuentaInventario, idProveedor,idArticulo, 3) - cantidadSalida;
                            sp.EntradaAfecta = null;
                            ServiciosService.Save(sp);
                            cantidadSalida = 0;
                     }


                }
            }

        }

        /// <summary>
        /// Returns whatever _DAO.FindById yields for the id, with no further processing.
        /// </summary>
        public MovimientoInventario FindById(int idMovimiento)
        {
            var movto = _DAO.FindById(idMovimiento);
          
            return movto;

        }
        /// <summary>
        /// Delegates to _DAO.FindAll and returns its list as is.
        /// </summary>
        public IList<MovimientoInventario> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Persists through _DAO.Update and returns the DAO's result.
        /// </summary>
        public MovimientoInventario Update(MovimientoInventario entity)
        {
            var result = _DAO.Update(entity);
            return result;
        }

        /// <summary>
        /// Does exactly what Update does: a direct _DAO.Update of the entity.
        /// </summary>
        public MovimientoInventario UpdateSL(MovimientoInventario entidad)
        {
            var result = _DAO.Update(entidad);
            return result;
        }

        public MovimientoInventario UpdateEspecialCompra(MovimientoInventario entidad)
        {
            // Looks up a stored movement using the entity's own Id. When nothing is found, the
            // entity is returned without any further work.
            var result_compra = ObtenerMovimientoInventarioPorComprobante(entidad.Id);
            if (result_compra != null)
            {
                //tabla de cabecera
                Type myType = null;


                System.Reflection.PropertyInfo[] tipoPropiedadTabla = null;
                

                myType = result_compra.GetType();
                // The header's property metadata is read through reflection, but it is not used
                // later in this method.
                tipoPropiedadTabla = myType.GetProperties();
               

                // Each incoming detail is paired with the stored detail at the same position. If
                // the stored movement has fewer details, the indexer throws
                // ArgumentOutOfRangeException. IndexOf returns the first equal element, so equal
                // details share one position.
                foreach (var item2 in entidad.MovimientosDetalle)
                {
                    Type d2 = null;

                    System.Reflection.PropertyInfo[] d3 = null;

                    d2 = item2.GetType();
                    d3 = d2.GetProperties();
                    int indice = entidad.MovimientosDetalle.IndexOf(item2);
                    var result_compra_dt = result_compra.MovimientosDetalle[indice];
                }
            }

            // The same instance that was passed in is returned; nothing in this method assigns to
            // it or to the stored movement.
            return entidad;

        }

        /// <summary>
        /// Loads one non-cancelled movement with all its details, plus each detail's lots and
        /// customs-information ids, from a single flat SQL result. Rows come back in header and
        /// detail order, and the method groups them into objects by watching for id changes. If no
        /// row matches, the result is a new MovimientoInventario with nothing filled in by this
        /// method.
        /// </summary>
        public MovimientoInventario ObtenerMovimientoInventarioPorIdMovimientoSQLUltimo(long idMovimiento)
        {
            Spring.Context.IApplicationContext applicationContext = ContextRegistry.GetContext();
            IServiciosBaseDatos SbdService = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");

            // The query runs on the transaction that NHibernateHelper holds for the database named
            // by sm.currentDataBase, through the base-data service resolved above.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            

          StringBuilder sql = new StringBuilder();
          // Header columns take positions 0 to 18 of each row, in the order written here. Later
          // reads use these positions, so inserting or reordering a column shifts every index
          // below.
          sql.Append("  select mii.id,mii.idEmpresa,mii.idSucursal,mii.idSucursalContable,mii.idTipoPoliza,mii.clave,mii.anio,mii.mes,mii.fecha,mii.hora,mii.fechaCancelado,mii.observaciones,mii.idUsuarioElimina,mii.idMonedaDocumentoOrigen,mii.tipodeCambioDocumentoOrigen,mii.idMonedaCapturaManual,mii.tipodeCambioCapturaManual,mii.idMoneda,mii.tipodeCambio, ");
            // Detail columns fill positions 19 to 67, the concept key is at 68, and the
            // customs-information id at 69. isnull turns a missing customs row into 0.
            sql.Append("  mid.id, mid.idMovimiento, mid.idCuentaInventario, mid.idArticuloServicio, mid.idConceptoEntradaSalida, mid.orden, mid.comprobanteSerie, mid.comprobanteFolio, mid.precioVentaBase, mid.precioVentaReal, mid.idTipoComprobante, mid.idTipoComprobanteCompra, mid.idOrigenDestino, mid.observacionesOrigenDestino, mid.idOrigenDestinoAlterno, mid.observacionesOrigenDestinoAlterno, mid.referencia, mid.comprobanteAfectaSerie, mid.comprobanteAfectaFolio, mid.movimientoAutomatico, mid.cantidadCompra, mid.cantidadVenta, mid.factorConversion, mid.costoUnitarioCompra, mid.costoUnitarioVenta, mid.importeCargo, mid.importeAbono, mid.CargoAbono, mid.cantidadDos, mid.idPersona, mid.fecha, mid.hora, mid.idInformacionAduanera, mid.idComprobanteVentaDetalle, mid.idComprobanteCompraDetalle, mid.idPostProduccionDetalle, mid.idProveedor, mid.idLote, mid.fechaCancelado, mid.esVentaKit, mid.idArticuloKit, mid.cantidadEnKit, mid.proporcionPrecioKit, mid.idMoneda, mid.tipodeCambio, mid.costoUnitarioCompraOtraMoneda, mid.costoUnitarioVentaOtraMoneda, mid.importeCargoOtraMoneda, mid.importeAbonoOtraMoneda, ces.clave,isnull(ifa.id,0)");
          //lotes
          sql.Append("  ,isnull(lot.id,0), lot.* ");
            // WITH(NOLOCK) reads without shared locks, so uncommitted changes from other
            // transactions can appear in the result.
            sql.Append("  from tblMovimientosInventarios mii WITH(NOLOCK) ");
            sql.Append("  inner join tblMovimientosInventariosDetalle mid WITH(NOLOCK) on mid.idMovimiento = mii.id ");
            sql.Append("  inner join tblConceptoEntradaSalida ces WITH(NOLOCK) on ces.id = mid.idConceptoEntradaSalida ");
            // Each of these left joins can add rows for the same detail. A detail with two lots,
            // for instance, comes back as two rows with identical detail columns.
            sql.Append("  left join tblInformacionAduanera ifa WITH(NOLOCK) on  mid.id = ifa.idMovimientoInventarioDetalle ");
            //lotes
            sql.Append("  left join tblLotesMovimientosDetalle  lod WITH(NOLOCK) on  mid.id = lod.idMovimientoInventarioDetalle  ");
            sql.Append("  left join  tblLotesdeInventario lot   WITH(NOLOCK) on  lod.idLote= lot.id  ");
            // No column of this table is selected, but every matching identified-article row still
            // repeats the detail's row.
            sql.Append("  left join  tblArticuloIdentificado aid   WITH(NOLOCK) on  aid.idMovimientoInventarioDetalle = mid.id  ");
            
            // Only headers with no cancellation date match. Ordering by header id and detail orden
            // keeps all rows of one detail together, and the grouping loop below needs that to
            // work.
            sql.AppendFormat("  where  mii.fechaCancelado is null and  mii.id = {0} order by mii.id, mid.orden", idMovimiento);


            // These act as the current header, detail and lists while the rows are walked. If no
            // row comes back, the empty header created here is returned.
            MovimientoInventario mi = new MovimientoInventario();
            MovimientoInventarioDetalle mid = new MovimientoInventarioDetalle();
            ListaLotesdeInventario listaLote = new ListaLotesdeInventario();
            ListaInformacionAduanera listaInformacionAduanera = new ListaInformacionAduanera();
            

            // The SQL text is passed to ObtenerDataTable together with the current transaction.
            DataTable dt = SbdService.ObtenerDataTable(transaccion, sql.ToString());


            if (dt.Rows.Count > 0)
            {
                // a holds the last header id seen and a2 the last detail id seen. Both start at 0,
                // so the first row always starts a new header and a new detail.
                int a = 0;
                int a2 = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    // A new header id starts a fresh MovimientoInventario. The query filters on
                    // one id, so in practice this runs only on the first row.
                    if (!(a == int.Parse(dr[0].ToString())))
                    {
                        mi = new MovimientoInventario();
                        mi.MovimientosDetalle = new List<MovimientoInventarioDetalle>();
                        a = int.Parse(dr[0].ToString());
                        a2 = 0;
                        // The header's Id is set to 0, not copied from column 0. The id read from
                        // the row is kept only in a.
                        mi.Id = 0;
                        mi.Empresa = new EmpresaDTO() { Id = int.Parse(dr[1].ToString()) };
                        mi.Sucursal = new SucursalDTO() { Id = int.Parse(dr[2].ToString()) };
                        // A SQL NULL arrives as DBNull.Value, not null, so the null test always
                        // passes. DBNull.ToString() returns "", which means the empty-string test
                        // is the one that actually skips NULL columns.
                        if (dr[3] != null)
                        {
                            if (dr[3].ToString() != "")
                            {
                                mi.SucursalContable = new SucursalDTO() { Id = int.Parse(dr[3].ToString()) };
                            }
                        }
                        mi.TipoPoliza = new TipoPoliza() { Id = int.Parse(dr[4].ToString()) };
                        mi.Clave = int.Parse(dr[5].ToString());
                        mi.Anio = int.Parse(dr[6].ToString());
                        mi.Mes = int.Parse(dr[7].ToString());
                        // Dates and decimals are turned into text and parsed back with the current
                        // culture, the same culture that produced the text.
                        mi.Fecha = Convert.ToDateTime(dr[8].ToString());
                        mi.Hora = Convert.ToDateTime(dr[9].ToString());
                        if (dr[10] != null)
                        {
                            if (dr[10].ToString() != "")
                            {
                                mi.FechaCancelado = Convert.ToDateTime(dr[10].ToString());
                            }
                        }
                        if (dr[11] != null)
                        {
                            if (dr[11].ToString() != "")
                            {
                                mi.Observaciones = dr[11].ToString();
                            }
                        }
                        if (dr[12] != null)
                        {
                            if (dr[12].ToString() != "")
                            {
                                mi.UsuarioElimina = new UsuarioDTO() { Id = int.Parse(dr[12].ToString()) };
                            }
                        }
                        if (dr[13] != null)
                        {
                            if (dr[13].ToString() != "")
                            {
                                mi.MonedaDocumentoOrigen = new Moneda() { Id = int.Parse(dr[13].ToString()) };
                            }
                        }
                        if (dr[14] != null)
                        {
                            if (dr[14].ToString() != "")
                            {
                                mi.TipodeCambioDocumentoOrigen = decimal.Parse(dr[14].ToString());
                            }
                        }
                        if (dr[15] != null)
                        {
                            if (dr[15].ToString() != "")
                            {
                                mi.MonedaCapturaManual = new Moneda() { Id = int.Parse(dr[15].ToString()) };
                            }
                        }
                        if (dr[16] != null)
                        {
                            if (dr[16].ToString() != "")
                            {
                                mi.TipodeCambioCapturaManual = decimal.Parse(dr[16].ToString());
                            }
                        }
                        if (dr[17] != null)
                        {
                            if (dr[17].ToString() != "")
                            {
                                mi.Moneda = new Moneda() { Id = int.Parse(dr[17].ToString()) };
                            }
                        }
                        if (dr[18] != null)
                        {
                            if (dr[18].ToString() != "")
                            {
                                mi.TipodeCambio = decimal.Parse(dr[18].ToString());
                            }
                        }

                    }

                    // A detail id different from the previous row marks the start of a new detail.
                    // Rows that repeat the same id only add lots and customs ids to the current
                    // detail.
                    if (a2 == 0 || a2 != int.Parse(dr[19].ToString()))
                    {
                        // Before starting the next detail, the finished one is added to the
                        // header. Its lists are attached only when they hold at least one item, so
                        // an empty list leaves the property untouched.
                        if (a2 != 0)
                        {

                            if (listaLote.Count > 0)
                            {
                                mid.ListaLotesdeInventario = listaLote;
                            }
                            if (listaInformacionAduanera.Count > 0)
                            {
                                mid.ListaInformacionAduanera = listaInformacionAduanera;
                            }
                            mi.MovimientosDetalle.Add(mid);
                        }
                        // New lists for every detail keep lots and customs ids from leaking across
                        // details.
                        mid = new MovimientoInventarioDetalle();
                        listaLote = new ListaLotesdeInventario();
                        listaInformacionAduanera = new ListaInformacionAduanera();
                        a2 = int.Parse(dr[19].ToString());
                        // The id is parsed as int and then widened, so a detail id above
                        // Int32.MaxValue throws OverflowException.
                        mid.Id = (long)int.Parse(dr[19].ToString());
                        // The parent reference carries only ids. Its company and branch repeat the
                        // header's columns 1 and 2.
                        mid.MovimientoInventario = new MovimientoInventario() { Id = int.Parse(dr[20].ToString()), Empresa = new EmpresaDTO() { Id = int.Parse(dr[1].ToString()) }, Sucursal = new SucursalDTO() { Id = int.Parse(dr[2].ToString()) } };
                        mid.CuentaInventario = new CuentaInventario() { Id = int.Parse(dr[21].ToString()) };
                        mid.ArticuloServicio = new ArticuloDTO() { Id = long.Parse(dr[22].ToString()) };
                        // The concept key comes from column 68, taken from the joined concept
                        // table.
                        mid.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = int.Parse(dr[23].ToString()),Clave = int.Parse(dr[68].ToString()) };
                        mid.Orden = int.Parse(dr[24].ToString());
                        if (dr[25] != null)
                        {
                            if (dr[25].ToString() != "")
                            {
                                mid.ComprobanteSerie = dr[25].ToString();
                            }
                        }
                        if (dr[26] != null)
                        {
                            if (dr[26].ToString() != "")
                            {
                                mid.ComprobanteFolio = int.Parse(dr[26].ToString());
                            }
                        }
                        if (dr[27] != null)
                        {
                            if (dr[27].ToString() != "")
                            {
                                mid.PrecioVentaBase = decimal.Parse(dr[27].ToString());
                            }
                        }
                        if (dr[28] != null)
                        {
                            if (dr[28].ToString() != "")
                            {
                                mid.PrecioVentaReal = decimal.Parse(dr[28].ToString());
                            }
                        }
                        if (dr[29] != null)
                        {
                            if (dr[29].ToString() != "")
                            {
                                mid.TipoComprobanteAfecta = new TipoComprobanteVenta(){ Id = int.Parse(dr[29].ToString()) };
                            }
                        }
                        if (dr[30] != null)
                        {
                            if (dr[30].ToString() != "")
                            {
                                mid.TipoComprobanteAfectaCompra = new TipoComprobanteCompra(){ Id = int.Parse(dr[30].ToString()) };
                            }
                        }
                        if (dr[31] != null)
                        {
                            if (dr[31].ToString() != "")
                            {
                                mid.OrigenDestino = new OrigenDestino(){ Id = int.Parse(dr[31].ToString()) };
                            }
                        }
                        if (dr[32] != null)
                        {
                            if (dr[32].ToString() != "")
                            {
                                mid.ObservacionOrigenDestino = dr[32].ToString();
                            }
                        }
                        if (dr[33] != null)
                        {
                            if (dr[33].ToString() != "")
                            {
                                mid.OrigenDestinoAlterno = new OrigenDestino(){ Id = int.Parse(dr[33].ToString()) };
                            }
                        }
                        if (dr[34] != null)
                        {
                            if (dr[34].ToString() != "")
                            {
                                mid.ObservacionOrigenDestinoAlterno = dr[34].ToString();
                            }
                        }
                        if (dr[35] != null)
                        {
                            if (dr[35].ToString() != "")
                            {
                                mid.Referencia = dr[35].ToString();
                            }
                        }
                        if (dr[36] != null)
                        {
                            if (dr[36].ToString() != "")
                            {
                                mid.ComprobanteAfectaSerie = dr[36].ToString();
                            }
                        }
                        if (dr[37] != null)
                        {
                            if (dr[37].ToString() != "")
                            {
                                mid.ComprobanteAfectaFolio = long.Parse(dr[37].ToString());
                            }
                        }
                        if (dr[38] != null)
                        {
                            if (dr[38].ToString() != "")
                            {
                                mid.MovimientoAutomatico = Convert.ToBoolean(dr[38].ToString());
                            }
                        }
                        // Columns 39 to 47 are parsed without a NULL check, so a NULL in any of
                        // them yields "" and decimal.Parse throws FormatException.
                        mid.CantidadCompra = decimal.Parse(dr[39].ToString());
                        mid.CantidadVenta = decimal.Parse(dr[40].ToString());
                        mid.FactorConversion = decimal.Parse(dr[41].ToString());
                        mid.CostoUnitarioCompra = decimal.Parse(dr[42].ToString());
                        mid.CostoUnitarioVenta = decimal.Parse(dr[43].ToString());
                        mid.ImporteCargo = decimal.Parse(dr[44].ToString());
                        mid.ImporteAbono = decimal.Parse(dr[45].ToString());
                        mid.CargoAbono = dr[46].ToString();
                        mid.CantidadDos = decimal.Parse(dr[47].ToString());
                        // Column 48 (idPersona in the query) is what fills the detail's Usuario.
                        if (dr[48] != null)
                        {
                            if (dr[48].ToString() != "")
                            {
                                mid.Usuario = new UsuarioDTO(){ Id = int.Parse(dr[48].ToString()) };
                            }
                        }
                        mid.Fecha = Convert.ToDateTime(dr[49].ToString());
                        mid.Hora = Convert.ToDateTime(dr[50].ToString()); 
                        if (dr[51] != null)
                        {
                            if (dr[51].ToString() != "")
                            {
                                mid.InformacionAduanera = new InformacionAduanera(){ Id = int.Parse(dr[51].ToString()) };
                            }
                        }
                        if (dr[52] != null)
                        {
                            if (dr[52].ToString() != "")
                            {
                                mid.ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario(){ Id = int.Parse(dr[52].ToString()) };
                            }
                        }
                        if (dr[53] != null)
                        {
                            if (dr[53].ToString() != "")
                            {
                                mid.ComprobanteCompraDetalle = new CompraDetalleMovimientoInventario(){ Id = int.Parse(dr[53].ToString()) };
                            }
                        }
                        if (dr[54] != null)
                        {
                            if (dr[54].ToString() != "")
                            {
                                mid.PostProduccionDetalle = new PostProduccionDetalle(){ Id = int.Parse(dr[54].ToString()) };
                            }
                        }
                        if (dr[55] != null)
                        {
                            if (dr[55].ToString() != "")
                            {
                                mid.Proveedor = new ProveedorDTO(){ Id = int.Parse(dr[55].ToString()) };
                            }
                        }
                        // Column 56, the detail's idLote, is skipped. Lots are built instead from
                        // the joined lot columns further down.
                        if (dr[57] != null)
                        {
                            if (dr[57].ToString() != "")
                            {
                                mid.FechaCancelado = Convert.ToDateTime(dr[57].ToString());
                            }
                        }
                        if (dr[58] != null)
                        {
                            if (dr[58].ToString() != "")
                            {
                                mid.EsVentaKit = Convert.ToBoolean(dr[58].ToString());

                            }
                        }
                        if (dr[59] != null)
                        {
                            if (dr[59].ToString() != "")
                            {
                                mid.IdArticuloKit = long.Parse(dr[59].ToString());
                            }
                        }
                        // These two columns are compared with DBNull.Value directly, which has the
                        // same effect as the empty-string check used elsewhere.
                        if (!(dr[60] == DBNull.Value))
                        {
                            mid.CantidadEnKit = decimal.Parse(dr[60].ToString());
                        }
                        if (!(dr[61] == DBNull.Value))
                        {
                            mid.ProporcionPrecioKit = decimal.Parse(dr[61].ToString());
                        }
                        if (dr[62] != null)
                        {
                            if (dr[62].ToString() != "")
                            {
                                mid.Moneda = new Moneda(){ Id = int.Parse(dr[62].ToString()) };
                            }
                        }
                        if (dr[63] != null)
                        {
                            if (dr[63].ToString() != "")
                            {
                                mid.TipodeCambio = decimal.Parse(dr[63].ToString());
                            }
                        }
                        if (dr[64] != null)
                        {
                            if (dr[64].ToString() != "")
                            {
                                mid.CostoUnitarioCompraOtraMoneda = decimal.Parse(dr[64].ToString());
                            }
                        }
                        if (dr[65] != null)
                        {
                            if (dr[65].ToString() != "")
                            {
                                mid.CostoUnitarioVentaOtraMoneda = decimal.Parse(dr[65].ToString());
                            }
                        }
                        if (dr[66] != null)
                        {
                            if (dr[66].ToString() != "")
                            {
                                mid.ImporteCargoOtraMoneda = decimal.Parse(dr[66].ToString());
                            }
                        }
                        if (dr[67] != null)
                        {
                            if (dr[67].ToString() != "")
                            {
                                mid.ImporteAbonoOtraMoneda = decimal.Parse(dr[67].ToString());
                            }
                        }

                    }
                    // Runs for every row, including rows that repeat a detail. A customs id is
                    // added each time it appears, so a detail with two lot rows and one customs
                    // row gets that id added twice. The isnull in the query gives 0 when there is
                    // no match, and 0 is filtered out.
                    if (dr[69] != null)
                    {
                        if (dr[69].ToString() != "")
                        {
                            long lote = long.Parse(dr[69].ToString());
                            if (lote > 0)
                            {
                                InformacionAduanera inf=new InformacionAduanera{Id=lote};
                                listaInformacionAduanera.Add(inf);
                            }
                        }
                    }
                    // Column 70 is isnull(lot.id,0). A value above 0 means this row carries a lot,
                    // which is then built from the lot.* columns.
                    if (dr[70] != null)
                    {
                        if (dr[70].ToString() != "")
                        {
                            int lote = int.Parse(dr[70].ToString());
                            if (lote > 0)
                            {
                                LotesdeInventario L = new LotesdeInventario();
                                L.Id = lote;
                                // Positions 72 onward are offsets into lot.*. The skipped
                                // positions are lot columns that this method does not map.
                                L.Empresa = new EmpresaDTO(){ Id = int.Parse(dr[72].ToString())};
                                L.Sucursal = new SucursalDTO(){ Id = int.Parse(dr[73].ToString())};
                                // The lot's inventory account is taken from the detail's column
                                // 21, not from the lot table.
                                L.CuentaInventario = new CuentaInventarioDTO(){ Id=int.Parse(dr[21].ToString())};
                                L.Articulo = new ArticuloDTO(){ Id = long.Parse(dr[75].ToString())};
                                L.Identificador = dr[77].ToString();
                                L.FechaRegistro = Convert.ToDateTime(dr[78].ToString());
                                L.FechaUltimoMovimiento = Convert.ToDateTime(dr[79].ToString());
                                // A NULL expiry date becomes new DateTime(), which is
                                // DateTime.MinValue, instead of leaving the field unset.
                                DateTime fechaLote = String.IsNullOrEmpty(dr[80].ToString())? new DateTime() : Convert.ToDateTime(dr[80].ToString());
                                L.FechaCaducidad = fechaLote;
                                L.ConceptoES = new ConceptoEntradaSalida(){ Id = int.Parse(dr[82].ToString())};
                                L.ConceptoESUltimoMovimiento = new ConceptoEntradaSalida(){ Id = int.Parse(dr[83].ToString())};
                                L.CantidadOriginal = decimal.Parse(dr[84].ToString());
                                L.CantidadEnSalidas = decimal.Parse(dr[85].ToString());
                                L.CantidadEnEntradas = decimal.Parse(dr[86].ToString());
                                L.Saldo = decimal.Parse(dr[87].ToString());
                                L.CantidadUltimoMovimiento = decimal.Parse(dr[88].ToString());
                                L.Descripcion = dr[89].ToString();
                                L.Estatus = new TiposdeEstatusdeLotes() { Id = int.Parse(dr[91].ToString()) };
                                listaLote.Add(L);
                             
                            }
                        }
                    }
                 
                }
                // The last detail is never followed by a change of id, so it is added here after
                // the loop, using the same rules as inside the loop.
                if (a2 != 0)
                {
                    if (listaLote.Count > 0)
                    {
                        mid.ListaLotesdeInventario = listaLote;
                    }
                    if (listaInformacionAduanera.Count > 0)
                    {
                        mid.ListaInformacionAduanera = listaInformacionAduanera;
                    }
                    mi.MovimientosDetalle.Add(mid);
                }
            }
            // The header is returned with its details in query order. The header Id stays 0
            // because of the assignment on the first row.
            return mi;
        }


    }
}

/*
 * Tracks stock per supplier in a kardex table of entry and exit rows, and posts exits against it
 * when an inventory movement line sells a quantity. Each method looks up ServiciosBaseDatos in the
 * Spring context and runs raw SQL under the transaction NHibernateHelper returns for the current
 * database. GenerarSalidasdeExistenciaPorProveedorArticulo first loads the open entries through
 * ObtenerListaEntradasProveedorEmpresasucursalCuentaInventario. It then spends the sold quantity
 * against them in list order. For most exits it asks
 * ObtenerExistenciaEmpresaSucursalCuentaInventarioProveedorArticulo for the current balance before
 * saving through ServiciosKardexProveedor. The tipo argument sets the scope: 1 is company only, 2
 * adds the branch and 3 adds the inventory account.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    { 
        /// <summary>
        /// Returns the idProveedor of the purchase document header that owns the given detail row,
        /// found by joining the detail's idDocumentoCompraEmitido to the header id.
        /// </summary>
        public int ObtenerIdProveedorPorIdDcouemntoCompraDetalle(long idDocumentoCompraDetalle)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            // ServiciosBaseDatos is looked up by name in the Spring context on every call; the
            // cast throws InvalidCastException if that object does not implement
            // IServiciosBaseDatos.
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The query is passed the transaction returned for the current database, so it runs
            // inside that transaction.
            System.Data.SqlClient.SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            int idProveedor = (int)sbd.ObtenerFieldArticuloCosteo(tx, "select com.idProveedor from tblDocumentosComprasEmitidos com inner join tblDocumentosComprasEmitidosDetalle cod on cod.idDocumentoCompraEmitido = com.id where cod.id = "+idDocumentoCompraDetalle);

            return idProveedor;
        }

        /// <summary>
        /// Sums cantidadEntrada minus cantidadSalida over tblKardexProveedor for one article,
        /// giving its stock in the scope chosen by tipo. A zero idProveedor selects the stock held
        /// without a supplier (idProveedor is null), not the stock of all suppliers. A tipo other
        /// than 1, 2 or 3 runs no query and returns 0.
        /// </summary>
        public decimal ObtenerExistenciaEmpresaSucursalCuentaInventarioProveedorArticulo(int idEmpresa = 0, int idSucursal = 0, int idCuentaInventario = 0, int idProveedor = 0, long idArticulo = 0, int tipo = 3) 
        {

            decimal existencia;
            existencia = 0;
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            System.Data.SqlClient.SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // tipo 1 filters by company only, 2 by company and branch, and 3 by company, branch
            // and inventory account; parameters outside the chosen scope are ignored.
            switch (tipo)
            {
                case 1:
                    if (idProveedor != 0)
                    {
                        existencia = sbd.ObtenerFieldArticuloCosteo(tx, string.Format("select sum(cantidadEntrada-cantidadSalida) from tblKardexProveedor where idEmpresa = {0} and idProveedor = {1} and idArticulo = {2}  ", idEmpresa, idProveedor, idArticulo));
                    }
                    else
                    {
                        // The argument list matches the branch above, but the supplier placeholder
                        // is not used; the query instead matches rows whose supplier is null.
                        existencia = sbd.ObtenerFieldArticuloCosteo(tx, string.Format("select sum(cantidadEntrada-cantidadSalida) from tblKardexProveedor where idEmpresa = {0} and idProveedor is null  and idArticulo = {2}  ", idEmpresa, idProveedor, idArticulo));
                    }
                    break;
                case 2:
                    if (idProveedor != 0)
                    {
                        existencia = sbd.ObtenerFieldArticuloCosteo(tx, string.Format("select sum(cantidadEntrada-cantidadSalida)  from tblKardexProveedor where  idEmpresa = {0} and idSucursal = {1} and idProveedor = {2} and idArticulo = {3}  ", idEmpresa, idSucursal, idProveedor, idArticulo));
                    }
                    else
                    {
                        // As in case 1, the supplier argument is passed but not substituted when
                        // matching null-supplier rows.
                        existencia = sbd.ObtenerFieldArticuloCosteo(tx, string.Format("select sum(cantidadEntrada-cantidadSalida)  from tblKardexProveedor where  idEmpresa = {0} and idSucursal = {1} and idProveedor is null and idArticulo = {3}  ", idEmpresa, idSucursal, idProveedor, idArticulo));
                    }
                    break;
                case 3:
                    if (idProveedor != 0)
                    {
                        existencia = sbd.ObtenerFieldArticuloCosteo(tx, string.Format("select sum(cantidadEntrada-cantidadSalida)  from tblKardexProveedor where idEmpresa = {0} and idSucursal = {1} and idCuentaInventario = {2} and idProveedor = {3} and idArticulo = {4}  ", idEmpresa, idSucursal, idCuentaInventario, idProveedor, idArticulo));
                    }
                    else
                    {
                        existencia = sbd.ObtenerFieldArticuloCosteo(tx, string.Format("select sum(cantidadEntrada-cantidadSalida)  from tblKardexProveedor where idEmpresa = {0} and idSucursal = {1} and idCuentaInventario = {2} and idProveedor is null and idArticulo = {4}  ", idEmpresa, idSucursal, idCuentaInventario, idProveedor, idArticulo));
                    }
                    break;
            }

            

            return existencia;
        }
        /// <summary>
        /// Lists the entry rows of one article that still have stock left, each with its remaining
        /// quantity, in the scope chosen by tipo. idProveedor does not filter the rows; it only
        /// decides how exits are matched to their entry. Returns an empty list when nothing
        /// qualifies or when tipo is not 1, 2 or 3.
        /// </summary>
        public List<KardexProveedor> ObtenerListaEntradasProveedorEmpresasucursalCuentaInventario(int idEmpresa = 0, int idSucursal = 0, int idCuentaInventario = 0, int idProveedor = 0, long idArticulo = 0, int tipo = 3)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos sbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            System.Data.SqlClient.SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // dt starts empty, so the row loop adds nothing when tipo matches no case.
            DataTable dt = new DataTable();

            List<KardexProveedor> kardexs = new List<KardexProveedor>();

            KardexProveedor k ;
            
            // Each query copies the scoped kardex rows into the global temp table ##ComprasTemp,
            // adding Salidas as the sum of exits whose idEntradaAfecta points at the row. It then
            // selects the rows whose cantidadEntrada minus that sum is above zero and drops the
            // table in the same batch. Example: an entry of 10 with linked exits of 3 and 4 gives
            // Salidas 7 and Existencia 3. An exit row with cantidadEntrada 0 and nothing linked
            // gives 0 and is left out.
            switch (tipo)
            {
                case 1:
                    // With a nonzero idProveedor, an exit counts only if it carries the same
                    // non-null supplier as the entry. An entry with no supplier then matches no
                    // exits, Salidas is null and ISNULL treats it as 0, so its full entry quantity
                    // counts as stock.
                    if (idProveedor != 0)
                    {
                        dt = sbd.ObtenerDataTable(tx, string.Format(
                        @" select  idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo, fecha, cantidadEntrada, 
 (select sum(cantidadSalida) from tblKardexProveedor kps where kps.idEntradaAfecta = kp.id  and  kps.idProveedor = kp.idProveedor) as Salidas,id
 into ##ComprasTemp
from tblKardexProveedor kp
where  idEmpresa = {0}  and idArticulo = {1}  
  Order by idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo,fecha
  select TKP.*,(cantidadEntrada - ISNULL(Salidas,0)) Existencia
  from ##ComprasTemp TKP where (cantidadEntrada - ISNULL(Salidas,0)) > 0
  Drop Table ##ComprasTemp ", idEmpresa, idArticulo));
                    }
                    else
                    {
                        // The isnull(...,0) comparison lets exits without a supplier count against
                        // entries without a supplier, and supplier-bearing exits against entries
                        // of the same supplier.
                        dt = sbd.ObtenerDataTable(tx, string.Format(
                          @" select  idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo, fecha, cantidadEntrada, 
 (select sum(cantidadSalida) from tblKardexProveedor kps where kps.idEntradaAfecta = kp.id  and  isnull(kps.idProveedor,0) = isnull(kp.idProveedor,0)) as Salidas,id
 into ##ComprasTemp
from tblKardexProveedor kp
where  idEmpresa = {0}  and idArticulo = {1}  
  Order by idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo,fecha
  select TKP.*,(cantidadEntrada - ISNULL(Salidas,0)) Existencia
  from ##ComprasTemp TKP where (cantidadEntrada - ISNULL(Salidas,0)) > 0
  Drop Table ##ComprasTemp ", idEmpresa, idArticulo));
                    }
                  break;
                case 2:
                if (idProveedor != 0)
                    {
                        dt = sbd.ObtenerDataTable(tx, string.Format(
                          @" select  idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo, fecha, cantidadEntrada, 
 (select sum(cantidadSalida) from tblKardexProveedor kps where kps.idEntradaAfecta = kp.id  and  kps.idProveedor = kp.idProveedor) as Salidas,id
 into ##ComprasTemp
from tblKardexProveedor kp
where  idEmpresa = {0} and idSucursal = {1} and idArticulo = {2}  
  Order by idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo,fecha
  select TKP.*,(cantidadEntrada - ISNULL(Salidas,0)) Existencia
  from ##ComprasTemp TKP where (cantidadEntrada - ISNULL(Salidas,0)) > 0
  Drop Table ##ComprasTemp ", idEmpresa, idSucursal, idArticulo));
                    }
                    else
                    {
                        dt = sbd.ObtenerDataTable(tx, string.Format(
                          @" select  idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo, fecha, cantidadEntrada, 
 (select sum(cantidadSalida) from tblKardexProveedor kps where kps.idEntradaAfecta = kp.id  and  isnull(kps.idProveedor,0) = isnull(kp.idProveedor,0)) as Salidas,id
 into ##ComprasTemp
from tblKardexProveedor kp
where  idEmpresa = {0} and idSucursal = {1} and idArticulo = {2}  
  Order by idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo,fecha
  select TKP.*,(cantidadEntrada - ISNULL(Salidas,0)) Existencia
  from ##ComprasTemp TKP where (cantidadEntrada - ISNULL(Salidas,0)) > 0
  Drop Table ##ComprasTemp ", idEmpresa, idSucursal, idArticulo));
                    }
                    break;
                case 3:
                    if (idProveedor != 0)
                    {
                        dt = sbd.ObtenerDataTable(tx, string.Format(
                          @" select  idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo, fecha, cantidadEntrada, 
 (select sum(cantidadSalida) from tblKardexProveedor kps where kps.idEntradaAfecta = kp.id  and  kps.idProveedor = kp.idProveedor) as Salidas,id
 into ##ComprasTemp
from tblKardexProveedor kp
where  idEmpresa = {0} and idSucursal = {1} and idCuentaInventario = {2} and idArticulo = {3}  
  Order by idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo,fecha
  select TKP.*,(cantidadEntrada - ISNULL(Salidas,0)) Existencia
  from ##ComprasTemp TKP where (cantidadEntrada - ISNULL(Salidas,0)) > 0
  Drop Table ##ComprasTemp ", idEmpresa, idSucursal, idCuentaInventario, idArticulo));
                    }
                    else
                    {
                        dt = sbd.ObtenerDataTable(tx, string.Format(
                          @" select  idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo, fecha, cantidadEntrada, 
 (select sum(cantidadSalida) from tblKardexProveedor kps where kps.idEntradaAfecta = kp.id  and  isnull(kps.idProveedor,0) = isnull(kp.idProveedor,0)) as Salidas,id
 into ##ComprasTemp
from tblKardexProveedor kp
where  idEmpresa = {0} and idSucursal = {1} and idCuentaInventario = {2} and idArticulo = {3}  
  Order by idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo,fecha
  select TKP.*,(cantidadEntrada - ISNULL(Salidas,0)) Existencia
  from ##ComprasTemp TKP where (cantidadEntrada - ISNULL(Salidas,0)) > 0
  Drop Table ##ComprasTemp ", idEmpresa, idSucursal, idCuentaInventario, idArticulo));
                    }
                    break;
            }
            // Columns are read by position: 0 to 4 are the keys, 5 is fecha, 6 is cantidadEntrada,
            // 7 is Salidas and 8 is id. Column 9 is the computed Existencia appended after TKP.*,
            // which is why Existencia reads index 9 and Id reads index 8.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    k = new KardexProveedor();

                    // The key columns are parsed with int.Parse on their string form, and a
                    // database null becomes an empty string. A null company, branch, account or
                    // article therefore throws FormatException; only the supplier column is
                    // allowed to be null.
                    k.Empresa = new EmpresaDTO { Id = int.Parse(dr[0].ToString()) };

                    k.Sucursal = new SucursalDTO { Id = int.Parse(dr[1].ToString()) };

                    k.CuentaInventario = new CuentaInventario { Id = int.Parse(dr[2].ToString()) };

                    // A null supplier column leaves Proveedor null instead of creating an object
                    // with Id 0.
                    k.Proveedor = string.IsNullOrEmpty(dr[3].ToString()) ? null : new ProveedorDTO { Id = int.Parse(dr[3].ToString()) };

                    k.ArticuloServicio = new ArticuloDTO { Id =  int.Parse(dr[4].ToString()) };

                    // fecha is converted through its string form with Convert.ToDateTime, which
                    // parses using the current culture.
                    k.Fecha =Convert.ToDateTime(dr[5].ToString());

                    k.CantidadEntrada = string.IsNullOrEmpty(dr[6].ToString()) ? 0 : decimal.Parse(dr[6].ToString());

                    // Salidas goes into CantidadSalida, with null read as 0, so CantidadEntrada
                    // minus CantidadSalida equals Existencia for each returned entry.
                    k.CantidadSalida = string.IsNullOrEmpty(dr[7].ToString()) ? 0 : decimal.Parse(dr[7].ToString());

                    k.Existencia = string.IsNullOrEmpty(dr[9].ToString()) ? 0 : decimal.Parse(dr[9].ToString());

                    k.Id = string.IsNullOrEmpty(dr[8].ToString()) ? 0 : long.Parse(dr[8].ToString());

                    kardexs.Add(k);

                }
            }

            return kardexs;
        }

        /// <summary>
        /// Records the exits for one sold movement line. It spends CantidadVenta against the open
        /// entries, saving one exit row per entry it touches. If stock runs out, it saves one more
        /// exit without an entry for the rest. Nothing is saved when midKP is null or CantidadVenta
        /// is not positive. midKP.CuentaInventario must not be null on the paths that build exits
        /// from the arguments.
        /// </summary>
        public void GenerarSalidasdeExistenciaPorProveedorArticulo(MovimientoInventarioDetalle midKP,int idEmpresa = 0, int idSucursal = 0, int idCuentaInventario = 0, int idProveedor = 0, long idArticulo = 0,int tipo =3) 
        {
            
            IApplicationContext ctx = ContextRegistry.GetContext();

            // The kardex service is resolved from Spring by name and persists each exit row
            // through Save.
            IServiciosKardexProveedor serdibInte = (IServiciosKardexProveedor)ctx.GetObject("ServiciosKardexProveedor");

           
            // The open entries are always loaded with tipo 3, whatever tipo was passed, so they
            // come from the given company, branch and inventory account.
            List<KardexProveedor> kardexProveedorsEntradas = ObtenerListaEntradasProveedorEmpresasucursalCuentaInventario(idEmpresa,idSucursal, idCuentaInventario,idProveedor,idArticulo,3);

            if (midKP != null)
            {

                if (midKP.CantidadVenta > 0)
                {

                    decimal cnatidadParaAfectar;
                    // cnatidadParaAfectar holds the quantity still to be placed. Each saved exit
                    // subtracts from it, and once CantidadVenta is positive every path ends with
                    // it at 0.
                    cnatidadParaAfectar = midKP.CantidadVenta;

                    List<KardexProveedor> kardexPToInterchange = new List<KardexProveedor>();

                    if  (kardexProveedorsEntradas.Count > 0 )
                    {
                        // First pass, taken only when the line names a supplier: that supplier's
                        // open entries are consumed before any others.
                        if (midKP.Proveedor != null)
                        {
                            var lstKPEP = kardexProveedorsEntradas.Where(x => x.Proveedor == midKP.Proveedor).Cast<KardexProveedor>().ToList();

                            if(lstKPEP.Count > 0)
                            {
                                foreach (KardexProveedor kpep in lstKPEP)
                                {
                                    // An entry that covers the remainder gets one exit for the
                                    // whole remainder, and the loop stops. A smaller entry is
                                    // emptied and the loop moves on. Example: a sale of 10 against
                                    // entries holding 4 and 8 saves exits of 4 and 6, leaving the
                                    // second entry at 2 and the remainder at 0.
                                    if (kpep.Existencia >= cnatidadParaAfectar)
                                    {
                                        KardexProveedor kpSalida = new KardexProveedor();
                                        kpSalida.Empresa = new EmpresaDTO { Id = idEmpresa };
                                        kpSalida.Sucursal = new SucursalDTO { Id = idSucursal };
                                        kpSalida.CuentaInventario = new CuentaInventario { Id = midKP.CuentaInventario.Id };
                                        kpSalida.MovimientoInventarioDetalle = midKP;
                                        kpSalida.Proveedor = kpep.Proveedor;
                                        kpSalida.ArticuloServicio = midKP.ArticuloServicio;
                                        kpSalida.Fecha = midKP.Fecha;
                                        kpSalida.CantidadEntrada = 0;
                                        kpSalida.CantidadSalida = cnatidadParaAfectar;
                                        // The exit's Existencia is the balance the database
                                        // reports for the argument scope and supplier at this
                                        // moment, minus this exit's quantity.
                                        kpSalida.Existencia = ObtenerExistenciaEmpresaSucursalCuentaInventarioProveedorArticulo(idEmpresa, idSucursal, idCuentaInventario, idProveedor, idArticulo, 3) - cnatidadParaAfectar;
                                        kpSalida.EntradaAfecta = null;

                                        serdibInte.Save(kpSalida);

                                        // Lowering the in-memory Existencia keeps the list in step
                                        // with the exit just saved, since the list is not
                                        // reloaded.
                                        kpep.Existencia = kpep.Existencia - cnatidadParaAfectar;

                                        cnatidadParaAfectar = 0;

                                        break;
                                    }
                                    else
                                    {
                                        KardexProveedor kpSalida = new KardexProveedor();
                                        kpSalida.Empresa = new EmpresaDTO { Id = idEmpresa };
                                        kpSalida.Sucursal = new SucursalDTO { Id = idSucursal };
                                        kpSalida.CuentaInventario = new CuentaInventario { Id = midKP.CuentaInventario.Id };
                                        kpSalida.MovimientoInventarioDetalle = midKP;
                                        kpSalida.Proveedor = kpep.Proveedor;
                                        kpSalida.ArticuloServicio = midKP.ArticuloServicio;
                                        kpSalida.Fecha = midKP.Fecha;
                                        kpSalida.CantidadEntrada = 0;
                                        kpSalida.CantidadSalida = kpep.Existencia;
                                        kpSalida.Existencia = ObtenerExistenciaEmpresaSucursalCuentaInventarioProveedorArticulo(idEmpresa, idSucursal, idCuentaInventario, idProveedor, idArticulo, 3) - kpep.Existencia;

                                        // Linking through EntradaAfecta makes this exit count in
                                        // Salidas for that entry the next time open entries are
                                        // queried, so an emptied entry drops out of the list.
                                        kpSalida.EntradaAfecta = new KardexProveedorAfecta { Id = kpep.Id };

                                        serdibInte.Save(kpSalida);

                                        
                                        // The subtraction uses kpep.Existencia before it is zeroed
                                        // below; reversing these two steps would subtract 0.
                                        cnatidadParaAfectar = cnatidadParaAfectar - kpep.Existencia;

                                        kpep.Existencia = 0;

                                       
                                    }
                                }
                            }
                            
                           
                            //esto se hace para que la lista quede igual a como quedaria si hise los descuentso en bd
                            foreach (KardexProveedor kpep in lstKPEP)
                            {
                                // An entry not found in the full list is skipped. The rest get
                                // their reduced Existencia, so the second pass does not spend
                                // stock the first pass already used.
                                if (kardexProveedorsEntradas.IndexOf(kpep) == -1) continue;

                                kardexProveedorsEntradas[kardexProveedorsEntradas.IndexOf(kpep)].Existencia = kpep.Existencia;
                            }
                        }

                        // Second pass, also taken when the line has no supplier: whatever remains
                        // is spent against every open entry in list order, including those of
                        // other suppliers and those without one.
                        if (cnatidadParaAfectar > 0)
                        {
                            foreach (KardexProveedor kpep in kardexProveedorsEntradas)
                            {
                                if (kpep.Existencia >= cnatidadParaAfectar)
                                {
                                    // These start at 0 so that a missing key on the entry turns
                                    // into 0 for the balance lookup; a missing supplier becomes 0,
                                    // which that lookup reads as the no-supplier stock.
                                    int idEmpresaXX = 0;
                                    int idSucursalXX = 0;
                                    int idCuentaInventarioXX = 0;
                                    int idProveedorXX = 0;
                                    long idArticuloXX = 0;

                                    KardexProveedor kpSalida = new KardexProveedor();
                                    // Exits here copy company, branch, account, supplier and
                                    // article from the entry itself rather than from the
                                    // arguments, so each exit lands in the same kardex scope as
                                    // the stock it consumes.
                                    kpSalida.Empresa = kpep.Empresa;
                                    kpSalida.Sucursal = kpep.Sucursal ;
                                    kpSalida.CuentaInventario = kpep.CuentaInventario;
                                    kpSalida.MovimientoInventarioDetalle = midKP;
                                    kpSalida.Proveedor = kpep.Proveedor == null ? null : kpep.Proveedor;
                                    kpSalida.ArticuloServicio = kpep.ArticuloServicio;
                                    kpSalida.Fecha = midKP.Fecha;
                                    kpSalida.CantidadEntrada = 0;
                                    kpSalida.CantidadSalida = cnatidadParaAfectar;

                                    if (kpep.Empresa != null)
                                    {
                                        idEmpresaXX = kpep.Empresa.Id;
                                    }
                                    if (kpep.Sucursal != null)
                                    {
                                        idSucursalXX = kpep.Sucursal.Id;
                                    }
                                    if (kpep.CuentaInventario != null)
                                    {
                                        idCuentaInventarioXX = kpep.CuentaInventario.Id;
                                    }
                                    if (kpep.Proveedor != null)
                                    {
                                        idProveedorXX = kpep.Proveedor.Id;
                                    }
                                    if (kpep.ArticuloServicio != null)
                                    {
                                        idArticuloXX = kpep.ArticuloServicio.Id;
                                    }

                                    // The balance comes from the entry's own keys. Example: entry
                                    // scope stock 12 and a remainder of 5 store Existencia 7.
                                    kpSalida.Existencia = ObtenerExistenciaEmpresaSucursalCuentaInventarioProveedorArticulo(idEmpresaXX, idSucursalXX, idCuentaInventarioXX, idProveedorXX, idArticuloXX, 3) - cnatidadParaAfectar;
                                    kpSalida.EntradaAfecta = new KardexProveedorAfecta { Id = kpep.Id };
                                    serdibInte.Save(kpSalida);

                                    cnatidadParaAfectar = 0;

                                    break;
                                }
                                else
                                {
                                    // Entries emptied by the first pass have Existencia 0 and are
                                    // skipped here. Partial exits store Existencia 0 directly
                                    // instead of querying the balance.
                                    if (kpep.Existencia > 0)
                                    {
                                        KardexProveedor kpSalida = new KardexProveedor();
                                        kpSalida.Empresa = kpep.Empresa;
                                        kpSalida.Sucursal = kpep.Sucursal;
                                        kpSalida.CuentaInventario = kpep.CuentaInventario;
                                        kpSalida.MovimientoInventarioDetalle = midKP;
                                        kpSalida.Proveedor = kpep.Proveedor == null ? null : kpep.Proveedor;
                                        kpSalida.ArticuloServicio = kpep.ArticuloServicio;
                                        kpSalida.Fecha = midKP.Fecha;
                                        kpSalida.CantidadEntrada = 0;
                                        kpSalida.CantidadSalida = kpep.Existencia;
                                        kpSalida.Existencia = 0;
                                        kpSalida.EntradaAfecta = new KardexProveedorAfecta { Id = kpep.Id };
                                        serdibInte.Save(kpSalida);

                                        cnatidadParaAfectar = cnatidadParaAfectar - kpep.Existencia;
                                    }
                                   
                                }
                            }

                            // If quantity is still left after every entry is used, it goes out as
                            // one exit with no supplier and no linked entry, scoped by the
                            // arguments and midKP's account. Its Existencia is the argument-scope
                            // balance minus that quantity; for example, a balance of 0 and a
                            // remainder of 3 gives -3.
                            if(cnatidadParaAfectar >0 ){

                                KardexProveedor kpSalida = new KardexProveedor();
                                kpSalida.Empresa = new EmpresaDTO { Id = idEmpresa } ;
                                kpSalida.Sucursal = new SucursalDTO { Id = idSucursal } ;
                                kpSalida.CuentaInventario = new CuentaInventario { Id = midKP.CuentaInventario.Id } ;
                                kpSalida.MovimientoInventarioDetalle = midKP;
                                kpSalida.Proveedor = null;
                                kpSalida.ArticuloServicio = midKP.ArticuloServicio;
                                kpSalida.Fecha = midKP.Fecha;
                                kpSalida.CantidadEntrada = 0;
                                kpSalida.CantidadSalida = cnatidadParaAfectar;
                                kpSalida.Existencia = ObtenerExistenciaEmpresaSucursalCuentaInventarioProveedorArticulo(idEmpresa, idSucursal, idCuentaInventario, idProveedor, idArticulo, 3) - cnatidadParaAfectar;
                                kpSalida.EntradaAfecta = null ;

                                serdibInte.Save(kpSalida);

                                cnatidadParaAfectar = 0;
                            }

                        }
                    }
                    else
                    {
                        // With no open entries at all, the whole sale is written as a single exit
                        // with no supplier and no linked entry, in the argument scope.
                        if (cnatidadParaAfectar > 0)
                        {
                            KardexProveedor kpSalida = new KardexProveedor();
                            kpSalida.Empresa = new EmpresaDTO { Id = idEmpresa };
                            kpSalida.Sucursal = new SucursalDTO { Id = idSucursal };
                            kpSalida.CuentaInventario = new CuentaInventario { Id = midKP.CuentaInventario.Id };
                            kpSalida.MovimientoInventarioDetalle = midKP;
                            kpSalida.Proveedor = null;
                            kpSalida.ArticuloServicio = midKP.ArticuloServicio;
                            kpSalida.Fecha = midKP.Fecha;
                            kpSalida.CantidadEntrada = 0;
                            kpSalida.CantidadSalida = cnatidadParaAfectar;
                            kpSalida.Existencia = ObtenerExistenciaEmpresaSucursalCuentaInventarioProveedorArticulo(idEmpresa, idSucursal, idCuentaInventario, idProveedor, idArticulo, 3) - cnatidadParaAfectar;
                            kpSalida.EntradaAfecta = null;

                            serdibInte.Save(kpSalida);

                            cnatidadParaAfectar = 0;
                        }
                        
                    }
                }
            }

        }

        
        
    }
}

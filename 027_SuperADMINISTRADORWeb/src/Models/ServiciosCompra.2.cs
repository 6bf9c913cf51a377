/*
 * Provides two operations on the purchase service that lock purchase-related tables by running
 * no-op updates on each table's lowest-id row inside the current transaction of
 * sm.currentDataBase. Other transactions that update those same rows then wait until this
 * transaction commits or rolls back. Both methods get the database service from the Spring context
 * and send all their statements in one call. A transaction must already be open, since the locks
 * last only as long as it does.
 */
using System.Web.Mvc;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using HtmlAgilityPack;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
        /// <summary>
        /// Locks the purchase header and detail tables, then logs the lock in tblBitacora with
        /// fixed names and movement type 1; the ids it logs come from sm.idEmpresa, sm.idSucursal
        /// and sm.idUsuario.
        /// </summary>
        public void BloquearTablaCompras()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ser = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Setting a column to itself changes no data but still takes an exclusive row lock; if
            // a table is empty, min(c.id) is NULL, no row matches and that table is not locked.
            ser.ExecuteNonQuery("update tblDocumentosComprasEmitidos set idEmpresa = idEmpresa where id = (select min(c.id) from tblDocumentosComprasEmitidos c);" +
                            "update tblDocumentosComprasEmitidosDetalle set idArticulo = idArticulo where id = (select min(c.id) from tblDocumentosComprasEmitidosDetalle c); " +
                            "insert tblBitacora(idEmpresa,nombreEmpresa,idSucursal,nombreSucursal,idusuario,nombreUsuario,catalogo,tipoMovimiento,fecha,descripcion) " +
                            " values(" + sm.idEmpresa + ",'DEMOSTRACION'," + sm.idSucursal + ",'DEMOSTRACION'," +
                            sm.idUsuario + ",'SISTEMA','BLOQUEO',1,GETDATE(),'BLOQUEO');", tran);
        }

        /// <summary>
        /// Applies the same lock to eight tables, covering purchases, costing, inventory movements,
        /// payables and price lists, but writes no log row.
        /// </summary>
        public void BloquearTablaComprasModulosRelacionados()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ser = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            ser.ExecuteNonQuery("update tblDocumentosComprasEmitidos set idEmpresa = idEmpresa where id = (select min(c.id) from tblDocumentosComprasEmitidos c);" +
                            "update tblDocumentosComprasEmitidosDetalle set idArticulo = idArticulo where id = (select min(c.id) from tblDocumentosComprasEmitidosDetalle c);" +
                            "update tblArticuloCosteo set idEmpresa = idEmpresa where id = (select min(c.id) from tblArticuloCosteo c);" +
                            "update tblMovimientosInventariosDetalle set idMovimiento = idMovimiento where id = (select min(c.id) from tblMovimientosInventariosDetalle c);" +
                            "update tblMovimientosInventarios set idEmpresa = idEmpresa where id = (select min(c.id) from tblMovimientosInventarios c);" +
                            "update tblMovimientosCXPDetalle set idMovimientoCXP = idMovimientoCXP where id = (select min(c.id) from tblMovimientosCXPDetalle c);" +
                            "update tblMovimientosCXP set idEmpresa = idEmpresa where id = (select min(c.id) from tblMovimientosCXP c);" +
                            "update tblMantenimientoDetalleDeListaDePrecio set idEmpresa = idEmpresa where id = (select min(c.id) from tblMantenimientoDetalleDeListaDePrecio c);", tran);
        }
    }
}

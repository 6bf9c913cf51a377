using System.Data.SqlClient;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ComprasController
    {
        /// <summary>
        /// Actualiza el comentario del tablero de la compra en la tabla tblDocumentosComprasEmitidos
        /// (015 Compras/PopupComentarioTablero; se lee en c.comentarioTablero).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarComentarioTablero(long idCompra, string comentario)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SqlCommand command = transaccion.Connection.CreateCommand();
            command.Transaction = transaccion;
            command.CommandText = "update tblDocumentosComprasEmitidos with(rowlock) set comentarioTablero = @comentario where id = @id";
            command.Parameters.AddWithValue("@comentario", comentario ?? "");
            command.Parameters.AddWithValue("@id", idCompra);
            command.ExecuteNonQuery();
            return new JsonDataResult("true");
        }

        /// <summary>
        /// Cambia la factura del proveedor de la compra (015 Compras/PopupFacturaProveedor) en el documento y en los
        /// movimientos de cuentas por pagar del proveedor que afectan a su serie y folio.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarFactProv(long idCompra, int iEmpresa, int iSucursal, string facturaProveedor, string serie, long folio, int idProveedor)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SqlCommand command = transaccion.Connection.CreateCommand();
            command.Transaction = transaccion;
            command.CommandText = "update tblDocumentosComprasEmitidos with(rowlock) set facturaProveedor = @factura where id = @id and idEmpresa = @empresa and idSucursal = @sucursal; " +
                "update tblMovimientosCXPDetalle with(rowlock) set facturaProveedor = @factura where idCompra = @id or (idProveedor = @proveedor and docuAfectaSerie = @serie and docuAfectaNumero = @folio)";
            command.Parameters.AddWithValue("@factura", facturaProveedor ?? "");
            command.Parameters.AddWithValue("@id", idCompra);
            command.Parameters.AddWithValue("@empresa", iEmpresa);
            command.Parameters.AddWithValue("@sucursal", iSucursal);
            command.Parameters.AddWithValue("@proveedor", idProveedor);
            command.Parameters.AddWithValue("@serie", serie ?? "");
            command.Parameters.AddWithValue("@folio", folio);
            command.ExecuteNonQuery();
            return new JsonDataResult("true");
        }

        /// <summary>
        /// Dice si existe el comprobante de compra (la solicitud) con esa empresa, sucursal, tipo, serie y folio
        /// (015 Ventas/PopupRelacionSolicitudCompraVenta, que lee la respuesta con bool.Parse).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ExisteSolicitudCompra(int idEmpresa, int idSucursal, int idTipoDocto, string serie, long folio)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SqlCommand command = transaccion.Connection.CreateCommand();
            command.Transaction = transaccion;
            command.CommandText = "select count(*) from tblDocumentosComprasEmitidos where idEmpresa = @empresa and idSucursal = @sucursal and idDocumentoCompra = @tipo and serie = @serie and folio = @folio";
            command.Parameters.AddWithValue("@empresa", idEmpresa);
            command.Parameters.AddWithValue("@sucursal", idSucursal);
            command.Parameters.AddWithValue("@tipo", idTipoDocto);
            command.Parameters.AddWithValue("@serie", serie ?? "");
            command.Parameters.AddWithValue("@folio", folio);
            return new JsonDataResult((System.Convert.ToInt32(command.ExecuteScalar()) > 0).ToString());
        }
    }
}

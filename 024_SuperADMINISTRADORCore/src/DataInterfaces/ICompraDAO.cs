/*
 * Declares data access for Compra with long as the key type argument, adding comprobante
 * numbering, folio and serie checks, report queries and CXP detail handling. The report members
 * take their date range as strings (fInicio, fFin) and their filtering and ordering as string
 * fragments. Several of them end with bool options that default to false, so a call that omits
 * these options gets false.
 */
namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using VelleLio.Infraestructure.Core.DataInterfaces;
    using System.Text;

    public interface ICompraDAO : IGenericDAO<Compra, long>
    {
        void ActualizarCompraArticuloIdentificado(long idDetalle, bool marcar);
        ArrayList ObtenerMovimientosDeEntradaPorOrdenDeCompra(int idTipoComprobante, string serie, long folio);
        long ObtenerNumeroComprobantes(int idEmpresa, int idSucursal, int idTipoComprobante, string serie);
        IList<object> ObtenerCompraVerificador(string fInicio, string fFin, string where, string orderBy, bool isDetalle, string contenido, bool ImporteCartera = false, bool monedaNacional = false);
        void ProtegerTabla();
        IList<VerificadorCompra> ObtenerCompraVerificadorPrecio(string fInicio, string fFin, string where, string orderBy, bool isDetalle, string contenido, bool ImporteCartera = false);
        ArrayList ObtenerOrdenCompraPendDeSurtirSL(string fInicio, string fFin, string where, string orderBy, bool isDetalle);
        IList<object> ObtenerGeneralPoliza(string fecha, string where, bool isDetalle, StringBuilder consultaGeneral, string nombreArchivo, string numero, bool tipoArchivo);
        bool ExisteFolioEnCompra(long lFolio, SerieFolioComprobanteCompra oSfd);
        /// <summary>
        /// The two BuscarCompraPorEmpresaSucursal overloads differ only by the int comprobante. A
        /// call such as (1, 2, "A", 5L) has four arguments and binds to the overload without it.
        /// </summary>
        Compra BuscarCompraPorEmpresaSucursal(int empresa, int sucursal, int comprobante, string serie, long folio);
        Compra BuscarCompraPorEmpresaSucursal(int empresa, int sucursal, string serie, long folio);
        bool ExisteSerieEnCompra(SerieFolioComprobanteCompra oSfd);
        /// <summary>
        /// This method and BuscarFolioFacturaProveedorCargo share their parameters and return a
        /// non-generic IList, so callers must cast each element themselves.
        /// </summary>
        System.Collections.IList BuscarFolioFacturaProveedorSL(int idProveedor, string FolioProveedor, int idCompra, int idEmpresa);
        System.Collections.IList BuscarFolioFacturaProveedorCargo(int idProveedor, string FolioProveedor, int idCompra, int idEmpresa);
        string ObtenerNombreReporte(long idCompra);
        bool EsDocumentoEmitidoImpreso(long idCompra);
        /// <summary>
        /// Called with only the six strings, this passes monedaNacional as false and
        /// filtrosPermisosPerfil as an empty string.
        /// </summary>
        IList<object> ObtenerComprasDiarias(string fInicio, string fFin, string where, string orderBy, string sinCargos, string orden, bool monedaNacional = false, string filtrosPermisosPerfil = "");
        CompraCXPDetalle ObtenerCompraCXPDetalle(int idEmpresa, int idSucursal, int idProveedor, string facturaProveedor);
        void EliminarMovimientoCXPDetalleComprobante(long idComprobante);
        /// <summary>
        /// Unlike the other report queries, this one takes its range as DateTime values rather than
        /// strings.
        /// </summary>
        IList<object> obtenerComprasDiarasCategoria(DateTime fInicio, DateTime fFin, string where, string orderBy, string _orderByUsuario, string _orderByProveedor, string EmpSuc);

        void MarcarComprobantesComoCopiados(string comprobantes, bool esCopiado, long idCompra);
        decimal ObtenerRealPorCuentaProyecto(long idAsignacionPresupuestoDetalle);
        List<Compra> ObtenerComprasPorAsignacionPresupuesto(long idAsignacionPresupuestoDetalle);

    }
}

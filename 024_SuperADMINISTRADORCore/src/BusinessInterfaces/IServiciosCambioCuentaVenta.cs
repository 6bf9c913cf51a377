/*
 * Declares the contract for CambioCuentaVenta services keyed by int. It adds a lookup by document
 * identity, a report from query text that returns untyped objects, and a builder overload.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCambioCuentaVenta : IGenericServices<CambioCuentaVenta, int>
    {
        CambioCuentaVenta ObtenerCambioCuentaVenta(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, Int64 folio);
        IList<Object> ObtenerMovimientosReporte(string query);
        /// <summary>
        /// Shares its first five parameters with the lookup above, then adds both accounts, the
        /// amounts, the dates, the client and a connection string. fechaVencimiento arrives as
        /// text, while the other two dates are DateTime.
        /// </summary>
        CambioCuentaVenta ObtenerCambioCuentaVenta(int idEmp, int idSuc, int idTipo, string serie, Int64 folio, int idCtaAnt, int idCtaNueva, string comentario, decimal subtotal, decimal iva, decimal total, int idUsuario, DateTime fechaEmision, DateTime fechaCartera, int idCliente,string cadenaConexion
            ,string fechaVencimiento);
    }
}

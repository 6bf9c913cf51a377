/*
 * Extends the generic int-keyed ExistenciaRegistroPuntual service with lookups of one record by
 * company, branch, inventory account and article.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosExistenciaRegistroPuntual : IGenericServices<ExistenciaRegistroPuntual, int>
    {
        /// <summary>
        /// DTO form of the id-based overload below.
        /// </summary>
        ExistenciaRegistroPuntual ObtenerExistenciaRegistroPuntualPorParametros(EmpresaDTO empresa, SucursalDTO sucursal, CuentaInventarioDTO cuentaInventario, ArticuloDTO articulo);
        ExistenciaRegistroPuntual ObtenerExistenciaRegistroPuntualPorParametros(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo);
        /// <summary>
        /// Returns only the record's long id, not the entity.
        /// </summary>
        long ObtenerIdExistenciaRegistroPuntualPorParametros(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo);

        /// <summary>
        /// Returns the decimal quantity for the same four keys. The article id is long here, while
        /// the other ids are int.
        /// </summary>
        decimal ObteneExistenciaPuntualPorParametros(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo); 
    }
}

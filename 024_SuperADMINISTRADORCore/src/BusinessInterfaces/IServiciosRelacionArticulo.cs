using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Article relations, looked up by article key within a company and branch.
    /// </summary>
    public interface IServiciosRelacionArticulo : IGenericServices<RelacionArticulo, int>
    {
        /// <summary>
        /// Obtiene la relación del artículo con cierta clave en la empresa y sucursal indicadas.
        /// </summary>
        RelacionArticulo ObtenerRelacionArticuloPorArticulo(int idEmpresa, int idSucursal, string claveArticulo);
    }
}

using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoProveedorTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoProveedorTipo : IGenericServices<TipoProveedorTipo, int>
    {
    }
}

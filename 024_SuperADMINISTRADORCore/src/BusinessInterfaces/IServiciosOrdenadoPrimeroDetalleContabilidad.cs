using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for OrdenadoPrimeroDetalleContabilidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosOrdenadoPrimeroDetalleContabilidad : IGenericServices<OrdenadoPrimeroDetalleContabilidad, int>
    {
    }
}

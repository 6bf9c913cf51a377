using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for OrdenadoPrimeroDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosOrdenadoPrimeroDetalle : IGenericServices<OrdenadoPrimeroDetalle, int>
    {
    }
}

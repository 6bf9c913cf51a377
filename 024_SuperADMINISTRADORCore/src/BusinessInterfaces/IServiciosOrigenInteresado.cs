using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for OrigenInteresado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosOrigenInteresado : IGenericServices<OrigenInteresado, int>
    {
    }
}

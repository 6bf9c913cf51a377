using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Core.NivelSocioEconomico entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosNivelSocioEconomico : IGenericServices<Core.NivelSocioEconomico, int>
    {
    }
}

using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for NivelSalarial entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosNivelSalarial : IGenericServices<NivelSalarial, int>
    {
    }
}

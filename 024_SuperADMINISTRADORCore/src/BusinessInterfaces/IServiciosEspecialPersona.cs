using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EspecialPersona entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEspecialPersona : IGenericServices<EspecialPersona, int>
    {
    }
}

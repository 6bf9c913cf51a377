using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EntidadFederativaSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEntidadFederativaSAT : IGenericServices<EntidadFederativaSAT, int>
    {
    }
}

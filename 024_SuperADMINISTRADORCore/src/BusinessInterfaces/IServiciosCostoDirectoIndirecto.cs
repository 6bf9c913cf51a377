using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.CostoDirectoIndirecto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCostoDirectoIndirecto : IGenericServices<SuperADMINISTRADOR.Core.CostoDirectoIndirecto, int>
    {
    }
}

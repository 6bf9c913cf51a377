using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_NumPedimentoAduana entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_NumPedimentoAduana : IGenericServices<c_NumPedimentoAduana, int>
    {
    }
}

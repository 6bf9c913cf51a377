using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_Pais entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_Pais : IGenericServices<c_Pais, int>
    {
    }
}

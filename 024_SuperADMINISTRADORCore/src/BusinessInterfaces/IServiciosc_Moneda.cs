using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_Moneda entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_Moneda : IGenericServices<c_Moneda, int>
    {
    }
}

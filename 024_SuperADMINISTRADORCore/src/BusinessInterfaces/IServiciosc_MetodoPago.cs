using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_MetodoPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_MetodoPago : IGenericServices<c_MetodoPago, int>
    {
    }
}

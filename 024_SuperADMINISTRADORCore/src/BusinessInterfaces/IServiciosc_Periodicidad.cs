using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_Periodicidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_Periodicidad : IGenericServices<c_Periodicidad, int>
    {
    }
}

using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_PatenteAduanal entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_PatenteAduanal : IGenericServices<c_PatenteAduanal, int>
    {
    }
}

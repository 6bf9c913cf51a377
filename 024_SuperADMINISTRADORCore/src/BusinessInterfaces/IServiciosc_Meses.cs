using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_Meses entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_Meses : IGenericServices<c_Meses, int>
    {
    }
}

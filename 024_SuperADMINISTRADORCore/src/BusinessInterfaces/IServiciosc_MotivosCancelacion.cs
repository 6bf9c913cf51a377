using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_MotivosCancelacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_MotivosCancelacion : IGenericServices<c_MotivosCancelacion, int>
    {
    }
}

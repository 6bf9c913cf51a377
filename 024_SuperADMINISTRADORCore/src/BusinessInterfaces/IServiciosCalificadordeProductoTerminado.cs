using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CalificadordeProductoTerminado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCalificadordeProductoTerminado : IGenericServices<CalificadordeProductoTerminado, int>
    {
    }
}

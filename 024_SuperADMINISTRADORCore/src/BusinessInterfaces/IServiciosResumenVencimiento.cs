using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.ResumenVencimiento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosResumenVencimiento : IGenericServices<SuperADMINISTRADOR.Core.ResumenVencimiento, int>
    {
    }
}

using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for RelacionLlamada entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRelacionLlamada : IGenericServices<RelacionLlamada, int>
    {
    }
}

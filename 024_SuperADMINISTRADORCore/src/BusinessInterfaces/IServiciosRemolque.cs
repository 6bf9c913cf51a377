using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Remolque entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosRemolque : IGenericServices<Remolque, int>
    {
    }
}

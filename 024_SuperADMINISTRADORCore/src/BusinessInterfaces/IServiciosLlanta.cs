using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Llanta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosLlanta : IGenericServices<Llanta, int>
    {
    }
}

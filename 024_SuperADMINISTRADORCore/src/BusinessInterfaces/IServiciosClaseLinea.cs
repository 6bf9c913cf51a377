using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaseLinea entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClaseLinea : IGenericServices<ClaseLinea, int>
    {
    }
}

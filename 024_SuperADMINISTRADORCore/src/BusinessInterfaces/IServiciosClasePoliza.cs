using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClasePoliza entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClasePoliza : IGenericServices<ClasePoliza, int>
    {
    }
}

using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaseIngresoEgreso entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClaseIngresoEgreso : IGenericServices<ClaseIngresoEgreso, int>
    {
    }
}

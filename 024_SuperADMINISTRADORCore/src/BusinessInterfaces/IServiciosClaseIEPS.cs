using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaseIEPS entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClaseIEPS : IGenericServices<ClaseIEPS, int>
    {
    }
}

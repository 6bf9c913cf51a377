using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaseConcepto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClaseConcepto : IGenericServices<ClaseConcepto, int>
    {
    }
}

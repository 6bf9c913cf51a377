using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CapturasSAT entities keyed by long; only the generic operations.
    /// </summary>
    public interface IServiciosCapturasSAT : IGenericServices<CapturasSAT, long>
    {
    }
}

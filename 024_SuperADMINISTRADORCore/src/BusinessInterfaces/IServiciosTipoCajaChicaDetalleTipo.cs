using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCajaChicaDetalleTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCajaChicaDetalleTipo : IGenericServices<TipoCajaChicaDetalleTipo, int>
    {
    }
}

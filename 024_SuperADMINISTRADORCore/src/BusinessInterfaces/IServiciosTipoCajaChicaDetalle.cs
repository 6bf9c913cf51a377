using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCajaChicaDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCajaChicaDetalle : IGenericServices<TipoCajaChicaDetalle, int>
    {
    }
}

using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CajaChicaDetalle entities keyed by long; only the generic operations.
    /// </summary>
    public interface IServiciosCajaChicaDetalle : IGenericServices<CajaChicaDetalle, long>
    {
    }
}

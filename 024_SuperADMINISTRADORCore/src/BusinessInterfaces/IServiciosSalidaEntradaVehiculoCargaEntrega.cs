using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SalidaEntradaVehiculoCargaEntrega entities keyed by long; only the generic operations.
    /// </summary>
    public interface IServiciosSalidaEntradaVehiculoCargaEntrega : IGenericServices<SalidaEntradaVehiculoCargaEntrega, long>
    {
    }
}

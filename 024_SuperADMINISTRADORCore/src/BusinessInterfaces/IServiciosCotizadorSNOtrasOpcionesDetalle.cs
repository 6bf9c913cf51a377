using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CotizadorSNOtrasOpcionesDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCotizadorSNOtrasOpcionesDetalle : IGenericServices<CotizadorSNOtrasOpcionesDetalle, int>
    {
    }
}

using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CargaEntregaDetalle entities keyed by long; only the generic operations.
    /// </summary>
    public interface IServiciosCargaEntregaDetalle : IGenericServices<CargaEntregaDetalle, long>
    {
    }
}

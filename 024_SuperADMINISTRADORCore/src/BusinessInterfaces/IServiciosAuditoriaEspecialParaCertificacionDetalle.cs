using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AuditoriaEspecialParaCertificacionDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosAuditoriaEspecialParaCertificacionDetalle : IGenericServices<AuditoriaEspecialParaCertificacionDetalle, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AuditoriaEspecialParaCertificacionDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAuditoriaEspecialParaCertificacionDetalleDAO : IGenericDAO<AuditoriaEspecialParaCertificacionDetalle, int>
    {
    }
}

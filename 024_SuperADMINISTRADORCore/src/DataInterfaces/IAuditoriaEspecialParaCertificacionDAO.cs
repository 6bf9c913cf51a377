using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AuditoriaEspecialParaCertificacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAuditoriaEspecialParaCertificacionDAO : IGenericDAO<AuditoriaEspecialParaCertificacion, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OportunidadHistorico entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOportunidadHistoricoDAO : IGenericDAO<OportunidadHistorico, int>
    {
    }
}

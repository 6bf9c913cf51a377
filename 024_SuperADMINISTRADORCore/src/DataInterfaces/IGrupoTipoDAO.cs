using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for GrupoTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IGrupoTipoDAO : IGenericDAO<GrupoTipo, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoLlamada entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoLlamadaDAO : IGenericDAO<TipoLlamada, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoClienteTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoClienteTipoDAO : IGenericDAO<TipoClienteTipo, int>
    {
    }
}

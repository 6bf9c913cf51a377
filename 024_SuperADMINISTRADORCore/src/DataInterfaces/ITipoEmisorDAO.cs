using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoEmisor entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoEmisorDAO : IGenericDAO<TipoEmisor, int>
    {
    }
}

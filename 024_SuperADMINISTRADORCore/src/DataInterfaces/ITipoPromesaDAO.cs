using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoPromesa entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoPromesaDAO : IGenericDAO<TipoPromesa, int>
    {
    }
}

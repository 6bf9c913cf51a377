using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoPersonaSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoPersonaSATDAO : IGenericDAO<TipoPersonaSAT, int>
    {
    }
}

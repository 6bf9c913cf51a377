using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoChequePagare entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoChequePagareDAO : IGenericDAO<TipoChequePagare, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for LocalidadSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface ILocalidadSATDAO : IGenericDAO<LocalidadSAT, int>
    {
    }
}

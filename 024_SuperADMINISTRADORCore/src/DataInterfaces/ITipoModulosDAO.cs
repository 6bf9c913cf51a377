using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoModulos entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoModulosDAO : IGenericDAO<TipoModulos, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoModulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoModuloDAO : IGenericDAO<TipoModulo, int>
    {
    }
}

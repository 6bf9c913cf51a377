using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoArticuloDAO : IGenericDAO<TipoArticulo, int>
    {
    }
}

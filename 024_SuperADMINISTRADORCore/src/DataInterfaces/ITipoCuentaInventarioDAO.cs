using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCuentaInventario entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCuentaInventarioDAO : IGenericDAO<TipoCuentaInventario, int>
    {
    }
}

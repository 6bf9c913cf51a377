using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCuentaContable entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCuentaContableDAO : IGenericDAO<TipoCuentaContable, int>
    {
    }
}

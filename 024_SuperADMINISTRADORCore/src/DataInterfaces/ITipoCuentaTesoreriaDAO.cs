using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCuentaTesoreria entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCuentaTesoreriaDAO : IGenericDAO<TipoCuentaTesoreria, int>
    {
    }
}

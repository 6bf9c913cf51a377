using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CuentaRubroTotal entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICuentaRubroTotalDAO : IGenericDAO<CuentaRubroTotal, int>
    {
    }
}

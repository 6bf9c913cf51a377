using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoDividendo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoDividendoDAO : IGenericDAO<TipoDividendo, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoConductoEntrega entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoConductoEntregaDAO : IGenericDAO<TipoConductoEntrega, int>
    {
    }
}

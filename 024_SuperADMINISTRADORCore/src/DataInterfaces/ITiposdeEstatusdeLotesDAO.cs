using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TiposdeEstatusdeLotes entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITiposdeEstatusdeLotesDAO : IGenericDAO<TiposdeEstatusdeLotes, int>
    {
    }
}

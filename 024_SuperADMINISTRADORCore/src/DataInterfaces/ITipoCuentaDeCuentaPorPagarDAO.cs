using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCuentaDeCuentaPorPagar entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCuentaDeCuentaPorPagarDAO : IGenericDAO<TipoCuentaDeCuentaPorPagar, int>
    {
    }
}

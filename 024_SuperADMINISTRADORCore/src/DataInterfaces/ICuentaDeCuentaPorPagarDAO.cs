using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CuentaDeCuentaPorPagar entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICuentaDeCuentaPorPagarDAO : IGenericDAO<CuentaDeCuentaPorPagar, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Moneda entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMonedaDAO : IGenericDAO<Moneda, int>
    {
    }
}

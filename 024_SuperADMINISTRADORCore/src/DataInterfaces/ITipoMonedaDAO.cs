using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoMoneda entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoMonedaDAO : IGenericDAO<TipoMoneda, int>
    {
    }
}

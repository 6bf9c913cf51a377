using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoTarjeta entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoTarjetaDAO : IGenericDAO<TipoTarjeta, int>
    {
    }
}

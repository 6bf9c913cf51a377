using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoPagoDAO : IGenericDAO<TipoPago, int>
    {
    }
}

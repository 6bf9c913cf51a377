using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCondicionPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCondicionPagoDAO : IGenericDAO<TipoCondicionPago, int>
    {
    }
}

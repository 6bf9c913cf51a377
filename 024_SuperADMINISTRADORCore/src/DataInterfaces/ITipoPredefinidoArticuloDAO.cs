using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoPredefinidoArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoPredefinidoArticuloDAO : IGenericDAO<TipoPredefinidoArticulo, int>
    {
    }
}

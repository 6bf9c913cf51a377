using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PredefinidoArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPredefinidoArticuloDAO : IGenericDAO<PredefinidoArticulo, int>
    {
    }
}

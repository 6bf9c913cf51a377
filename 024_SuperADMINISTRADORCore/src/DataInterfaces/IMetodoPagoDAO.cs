using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MetodoPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMetodoPagoDAO : IGenericDAO<MetodoPago, int>
    {
    }
}

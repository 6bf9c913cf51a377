using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MetodoPagoSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMetodoPagoSATDAO : IGenericDAO<MetodoPagoSAT, int>
    {
    }
}

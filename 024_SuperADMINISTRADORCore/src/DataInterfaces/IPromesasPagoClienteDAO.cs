using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PromesasPagoCliente entities keyed by long; only the generic operations.
    /// </summary>
    public interface IPromesasPagoClienteDAO : IGenericDAO<PromesasPagoCliente, long>
    {
    }
}

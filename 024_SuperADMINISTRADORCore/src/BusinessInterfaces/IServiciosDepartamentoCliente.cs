using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.DepartamentoCliente entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosDepartamentoCliente : IGenericServices<SuperADMINISTRADOR.Core.DepartamentoCliente, int>
    {
    }
}

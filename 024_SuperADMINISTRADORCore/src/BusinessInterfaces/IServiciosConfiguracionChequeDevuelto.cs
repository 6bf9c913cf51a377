using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionChequeDevuelto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionChequeDevuelto : IGenericServices<ConfiguracionChequeDevuelto, int>
    {
    }
}

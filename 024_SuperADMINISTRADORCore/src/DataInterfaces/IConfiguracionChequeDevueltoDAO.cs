using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionChequeDevuelto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionChequeDevueltoDAO : IGenericDAO<ConfiguracionChequeDevuelto, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionRecepcionPagos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionRecepcionPagosDAO : IGenericDAO<ConfiguracionRecepcionPagos, int>
    {
    }
}

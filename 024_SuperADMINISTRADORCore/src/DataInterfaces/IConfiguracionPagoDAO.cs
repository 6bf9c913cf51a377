using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionPagoDAO : IGenericDAO<ConfiguracionPago, int>
    {
    }
}

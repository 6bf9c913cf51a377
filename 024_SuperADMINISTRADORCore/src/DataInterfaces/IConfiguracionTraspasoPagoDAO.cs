using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionTraspasoPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionTraspasoPagoDAO : IGenericDAO<ConfiguracionTraspasoPago, int>
    {
    }
}

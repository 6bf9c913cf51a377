using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionProntoPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionProntoPagoDAO : IGenericDAO<ConfiguracionProntoPago, int>
    {
    }
}

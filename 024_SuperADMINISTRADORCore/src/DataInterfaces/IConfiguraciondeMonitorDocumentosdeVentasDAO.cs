using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguraciondeMonitorDocumentosdeVentas entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguraciondeMonitorDocumentosdeVentasDAO : IGenericDAO<ConfiguraciondeMonitorDocumentosdeVentas, int>
    {
    }
}

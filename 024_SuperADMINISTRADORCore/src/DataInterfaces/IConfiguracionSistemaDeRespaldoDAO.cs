using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionSistemaDeRespaldo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionSistemaDeRespaldoDAO : IGenericDAO<ConfiguracionSistemaDeRespaldo, int>
    {
    }
}

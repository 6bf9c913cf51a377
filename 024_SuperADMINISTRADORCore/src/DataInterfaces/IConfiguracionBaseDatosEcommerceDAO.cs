using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionBaseDatosEcommerce entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionBaseDatosEcommerceDAO : IGenericDAO<ConfiguracionBaseDatosEcommerce, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionTableroDireccion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionTableroDireccionDAO : IGenericDAO<ConfiguracionTableroDireccion, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionCorreoActividadCRM entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionCorreoActividadCRMDAO : IGenericDAO<ConfiguracionCorreoActividadCRM, int>
    {
    }
}

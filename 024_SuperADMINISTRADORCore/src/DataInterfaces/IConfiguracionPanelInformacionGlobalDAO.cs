using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConfiguracionPanelInformacionGlobal entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConfiguracionPanelInformacionGlobalDAO : IGenericDAO<ConfiguracionPanelInformacionGlobal, int>
    {
    }
}

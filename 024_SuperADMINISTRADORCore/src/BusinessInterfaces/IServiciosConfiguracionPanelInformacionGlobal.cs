using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionPanelInformacionGlobal entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionPanelInformacionGlobal : IGenericServices<ConfiguracionPanelInformacionGlobal, int>
    {
    }
}

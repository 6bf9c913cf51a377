using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionSMTP entities keyed by Int32: the members its callers use.
    /// </summary>
    public interface IServiciosConfiguracionSMTP : IGenericServices<ConfiguracionSMTP, Int32>
    {
        ConfiguracionSMTP SaveSL(ConfiguracionSMTP entity);
        ConfiguracionSMTP UpdateSL(ConfiguracionSMTP entity);
    }
}

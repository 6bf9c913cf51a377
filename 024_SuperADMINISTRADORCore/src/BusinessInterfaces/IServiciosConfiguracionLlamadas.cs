using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.ConfiguracionLlamadas entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionLlamadas : IGenericServices<SuperADMINISTRADOR.Core.ConfiguracionLlamadas, Int32>
    {
    }
}

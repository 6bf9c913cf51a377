using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.CuentaRubroTotal entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosCuentaRubroTotal : IGenericServices<SuperADMINISTRADOR.Core.CuentaRubroTotal, Int32>
    {
    }
}

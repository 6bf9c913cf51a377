using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosCodigoAgrupadorSATCuentaContable : IGenericServices<SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable, Int32>
    {
    }
}

using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ControlDescuento entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosControlDescuento : IGenericServices<ControlDescuento, Int32>
    {
    }
}

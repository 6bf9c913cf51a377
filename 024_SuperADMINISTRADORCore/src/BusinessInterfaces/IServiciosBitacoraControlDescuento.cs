using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for BitacoraControlDescuento entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosBitacoraControlDescuento : IGenericServices<BitacoraControlDescuento, Int32>
    {
    }
}

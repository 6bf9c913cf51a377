using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for MovimientosTarjetaDetalle entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosMovimientosTarjetaDetalle : IGenericServices<MovimientosTarjetaDetalle, Int32>
    {
    }
}

using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.MetodoPagoIngresoTipo entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosMetodoPagoIngresoTipo : IGenericServices<SuperADMINISTRADOR.Core.MetodoPagoIngresoTipo, Int32>
    {
    }
}

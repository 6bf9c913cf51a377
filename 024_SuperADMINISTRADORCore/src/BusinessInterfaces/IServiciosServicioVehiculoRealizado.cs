using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ServicioVehiculoRealizado entities keyed by Int64; only the generic operations.
    /// </summary>
    public interface IServiciosServicioVehiculoRealizado : IGenericServices<ServicioVehiculoRealizado, Int64>
    {
    }
}

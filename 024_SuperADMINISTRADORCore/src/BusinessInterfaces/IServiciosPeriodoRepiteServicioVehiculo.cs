using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Core.PeriodoRepiteServicioVehiculo entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosPeriodoRepiteServicioVehiculo : IGenericServices<Core.PeriodoRepiteServicioVehiculo, Int32>
    {
    }
}

using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EstatusProduccion entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosEstatusProduccion : IGenericServices<EstatusProduccion, Int32>
    {
    }
}

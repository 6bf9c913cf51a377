using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AgrupadorOportunidad entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosAgrupadorOportunidad : IGenericServices<AgrupadorOportunidad, Int32>
    {
    }
}

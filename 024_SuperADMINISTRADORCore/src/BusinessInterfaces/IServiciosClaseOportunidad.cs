using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaseOportunidad entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosClaseOportunidad : IGenericServices<ClaseOportunidad, Int32>
    {
    }
}

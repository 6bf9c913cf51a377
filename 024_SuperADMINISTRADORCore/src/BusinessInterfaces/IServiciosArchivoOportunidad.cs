using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ArchivoOportunidad entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosArchivoOportunidad : IGenericServices<ArchivoOportunidad, Int32>
    {
    }
}

using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.TipoCargaCombustible entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCargaCombustible : IGenericServices<SuperADMINISTRADOR.Core.TipoCargaCombustible, Int32>
    {
    }
}

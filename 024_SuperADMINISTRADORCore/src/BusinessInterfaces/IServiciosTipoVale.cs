using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoVale entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosTipoVale : IGenericServices<TipoVale, Int32>
    {
    }
}

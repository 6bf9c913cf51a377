using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoChofer entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosTipoChofer : IGenericServices<TipoChofer, Int32>
    {
    }
}

using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoOperacionComercioExterior entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosTipoOperacionComercioExterior : IGenericServices<TipoOperacionComercioExterior, Int32>
    {
    }
}

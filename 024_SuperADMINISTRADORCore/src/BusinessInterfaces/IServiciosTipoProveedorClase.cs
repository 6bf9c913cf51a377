using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoProveedorClase entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosTipoProveedorClase : IGenericServices<TipoProveedorClase, Int32>
    {
    }
}

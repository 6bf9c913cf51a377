using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for UnidadMedidaCombustible entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosUnidadMedidaCombustible : IGenericServices<UnidadMedidaCombustible, Int32>
    {
    }
}

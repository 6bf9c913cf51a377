using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCondicionPago entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCondicionPago : IGenericServices<TipoCondicionPago, Int32>
    {
    }
}

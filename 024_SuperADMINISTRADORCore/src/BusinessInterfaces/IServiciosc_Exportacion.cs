using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_Exportacion entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosc_Exportacion : IGenericServices<c_Exportacion, Int32>
    {
    }
}

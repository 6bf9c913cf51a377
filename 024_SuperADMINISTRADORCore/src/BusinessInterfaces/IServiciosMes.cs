using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Mes entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosMes : IGenericServices<Mes, Int32>
    {
    }
}

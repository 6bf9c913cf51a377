using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Banco entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosBanco : IGenericServices<Banco, Int32>
    {
    }
}

using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PaisSAT entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosPaisSAT : IGenericServices<PaisSAT, Int32>
    {
    }
}

using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for MetodoPagoSAT entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosMetodoPagoSAT : IGenericServices<MetodoPagoSAT, Int32>
    {
    }
}

using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for DispersiondeProduccionPorDestinoProporcion entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosDispersiondeProduccionPorDestinoProporcion : IGenericServices<DispersiondeProduccionPorDestinoProporcion, Int32>
    {
    }
}

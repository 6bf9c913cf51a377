using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ProduccionUnitariaCostoDirectoIndirecto entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosProduccionUnitariaCostoDirectoIndirecto : IGenericServices<ProduccionUnitariaCostoDirectoIndirecto, Int32>
    {
    }
}

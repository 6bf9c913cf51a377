using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoConceptoIngresoEgresoTesoreria entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosTipoConceptoIngresoEgresoTesoreria : IGenericServices<TipoConceptoIngresoEgresoTesoreria, Int32>
    {
    }
}

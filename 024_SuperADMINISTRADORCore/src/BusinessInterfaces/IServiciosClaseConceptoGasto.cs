using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaseConceptoGasto entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosClaseConceptoGasto : IGenericServices<ClaseConceptoGasto, Int32>
    {
    }
}

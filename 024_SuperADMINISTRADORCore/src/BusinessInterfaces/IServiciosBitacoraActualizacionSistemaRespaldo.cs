using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for BitacoraActualizacionSistemaRespaldo entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosBitacoraActualizacionSistemaRespaldo : IGenericServices<BitacoraActualizacionSistemaRespaldo, Int32>
    {
    }
}

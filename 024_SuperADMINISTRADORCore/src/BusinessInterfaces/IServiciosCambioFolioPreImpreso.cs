using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CambioFolioPreImpreso entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosCambioFolioPreImpreso : IGenericServices<CambioFolioPreImpreso, Int32>
    {
    }
}

using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Core.ComplementoRetencion entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosComplementoRetencion : IGenericServices<Core.ComplementoRetencion, Int32>
    {
    }
}

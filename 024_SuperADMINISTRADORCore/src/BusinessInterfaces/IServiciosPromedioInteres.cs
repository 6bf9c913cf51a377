using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Core.PromedioInteres entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosPromedioInteres : IGenericServices<Core.PromedioInteres, Int32>
    {
    }
}

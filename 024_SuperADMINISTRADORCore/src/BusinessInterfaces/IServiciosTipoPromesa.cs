using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.TipoPromesa entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosTipoPromesa : IGenericServices<SuperADMINISTRADOR.Core.TipoPromesa, Int32>
    {
    }
}

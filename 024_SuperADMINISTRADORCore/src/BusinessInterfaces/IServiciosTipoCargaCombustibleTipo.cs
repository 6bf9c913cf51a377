using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SuperADMINISTRADOR.Core.TipoCargaCombustibleTipo entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCargaCombustibleTipo : IGenericServices<SuperADMINISTRADOR.Core.TipoCargaCombustibleTipo, Int32>
    {
    }
}

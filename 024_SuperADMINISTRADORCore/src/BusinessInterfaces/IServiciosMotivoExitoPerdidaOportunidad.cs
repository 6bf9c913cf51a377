using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for MotivoExitoPerdidaOportunidad entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosMotivoExitoPerdidaOportunidad : IGenericServices<MotivoExitoPerdidaOportunidad, Int32>
    {
    }
}

using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CorreccionPoliza entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosCorreccionPoliza : IGenericServices<CorreccionPoliza, Int32>
    {
    }
}

using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TerminalBancaria entities keyed by Int32; only the generic operations.
    /// </summary>
    public interface IServiciosTerminalBancaria : IGenericServices<TerminalBancaria, Int32>
    {
    }
}

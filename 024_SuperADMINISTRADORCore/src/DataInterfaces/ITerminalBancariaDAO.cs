using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TerminalBancaria entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITerminalBancariaDAO : IGenericDAO<TerminalBancaria, int>
    {
    }
}

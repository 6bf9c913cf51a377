using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_UsoCFDI entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_UsoCFDIDAO : IGenericDAO<c_UsoCFDI, int>
    {
    }
}

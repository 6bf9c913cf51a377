using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_ObjetoImp entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_ObjetoImpDAO : IGenericDAO<c_ObjetoImp, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Operador entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOperadorDAO : IGenericDAO<Operador, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConstanciaReceptor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConstanciaReceptorDAO : IGenericDAO<ConstanciaReceptor, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for InteresBancario entities keyed by int; only the generic operations.
    /// </summary>
    public interface IInteresBancarioDAO : IGenericDAO<InteresBancario, int>
    {
    }
}

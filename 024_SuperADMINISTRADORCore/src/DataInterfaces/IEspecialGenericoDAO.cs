using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EspecialGenerico entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEspecialGenericoDAO : IGenericDAO<EspecialGenerico, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Mes entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMesDAO : IGenericDAO<Mes, int>
    {
    }
}

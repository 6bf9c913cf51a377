using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Paqueteria entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPaqueteriaDAO : IGenericDAO<Paqueteria, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Puesto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPuestoDAO : IGenericDAO<Puesto, int>
    {
    }
}

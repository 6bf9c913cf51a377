using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Tecnico entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITecnicoDAO : IGenericDAO<Tecnico, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OtroCargo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOtroCargoDAO : IGenericDAO<OtroCargo, int>
    {
    }
}

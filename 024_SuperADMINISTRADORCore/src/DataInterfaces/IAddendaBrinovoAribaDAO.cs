using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AddendaBrinovoAriba entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAddendaBrinovoAribaDAO : IGenericDAO<AddendaBrinovoAriba, int>
    {
    }
}

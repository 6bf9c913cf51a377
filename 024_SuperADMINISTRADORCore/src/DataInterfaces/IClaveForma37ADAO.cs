using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaveForma37A entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaveForma37ADAO : IGenericDAO<ClaveForma37A, int>
    {
    }
}

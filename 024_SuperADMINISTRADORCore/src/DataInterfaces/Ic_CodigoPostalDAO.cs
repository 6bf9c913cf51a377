using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_CodigoPostal entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_CodigoPostalDAO : IGenericDAO<c_CodigoPostal, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CodigoPostalSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICodigoPostalSATDAO : IGenericDAO<CodigoPostalSAT, int>
    {
    }
}

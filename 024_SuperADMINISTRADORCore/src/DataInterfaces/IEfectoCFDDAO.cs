using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EfectoCFD entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEfectoCFDDAO : IGenericDAO<EfectoCFD, int>
    {
    }
}

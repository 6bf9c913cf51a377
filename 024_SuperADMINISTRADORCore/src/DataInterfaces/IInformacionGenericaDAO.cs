using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for InformacionGenerica entities keyed by int; only the generic operations.
    /// </summary>
    public interface IInformacionGenericaDAO : IGenericDAO<InformacionGenerica, int>
    {
    }
}

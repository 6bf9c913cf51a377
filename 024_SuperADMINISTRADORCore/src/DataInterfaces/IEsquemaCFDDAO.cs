using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EsquemaCFD entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEsquemaCFDDAO : IGenericDAO<EsquemaCFD, int>
    {
    }
}

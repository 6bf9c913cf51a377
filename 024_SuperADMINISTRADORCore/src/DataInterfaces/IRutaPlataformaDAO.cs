using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RutaPlataforma entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRutaPlataformaDAO : IGenericDAO<RutaPlataforma, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Plataforma entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPlataformaDAO : IGenericDAO<Plataforma, int>
    {
    }
}

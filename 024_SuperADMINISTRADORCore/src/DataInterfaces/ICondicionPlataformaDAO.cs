using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CondicionPlataforma entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICondicionPlataformaDAO : IGenericDAO<CondicionPlataforma, int>
    {
    }
}

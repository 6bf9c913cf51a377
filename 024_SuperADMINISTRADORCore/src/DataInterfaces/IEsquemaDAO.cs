using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Esquema entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEsquemaDAO : IGenericDAO<Esquema, int>
    {
    }
}

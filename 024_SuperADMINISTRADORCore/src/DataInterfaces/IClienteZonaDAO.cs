using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClienteZona entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClienteZonaDAO : IGenericDAO<ClienteZona, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Destinatario entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDestinatarioDAO : IGenericDAO<Destinatario, int>
    {
    }
}

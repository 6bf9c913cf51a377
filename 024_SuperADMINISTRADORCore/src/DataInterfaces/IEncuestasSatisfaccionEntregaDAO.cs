using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EncuestasSatisfaccionEntrega entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEncuestasSatisfaccionEntregaDAO : IGenericDAO<EncuestasSatisfaccionEntrega, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PreguntaEncuestaSatisfaccionEntrega entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPreguntaEncuestaSatisfaccionEntregaDAO : IGenericDAO<PreguntaEncuestaSatisfaccionEntrega, int>
    {
    }
}

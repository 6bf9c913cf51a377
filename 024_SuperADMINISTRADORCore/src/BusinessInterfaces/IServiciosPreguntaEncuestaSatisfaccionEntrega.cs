using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PreguntaEncuestaSatisfaccionEntrega entities keyed by int: the members its callers use.
    /// </summary>
    public interface IServiciosPreguntaEncuestaSatisfaccionEntrega : IGenericServices<PreguntaEncuestaSatisfaccionEntrega, int>
    {
        PreguntaEncuestaSatisfaccionEntrega SaveSL(PreguntaEncuestaSatisfaccionEntrega entity);
    }
}

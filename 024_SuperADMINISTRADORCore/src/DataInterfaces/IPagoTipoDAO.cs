using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PagoTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPagoTipoDAO : IGenericDAO<PagoTipo, int>
    {
    }
}

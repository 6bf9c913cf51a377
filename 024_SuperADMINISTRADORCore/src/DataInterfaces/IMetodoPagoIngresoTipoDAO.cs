using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MetodoPagoIngresoTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMetodoPagoIngresoTipoDAO : IGenericDAO<MetodoPagoIngresoTipo, int>
    {
    }
}

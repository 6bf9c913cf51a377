using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConstanciaTipoPagoRetenido entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConstanciaTipoPagoRetenidoDAO : IGenericDAO<ConstanciaTipoPagoRetenido, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for FacturasAutorizadasParaComision entities keyed by int; only the generic operations.
    /// </summary>
    public interface IFacturasAutorizadasParaComisionDAO : IGenericDAO<FacturasAutorizadasParaComision, int>
    {
    }
}

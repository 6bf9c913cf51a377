using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for FacturasAutorizadasParaComision entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosFacturasAutorizadasParaComision : IGenericServices<FacturasAutorizadasParaComision, int>
    {
    }
}

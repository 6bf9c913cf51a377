using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PoliticaDescuento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosPoliticaDescuento : IGenericServices<PoliticaDescuento, int>
    {
    }
}

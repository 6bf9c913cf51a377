using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CajaChicaDetalleXML entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCajaChicaDetalleXML : IGenericServices<CajaChicaDetalleXML, int>
    {
    }
}

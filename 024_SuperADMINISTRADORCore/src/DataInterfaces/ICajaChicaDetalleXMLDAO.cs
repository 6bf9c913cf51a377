using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CajaChicaDetalleXML entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICajaChicaDetalleXMLDAO : IGenericDAO<CajaChicaDetalleXML, int>
    {
    }
}

using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for SolicitudDescargaXML entities keyed by int; only the generic operations.
    /// </summary>
    public interface ISolicitudDescargaXMLDAO : IGenericDAO<SolicitudDescargaXML, int>
    {
    }
}

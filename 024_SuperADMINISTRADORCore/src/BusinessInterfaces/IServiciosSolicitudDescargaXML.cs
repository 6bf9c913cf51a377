/*
 * Declares services for SolicitudDescargaXML keyed by int, adding one query that returns the
 * pending requests as a list.
 */
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosSolicitudDescargaXML:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SolicitudDescargaXML, int>
    {
        IList<SolicitudDescargaXML> ObtenerSolicitudesPendientes();
    }
}

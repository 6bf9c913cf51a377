/*
 * Declares the GPS-device contract for DispositivoGPS keyed by int, with last-location and
 * phone-list queries and position logging by phone number.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDispositivoGPS : IGenericServices<DispositivoGPS, int>
    {
       DispositivoGPS ObtenerUltimaUbicacion(string numCel);
       IList<DispositivoGPS> ObtenerListaCelulares();
       /// <summary>
       /// Speed, longitude and latitude all arrive as strings.
       /// </summary>
       void  RegistrarPosicion(string numCel, string velocidad, string longitud, string latitud);
    }
}

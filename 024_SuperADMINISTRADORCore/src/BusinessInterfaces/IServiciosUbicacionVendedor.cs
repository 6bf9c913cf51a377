/*
 * Declares services for UbicacionVendedor keyed by int, adding lookups by seller and deletion of a
 * seller's route for one day.
 */
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosUbicacionVendedor:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<UbicacionVendedor, int>
    {
        /// <summary>
        /// The date is passed as a string here and in the deletion method.
        /// </summary>
        IList<UbicacionVendedor> ObtenerUbicacionesParaRuta(int idVendedor, string fecha);
        void EliminarRutaVendedor(int idVendedor, string fecha);
        IList<UbicacionVendedor> ObtenerUbicaciones(int idVendedor);
    }
}

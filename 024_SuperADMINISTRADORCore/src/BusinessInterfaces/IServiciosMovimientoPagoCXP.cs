/*
 * Declares the service contract for MovimientoPagoCXP keyed by long, adding deletion by id, a
 * supplier list, a report returning IList<object>, and a builder that takes JSON text.
 */
#region

using System.Collections.Generic;
using System.Collections;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

#endregion

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMovimientoPagoCXP : IGenericServices<MovimientoPagoCXP, long>
    {
        void EliminarMovimientoPago(long idEliminar);
        IList<MovimientoPagoCXP> ObtenerMovimientosPagosProveedor(int idProveedor);
        /// <summary>
        /// Takes two JSON strings, json and strJsonAnt, plus currentDB and config text.
        /// </summary>
        MovimientoPagoCXP ObtenerMovimientoPago(string json, string currentDB, string config,string strJsonAnt);
        IList<object> ObtenerMovimientosReporte(string query);
    }
}

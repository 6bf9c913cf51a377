/*
 * Declares data access for CargaEntrega; a call to ObtenerCargaEntrega with only a Venta passes um
 * as null and soloSurtidas as false.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface ICargaEntregaDAO : IGenericDAO<CargaEntrega, long>
    {
        List<CargaEntrega> ObtenerFacturas(string ids, int idEmpresa, int idSucursal, int entregarPorNuestraCuenta);
       void EliminarDetalles(CargaEntrega entity);
        CargaEntrega ObtenerCargaEntrega(Venta v, UnidadMedida um = null, bool soloSurtidas = false);

    }
}

/*
 * Declares the contract for CargaEntrega services keyed by Int64. It adds invoice and order
 * request lists drawn from an id string per empresa and sucursal, a tonnage report, a builder from
 * a Venta, and cancellation by id.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCargaEntrega : IGenericServices<CargaEntrega, Int64>
    {
        /// <summary>
        /// filtro defaults to empty text, and entregarPorNuestraCuenta is an int rather than a
        /// bool.
        /// </summary>
        List<CargaEntrega> ObtenerFacturas(string ids, int idEmpresa, int idSucursal, int entregarPorNuestraCuenta, string filtro = "");
        List<CargaEntrega> ObtenerSolicitudesDePedido(string ids, int idEmpresa, int idSucursal, int entregarPorNuestraCuenta);
        List<rptToneladaCargaEntrega> ObtenerCargaEntregaToneladas(string fechainicio, string fechaFin, int contenido, int ordenado, string filtro, string usarFechaSalida);
        CargaEntrega ObtenerCargaEntrega(Venta v);
        void CancelarCargaEntrega(long id);
    }
}

/*
 * Declares services over PlaneacionyPronosticosProductosSucursal entities keyed by long. Both
 * methods share one parameter list, with ids passed as strings and every parameter after idEmpresa
 * optional, so a call with only idEmpresa is valid for either.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosPlaneacionyPronosticosProductosSucursal : IGenericServices<PlaneacionyPronosticosProductosSucursal, long>
    {
        List<PlaneacionyPronosticosProductosSucursal> ObtenerCalculosyProyeccionesPorProducto(String idEmpresa, String idSucursal = "", int numPeriodo = 0, String articulo = "", bool calcular = false, bool esParaConsolidar = false, int anioP=0, int mesP=0);

        List<PlaneacionyPronosticosProductosSucursal> ObtenerCalculosyProyeccionesGeneral(String idEmpresa, String idSucursal = "", int numPeriodo = 0, String articulo = "",bool calcular = false, bool esParaConsolidar = false, int anioP = 0, int mesP = 0);
    }
}

using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosPlaneacionyPronosticosProductosSucursal (IServiciosPlaneacionyPronosticosProductosSucursal): its catalogue through PlaneacionyPronosticosProductosSucursalDAO. The other members read
    /// tables, reports or outside services that no file of the program gives; they throw naming themselves.
    /// </summary>
    public class ServiciosPlaneacionyPronosticosProductosSucursal : ServiciosBarraBotones<PlaneacionyPronosticosProductosSucursal, long>, IServiciosPlaneacionyPronosticosProductosSucursal
    {
        private readonly IPlaneacionyPronosticosProductosSucursalDAO _DAO;

        public ServiciosPlaneacionyPronosticosProductosSucursal(IPlaneacionyPronosticosProductosSucursalDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public List<PlaneacionyPronosticosProductosSucursal> ObtenerCalculosyProyeccionesPorProducto(String idEmpresa, String idSucursal = "", int numPeriodo = 0, String articulo = "", bool calcular = false, bool esParaConsolidar = false, int anioP=0, int mesP=0)
        {
            throw new NotImplementedException("ObtenerCalculosyProyeccionesPorProducto");
        }

        public List<PlaneacionyPronosticosProductosSucursal> ObtenerCalculosyProyeccionesGeneral(String idEmpresa, String idSucursal = "", int numPeriodo = 0, String articulo = "",bool calcular = false, bool esParaConsolidar = false, int anioP = 0, int mesP = 0)
        {
            throw new NotImplementedException("ObtenerCalculosyProyeccionesGeneral");
        }
    }
}

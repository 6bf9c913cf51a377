using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosModelodeAsignacionPorPronostico (IServiciosModelodeAsignacionPorPronostico): its catalogue through ModelodeAsignacionPorPronosticoDAO. The other members read
    /// tables, reports or outside services that no file of the program gives; they throw naming themselves.
    /// </summary>
    public class ServiciosModelodeAsignacionPorPronostico : ServiciosBarraBotones<ModelodeAsignacionPorPronostico, int>, IServiciosModelodeAsignacionPorPronostico
    {
        private readonly IModelodeAsignacionPorPronosticoDAO _DAO;

        public ServiciosModelodeAsignacionPorPronostico(IModelodeAsignacionPorPronosticoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public List<ModelodeAsignacionPorPronostico> ObtenerDatosParaModelodeAsignacionPorProducto(string idEmpresa, string idSucursal = "", int numPeriodo = 0, string articulo = "", bool calcular = false, bool esParaConsolidar = false, int anioP = 0, int mesP = 0, bool soloFaltantes = false)
        {
            throw new NotImplementedException("ObtenerDatosParaModelodeAsignacionPorProducto");
        }

        public List<ModelodeAsignacionPorPronostico> ObtenerDatosParaModelodeAsignacionTODOS(string idEmpresa, string idSucursal = "", int numPeriodo = 0, string articulo = "", bool calcular = false, bool esParaConsolidar = false, int anioP = 0, int mesP = 0, bool generarListadoTraspaso = false, bool soloFaltantes = false)
        {
            throw new NotImplementedException("ObtenerDatosParaModelodeAsignacionTODOS");
        }

        public List<ModelodeAsignacionPorPronostico> GenerarSolicitudesdeTraspasosPorAsignacion(string idEmpresa, string idSucursal = "", int numPeriodo = 0, string articulo = "", bool calcular = false, bool esParaConsolidar = false, int anioP = 0, int mesP = 0, bool generarListadoTraspaso = false, bool soloFaltantes = false, int sucursalAGenerar = 0, bool regresarExistencia = false)
        {
            throw new NotImplementedException("GenerarSolicitudesdeTraspasosPorAsignacion");
        }
    }
}

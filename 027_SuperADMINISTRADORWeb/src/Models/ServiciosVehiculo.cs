using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The vehicles of the fleet (IServiciosVehiculo, the Spring object ServiciosVehiculo): their catalogue through
    /// VehiculoDAO and the date of a scheduled service's next visit. The fleet's reports, alerts, fuel logs, tyre and
    /// battery history and delivery routes read tables and settings that no file of the program gives; those members
    /// throw naming their caller.
    /// </summary>
    public class ServiciosVehiculo : ServiciosBarraBotones<Vehiculo, int>, IServiciosVehiculo
    {
        private readonly IVehiculoDAO _DAO;

        public ServiciosVehiculo(IVehiculoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public List<Vehiculo> ObtenerListaVehiculos(int idEmpresa, int idSucursal)
        {
            return _DAO.ObtenerListaVehiculos(idEmpresa, idSucursal);
        }

        public List<Vehiculo> ObtenerListaVehiculosCargaEntrega(int idEmpresa, int idSucursal)
        {
            return _DAO.ObtenerListaVehiculosCargaEntrega(idEmpresa, idSucursal);
        }

        /// <summary>
        /// The service date plus its repetition in the schedule's period (Frecuencia.Clave 1 days, 2 weeks, 3 months,
        /// 4 years), as the client's ServiciosVehiculo.SiguienteServicio computes it; today for any other period.
        /// </summary>
        public DateTime SiguienteServicio(ServicioProgramadoDetalle spd, DateTime fechaServicio)
        {
            switch (spd.Frecuencia.Clave)
            {
                case 1: return fechaServicio.AddDays(spd.UnidadRepetir);
                case 2: return fechaServicio.AddDays(7 * spd.UnidadRepetir);
                case 3: return fechaServicio.AddMonths(spd.UnidadRepetir);
                case 4: return fechaServicio.AddYears(spd.UnidadRepetir);
            }
            return DateTime.Now;
        }

        public IList<ServicioProgramadoDetalle> ImprimirProgramaServiciosVehiculo(int idVehiculo, string fechainicio, string fechaFin)
        {
            throw new NotImplementedException("ImprimirProgramaServiciosVehiculo (VehiculosController)");
        }

        public IList<LogCombustibleVehiculoDetalle> ObtenerLogCombustible(int idVehiculo, string fechainicio, string fechaFin, bool order = false)
        {
            throw new NotImplementedException("ObtenerLogCombustible (VehiculosController)");
        }

        public string ObtenerCelularAsociado(int idVehiculo)
        {
            throw new NotImplementedException("ObtenerCelularAsociado (VehiculosController)");
        }

        public ListaFacturasDireccionRutas ObtenerRutasEntregar(long id)
        {
            throw new NotImplementedException("ObtenerRutasEntregar (VehiculosController)");
        }

        public IList<AlertasMantenimientoVehiculos> ObtenerAlertasMantenimientoVehiculosLicencia()
        {
            throw new NotImplementedException("ObtenerAlertasMantenimientoVehiculosLicencia (ConfiguracionController.4)");
        }

        public IList<AlertasMantenimientoVehiculos> ObtenerAlertasMantenimientoVehiculosPlaca()
        {
            throw new NotImplementedException("ObtenerAlertasMantenimientoVehiculosPlaca (ConfiguracionController.4)");
        }

        public IList<AlertasMantenimientoVehiculos> ObtenerAlertasMantenimientoVehiculosSeguro()
        {
            throw new NotImplementedException("ObtenerAlertasMantenimientoVehiculosSeguro (ConfiguracionController.4)");
        }

        public TableroGastos ObtenerAcumuladoGastosCombustibleTablero(int idEmpresa, string fecha, string comprobantesCombustible)
        {
            throw new NotImplementedException("ObtenerAcumuladoGastosCombustibleTablero (Home dashboard)");
        }

        public IList<AlertasMantenimientoVehiculos> ObtenerVehiculosServicios(string where = "", string fecha = "")
        {
            throw new NotImplementedException("ObtenerVehiculosServicios (ConfiguracionController.4)");
        }

        public IList<AlertasMantenimientoVehiculos> ObtenerAlertasTarjetaCirculacion()
        {
            throw new NotImplementedException("ObtenerAlertasTarjetaCirculacion (ConfiguracionController.4)");
        }

        public List<HistoricoLlanta> ObtenerHistoricoLlanta(string[] parametros)
        {
            throw new NotImplementedException("ObtenerHistoricoLlanta (VehiculosController)");
        }

        public List<HistoricoBateria> ObtenerHistoricoBateria(string[] parametros)
        {
            throw new NotImplementedException("ObtenerHistoricoBateria (VehiculosController)");
        }

        public Vehiculo ObtenerVehiculoResumen(int idVehiculo)
        {
            throw new NotImplementedException("ObtenerVehiculoResumen (VehiculosController)");
        }

        public IList<VehiculoAnual> VehiculoAnualizadoMensual(string where, string anio1)
        {
            throw new NotImplementedException("VehiculoAnualizadoMensual (VehiculosController)");
        }

        public IList<VehiculoAcumuladaMensualDetalle> VehiculoAnualizado(string where, string anio1, string anio2)
        {
            throw new NotImplementedException("VehiculoAnualizado (VehiculosController)");
        }
    }
}

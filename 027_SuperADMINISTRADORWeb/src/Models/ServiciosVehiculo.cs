using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The vehicles of the fleet (IServiciosVehiculo, the Spring object ServiciosVehiculo): their catalogue through
    /// VehiculoDAO, the date of a scheduled service's next visit, the GPS phone and the home page's plate, insurance and
    /// circulation card alerts. The fleet's reports, service and licence alerts, fuel logs, tyre and battery history and
    /// delivery routes read tables and settings that no file of the program gives; those members throw naming their
    /// caller.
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
            Vehiculo vehiculo = FindById(idVehiculo);
            return vehiculo == null ? "" : vehiculo.CelularGPS ?? "";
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
            return Alertas(v => v.RenovarPlacas, v => v.UnidadesRecordarRenovarPlacas, v => v.FrecuenciaRecordarPlacas);
        }

        public IList<AlertasMantenimientoVehiculos> ObtenerAlertasMantenimientoVehiculosSeguro()
        {
            return Alertas(v => v.VenceSeguro, v => v.UnidadesRecordarRenovarSeguro, v => v.FrecuenciaRecordarSeguro);
        }

        /// <summary>
        /// The vehicles in service, of every company, whose date (plates, insurance or circulation card) is due today or
        /// falls within its reminder (the units in the reminder's period, read as SiguienteServicio reads a period's
        /// key: 1 days, 2 weeks, 3 months, 4 years; no period, days). Id is the vehicle, as the home page's date
        /// popup sends it back; Estado tells a date already past.
        /// </summary>
        private IList<AlertasMantenimientoVehiculos> Alertas(Func<Vehiculo, DateTime?> fecha, Func<Vehiculo, int> unidades, Func<Vehiculo, PeriodoRepiteServicioVehiculo> periodo)
        {
            var alertas = new List<AlertasMantenimientoVehiculos>();
            foreach (Vehiculo v in FindAll())
            {
                if (v.FueraDeServicio || fecha(v) == null)
                    continue;
                DateTime vence = fecha(v).Value.Date;
                int n = -unidades(v);
                int clave = periodo(v) == null ? 1 : periodo(v).Clave;
                DateTime aviso = clave == 2 ? vence.AddDays(7 * n) : clave == 3 ? vence.AddMonths(n) : clave == 4 ? vence.AddYears(n) : vence.AddDays(n);
                if (aviso > DateTime.Today)
                    continue;
                alertas.Add(new AlertasMantenimientoVehiculos
                {
                    Id = v.Id, IdVehiculo = v.Id, Fecha = vence, Estado = vence < DateTime.Today, Descripcion = v.Nombre,
                    EmpresaClave = v.Empresa == null ? 0 : v.Empresa.Clave, EmpresaNombre = v.Empresa == null ? "" : v.Empresa.Nombre,
                    SucursalClave = v.Sucursal == null ? 0 : v.Sucursal.Clave, SucursalNombre = v.Sucursal == null ? "" : v.Sucursal.Nombre,
                    Placa = v.Placas, Seguro = v.CompaniaSeguro, NumeroPolizaSeguro = v.NumeroPoliza, Odometro = v.Odometro, Hora = v.Hora
                });
            }
            return alertas;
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
            return Alertas(v => v.FechaVencimientoTarjetaCirculacion, v => v.UnidadesRecordarTarjetaCirculacion, v => v.FrecuenciaRecordarTarjetaCirculacion);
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

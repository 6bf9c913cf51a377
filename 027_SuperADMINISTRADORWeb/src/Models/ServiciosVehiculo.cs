using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The vehicles of the fleet (IServiciosVehiculo, the Spring object ServiciosVehiculo): their catalogue through
    /// VehiculoDAO, the date of a scheduled service's next visit, the GPS phone and the home page's plate, insurance and
    /// circulation card alerts and the drivers' licence alerts. The fleet's reports, service alerts, fuel logs, tyre and battery history and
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

        /// <summary>
        /// The drivers (not dropped) whose licence expires (tblChoferes.fechaExpira) today or within their notice
        /// (numAviso in the period idPeriodoAviso), read as the vehicles' alerts are; Id is the driver, as the home
        /// page's date popup sends it back (idChofer).
        /// </summary>
        public IList<AlertasMantenimientoVehiculos> ObtenerAlertasMantenimientoVehiculosLicencia()
        {
            var alertas = new List<AlertasMantenimientoVehiculos>();
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(new SessionManager().currentDataBase);
            using (var cmd = new SqlCommand(@"select ch.id, ch.clave, ch.nombre, ch.numLicenciaConductor, ch.fechaExpira, isnull(ch.numAviso, 0),
                    isnull(p.clave, 1), isnull(e.clave, 0), isnull(e.nombre, ''), isnull(s.clave, 0), isnull(s.nombre, '')
                from tblChoferes ch left join tblPeriodosRepiteServicioVehiculo p on p.id = ch.idPeriodoAviso
                left join tblEmpresas e on e.id = ch.idEmpresa left join tblSucursales s on s.id = ch.idSucursal
                where ch.fechaExpira is not null and ch.baja is null", t.Connection, t))
            using (SqlDataReader dr = cmd.ExecuteReader())
                while (dr.Read())
                {
                    DateTime vence = dr.GetDateTime(4).Date;
                    if (Aviso(vence, dr.GetInt32(5), dr.GetInt32(6)) <= DateTime.Today)
                        alertas.Add(new AlertasMantenimientoVehiculos
                        {
                            Id = dr.GetInt32(0), PersonalVehiculoClave = dr.GetInt32(1), PersonalVehiculoNombre = dr.GetString(2),
                            Licencia = dr.IsDBNull(3) ? "" : dr.GetString(3), Fecha = vence, Estado = vence < DateTime.Today,
                            EmpresaClave = dr.GetInt32(7), EmpresaNombre = dr.GetString(8), SucursalClave = dr.GetInt32(9), SucursalNombre = dr.GetString(10)
                        });
                }
            return alertas;
        }

        /// <summary>
        /// The day a reminder starts: the units before the date in the period of that key, read as SiguienteServicio
        /// reads a period (1 days, 2 weeks, 3 months, 4 years; any other, days).
        /// </summary>
        private static DateTime Aviso(DateTime vence, int unidades, int clavePeriodo)
        {
            switch (clavePeriodo)
            {
                case 2: return vence.AddDays(-7 * unidades);
                case 3: return vence.AddMonths(-unidades);
                case 4: return vence.AddYears(-unidades);
            }
            return vence.AddDays(-unidades);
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
        /// falls within its reminder (the units in the reminder's period; no period, days). Id is the vehicle, as the
        /// home page's date popup sends it back; Estado tells a date already past.
        /// </summary>
        private IList<AlertasMantenimientoVehiculos> Alertas(Func<Vehiculo, DateTime?> fecha, Func<Vehiculo, int> unidades, Func<Vehiculo, PeriodoRepiteServicioVehiculo> periodo)
        {
            var alertas = new List<AlertasMantenimientoVehiculos>();
            foreach (Vehiculo v in FindAll())
            {
                if (v.FueraDeServicio || fecha(v) == null)
                    continue;
                DateTime vence = fecha(v).Value.Date;
                if (Aviso(vence, unidades(v), periodo(v) == null ? 1 : periodo(v).Clave) > DateTime.Today)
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

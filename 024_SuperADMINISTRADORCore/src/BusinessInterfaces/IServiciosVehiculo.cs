/*
 * Declares the vehicle service over Vehiculo entities keyed by int, adding service schedules, fuel
 * logs, delivery routes, vehicle lists, maintenance alerts, fuel-expense totals, tire and battery
 * history and yearly summaries. Date ranges are passed as strings rather than DateTime, so parsing
 * is left to implementations. Only SiguienteServicio works on an object already in hand; the
 * others are lookups by id, company, branch or filter text.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosVehiculo : IGenericServices<Vehiculo, int>
    {
        IList<ServicioProgramadoDetalle> ImprimirProgramaServiciosVehiculo(int idVehiculo, string fechainicio, string fechaFin);
        /// <summary>
        /// order defaults to false, so callers that omit it get the implementation's default
        /// ordering.
        /// </summary>
        IList<LogCombustibleVehiculoDetalle> ObtenerLogCombustible(int idVehiculo, string fechainicio, string fechaFin, bool order = false);
        string ObtenerCelularAsociado(int idVehiculo);
        ListaFacturasDireccionRutas ObtenerRutasEntregar(Int64 id);
        List<Vehiculo> ObtenerListaVehiculos(int idEmpresa, int idSucursal);
        List<Vehiculo> ObtenerListaVehiculosCargaEntrega(int idEmpresa, int idSucursal);
        IList<AlertasMantenimientoVehiculos> ObtenerAlertasMantenimientoVehiculosLicencia();
        IList<AlertasMantenimientoVehiculos> ObtenerAlertasMantenimientoVehiculosPlaca();
        IList<AlertasMantenimientoVehiculos> ObtenerAlertasMantenimientoVehiculosSeguro();
        TableroGastos ObtenerAcumuladoGastosCombustibleTablero(int idEmpresa, string fecha, string comprobantesCombustible);
        /// <summary>
        /// Both filters default to empty strings, so a call with no arguments is allowed.
        /// </summary>
        IList<AlertasMantenimientoVehiculos> ObtenerVehiculosServicios(string where = "",string fecha = "");
        IList<AlertasMantenimientoVehiculos> ObtenerAlertasTarjetaCirculacion();
        DateTime SiguienteServicio(ServicioProgramadoDetalle spd, DateTime fechaServicio);   
        /// <summary>
        /// Parameters arrive as an untyped string array whose element order the signature does not
        /// fix, so callers must match the implementation's expected layout.
        /// </summary>
        List<HistoricoLlanta> ObtenerHistoricoLlanta(string[] parametros);
        List<HistoricoBateria> ObtenerHistoricoBateria(string[] parametros);
        Vehiculo ObtenerVehiculoResumen(int idVehiculo);
        IList<VehiculoAnual> VehiculoAnualizadoMensual(string where, string anio1);
        /// <summary>
        /// Takes two year strings, unlike VehiculoAnualizadoMensual above, which takes one.
        /// </summary>
        IList<VehiculoAcumuladaMensualDetalle> VehiculoAnualizado(string where, string anio1, string anio2);
    }
}

/*
 * Declares data access for CostoDirectosIndirectosMovimientoDetalle beyond the generic DAO. It
 * adds two single-movement lookups, a list lookup, and a method that builds a query string from a
 * list of parameters.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Interface que define las operaciones de persistencia para <see cref="CostoDirectosIndirectosMovimientoDetalle"/>.
    /// </summary>
    public interface ICostoDirectosIndirectosMovimientoDetalleDAO : IGenericDAO<CostoDirectosIndirectosMovimientoDetalle, int>
    {
        CostoDirectosIndirectosMovimientoDetalle BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal(int idEmpresa, int idSucursal, DateTime fecha, int folio);
        CostoDirectosIndirectosMovimientoDetalle BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursalFecha(int idEmpresa, int idSucursal, DateTime fecha);
        /// <summary>
        /// This overload shares its name with the first lookup but takes an int idCostoDI in place
        /// of the date and folio, and returns a list rather than one movement.
        /// </summary>
        List<CostoDirectosIndirectosMovimientoDetalle> BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal(int idEmpresa, int idSucursal, int idCostoDI);

        string ObtenerQueryParaListaMovimientosCostosIndirectosconParametros(List<object> parametros);

    }
}

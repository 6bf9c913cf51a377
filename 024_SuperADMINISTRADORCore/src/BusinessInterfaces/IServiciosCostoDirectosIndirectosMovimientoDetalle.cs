/*
 * Declares the contract for direct and indirect cost movement details keyed by int, with lookups
 * by company and branch, next-key generation and a parameterised list query.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCostoDirectosIndirectosMovimientoDetalle : IGenericServices<CostoDirectosIndirectosMovimientoDetalle, int>
    {
       CostoDirectosIndirectosMovimientoDetalle BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal(int idEmpresa, int idSucursal, DateTime fecha, int folio);
       /// <summary>
       /// This overload differs from the one above by taking idCostoDI in place of date and folio,
       /// and it returns a list rather than a single record.
       /// </summary>
       List<CostoDirectosIndirectosMovimientoDetalle> BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal(int idEmpresa, int idSucursal, int idCostoDI);
       int ObtenerClaveSiguienteMovimientoCostoIndirecto(int idEmpresa, int idSucursal);
       /// <summary>
       /// Filters arrive as an untyped List&lt;object&gt;, so the caller must supply the values in
       /// the order the implementation reads them.
       /// </summary>
       List<CostoDirectosIndirectosMovimientoDetalle> ObtenerListaMovimientosCostosIndirectosParametros(List<object> parametros);
    }
}

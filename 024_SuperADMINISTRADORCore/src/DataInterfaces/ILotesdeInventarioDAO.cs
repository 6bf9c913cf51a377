/*
 * Data-access contract for LotesdeInventario with an int key. It covers lookups of available
 * lotes, searches by identificador or id, and verifier report queries.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface ILotesdeInventarioDAO : IGenericDAO<LotesdeInventario, int>
    {
        /// <summary>
        /// OrdenPresentar defaults to FechaCaducidad. tipoSaldo is a plain int here, while the next
        /// method takes enumTipoSaldoLotes.
        /// </summary>
        List<LotesdeInventario> ObtenerLotesDisponiblesPorEmpresaSucursalCuentaArticulo(Int32 idEmpresa, Int32 idSucursal, Int32 claveCuentaInventario, String claveArticulo, int tipoSaldo, enumOrdenadoLotesDisponibles OrdenPresentar = enumOrdenadoLotesDisponibles.FechaCaducidad);
        /// <summary>
        /// idEmpresa and idSucursal are strings here. Articles and cuentas arrive as a list of
        /// ProduccionInsumos, so one call can cover several articles.
        /// </summary>
        List<LotesdeInventario> ObtenerLotesPorEmpresaSucursalCuentaArticulo(String idEmpresa, String idSucursal, List<ProduccionInsumos> articulosCuentas, enumTipoSaldoLotes tipoSaldo);

        List<LotesdeInventario> BuscarLotedeInventarioporIdentificador(String identificador);

        IList<object> ObtenerLotesInventarioVerificador(string fInicio, string fFin, string where, string orderBy, bool fechasCaducidad = false, enumTipoSaldoLotes tipoSaldo = enumTipoSaldoLotes.Todos);
        /// <summary>
        /// Takes the same inputs as ObtenerLotesInventarioVerificador except tipoSaldo, but returns
        /// a string instead of rows.
        /// </summary>
        string ObtenerLotesInventarioVerificadorSQL(string fInicio, string fFin, string where, string orderBy, bool fechasCaducidad = false);

        List<LotesMovimientosDetalle> ObtenerLotesporIdMovimientoInventarioDetalle(Int64 idMID);

        /// <summary>
        /// Takes a single Int32 id, yet returns a List.
        /// </summary>
        List<LotesdeInventario> BuscarLotedeInventarioporId(Int32 id);

        IList<object> ObtenerLotesInventarioVerificadorDesdeArrayList(System.Collections.ArrayList lista);
    }
}

/*
 * Builds the article list for a physical inventory count, with stock and cost. It first looks up
 * the company and branch relation ids in tblSucursales from the requested ids, then hands them and
 * every filter to _DAO to get the listing query. That query runs on the current transaction, the
 * transaction is rolled back, and each result row is mapped by column position into an
 * ArticuloExistencia. SoloIdsNumericos cleans the comma-separated id lists before they are put
 * into the relation lookup.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using VelleLio.Base.View;
using System.Data.SqlClient;
using System.Data;
using System;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {
        /// <summary>
        /// Returns an empty list when the listing query yields no rows. soloArticulosConExistencia
        /// is applied here, after mapping, and is not passed to the query builder.
        /// </summary>
        public List<ArticuloExistencia> ObtenerListadoParaTomadeInventarioFisicoConExistenciayCostoPorParametros(int tipoExistencias, string idEmpresa, string idSucursal,
                            string idCuentaInventario, string linea, string subLinea, string idArticulo, string categoriaArticulo,
                            int ordenadoPrimeroPor, int ordenadoDespuesPor1, int ordenadoDespuesPor2, string proveedorArticulo, bool soloArticulosenlaSucursal, bool soloArticulosConExistencia)
        {

            List<ArticuloExistencia> lstExistencia = new List<ArticuloExistencia>();



            // Both services are looked up by name in the Spring context on every call.
            IApplicationContext iApp = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)((Spring.Objects.Factory.IObjectFactory)iApp).GetObject("ServiciosBaseDatos");
            IServiciosSucursal _service = (IServiciosSucursal)((Spring.Objects.Factory.IObjectFactory)iApp).GetObject("ServiciosSucursal");
            // Both queries below run on this transaction.
            SqlTransaction mytransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Both ids stay 0 when no branch row matches or the columns are null or empty, and
            // they are passed to the query builder as 0 in that case.
            int idrelaciónSucursal = 0, idrelacionEmpresa = 0;
            // String.Split returns at least one element for any non-null string, so this lookup
            // runs whenever idSucursal is given.
            if (idSucursal.Split(',').Length > 0)
            {
                string query = "";

                // Without idEmpresa the lookup filters by branch id alone. Both lists go through
                // SoloIdsNumericos, so "3, x,5" becomes "3,5".
                if (!string.IsNullOrEmpty(idEmpresa))
                    query = string.Format("select idRelacionEmpresa, idRelacionSucursal from tblSucursales where idEmpresa in ({0})  and id in ({1}) ", SoloIdsNumericos(idEmpresa), SoloIdsNumericos(idSucursal));
                else
                    query = string.Format("select idRelacionEmpresa, idRelacionSucursal from tblSucursales where  id in ({0}) ", SoloIdsNumericos(idSucursal));
                                    
                

                DataTable datatableRelaciones = serviciosBaseDatos.ObtenerDataTable(mytransaction, query);
                // Only the first row is read, even when several branches match the list.
                if (datatableRelaciones.Rows.Count > 0)
                {
                    if (datatableRelaciones.Rows[0][0] != System.DBNull.Value)
                        if (!string.IsNullOrEmpty(datatableRelaciones.Rows[0][0].ToString()))
                            idrelacionEmpresa = int.Parse(datatableRelaciones.Rows[0][0].ToString());

                    if (datatableRelaciones.Rows[0][1] != System.DBNull.Value)
                        if (!string.IsNullOrEmpty(datatableRelaciones.Rows[0][1].ToString()))
                            idrelaciónSucursal = int.Parse(datatableRelaciones.Rows[0][1].ToString());
                }
            }

            // The relation ids from the lookup are passed as the last two arguments, after the
            // user filters.
            string query1 = _DAO.ObtenerQueryParaListadoParaTomadeInventarioFisicoConExistenciayCostoPorParametros(tipoExistencias,
                idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, idArticulo, categoriaArticulo, ordenadoPrimeroPor, ordenadoDespuesPor1, ordenadoDespuesPor2, proveedorArticulo, soloArticulosenlaSucursal,
                idrelacionEmpresa, idrelaciónSucursal);
            DataTable dataTableExistencias = serviciosBaseDatos.ObtenerDataTable(mytransaction, query1);
            // The rollback comes after both reads. The mapping below only uses the already loaded
            // DataTable.
            NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
            if (dataTableExistencias.Rows.Count > 0)
            {
                foreach (DataRow item in dataTableExistencias.Rows)
                {
                    ArticuloExistencia o_ArticuloExistencia = new ArticuloExistencia();
                    // Columns are read by position, so the order of the query built by _DAO must
                    // match these indexes. Columns 0, 2, 4 and 18 must hold integers, or int.Parse
                    // throws.
                    o_ArticuloExistencia.IdEmpresaClave = int.Parse(item[0].ToString());
                    o_ArticuloExistencia.IdEmpresaNombre = item[1].ToString();

                    o_ArticuloExistencia.IdSucursalClave = int.Parse(item[2].ToString());
                    o_ArticuloExistencia.IdSucursalNombre = item[3].ToString();

                    o_ArticuloExistencia.IdCuentaInventarioClave = int.Parse(item[4].ToString());
                    o_ArticuloExistencia.IdCuentaInventarioNombre = item[5].ToString();

                    // A DataRow indexer returns DBNull rather than null for SQL NULL.
                    // DBNull.ToString() is empty, so the IsNullOrEmpty test is what skips missing
                    // values here.
                    if (item[16] != null)
                        if (!string.IsNullOrEmpty(item[16].ToString()))
                            o_ArticuloExistencia.idLinea = int.Parse(item[16].ToString());

                    if (item[6] != null)
                        if (!string.IsNullOrEmpty(item[6].ToString()))
                            o_ArticuloExistencia.LineaClave = int.Parse(item[6].ToString());

                    if (item[7] != null)
                        if (!string.IsNullOrEmpty(item[7].ToString()))
                            o_ArticuloExistencia.LineaNombre = item[7].ToString();

                    if (item[8] != null)
                        if (!string.IsNullOrEmpty(item[8].ToString()))
                            o_ArticuloExistencia.LineaImpresion = item[8].ToString();

                    if (item[10] != null)
                        if (!string.IsNullOrEmpty(item[10].ToString()))
                            o_ArticuloExistencia.LineaImpresionNombre = item[10].ToString();

                    // When column 6 gave no line key, the print line takes its place. For example,
                    // with column 6 empty, column 8 "12" and column 10 "X", LineaClave becomes 12
                    // and LineaNombre becomes "X", and both print fields are cleared. Column 8
                    // must then hold an integer.
                    if (o_ArticuloExistencia.LineaClave == 0)
                    {
                        o_ArticuloExistencia.LineaClave = int.Parse(item[8].ToString());
                        o_ArticuloExistencia.LineaNombre = o_ArticuloExistencia.LineaImpresionNombre;
                        o_ArticuloExistencia.LineaImpresion = "";
                        o_ArticuloExistencia.LineaImpresionNombre = "";

                    }


                    o_ArticuloExistencia.CategoriaClave = int.Parse(item[18].ToString());
                    o_ArticuloExistencia.CategoriaNombre = item[19].ToString();

                    o_ArticuloExistencia.ArticuloClave = item[11].ToString();
                    o_ArticuloExistencia.ArticuloNombre = item[12].ToString();
                    o_ArticuloExistencia.UnidadMedidaAbreviada = item[17].ToString();
                    o_ArticuloExistencia.Existencia = decimal.Parse(item[13].ToString());

                    // With negative stock, Costo and Importe are set to 0 and columns 14 and 15
                    // are not parsed.
                    if (o_ArticuloExistencia.Existencia < 0)
                    {
                        o_ArticuloExistencia.Costo = 0;
                        o_ArticuloExistencia.Importe = 0;
                    }
                    else
                    {
                        o_ArticuloExistencia.Costo = decimal.Parse(item[14].ToString());
                        o_ArticuloExistencia.Importe = decimal.Parse(item[15].ToString());
                    }

                    // The length checks let queries that return fewer columns still map. The
                    // barcode comes from column 20 only when it is present.
                    if (item.ItemArray.Length >= 21)
                        if (item[20] != System.DBNull.Value)
                            if (!string.IsNullOrEmpty(item[20].ToString()))
                                o_ArticuloExistencia.CodigodeBarras = item[20].ToString();

                    // Column 22 is applied first and column 21 afterwards, so a non-empty column
                    // 21 overwrites it. Column 22 is kept only when column 21 is null or empty.
                    if (item.ItemArray.Length >= 23)
                    {
                        if (item[22] != System.DBNull.Value)
                            if (!string.IsNullOrEmpty(item[22].ToString()))
                                o_ArticuloExistencia.Ubicaciones = item[22].ToString();

                        if (item[21] != System.DBNull.Value)
                            if (!string.IsNullOrEmpty(item[21].ToString()))
                                o_ArticuloExistencia.Ubicaciones = item[21].ToString();
                    }

                    // This drops only rows whose stock is exactly zero. Rows with negative stock
                    // are kept.
                    if (soloArticulosConExistencia)
                    {
                        if (o_ArticuloExistencia.Existencia != 0)
                            lstExistencia.Add(o_ArticuloExistencia);
                    }
                    else
                    {
                        lstExistencia.Add(o_ArticuloExistencia);
                    }
                }
            }




            return lstExistencia;
        }

        /// <summary>
        /// Keeps only entries that parse as long and rewrites each one from the parsed value, so "
        /// 007" becomes "7". Null or empty input is returned unchanged. If no entry parses, the
        /// result is an empty string.
        /// </summary>
        private static string SoloIdsNumericos(string ids)
        {
            if (string.IsNullOrEmpty(ids))
                return ids;

            List<string> idsValidos = new List<string>();
            foreach (string id in ids.Split(','))
            {
                long valor;
                if (long.TryParse(id.Trim(), out valor))
                    idsValidos.Add(valor.ToString());
            }
            return string.Join(",", idsValidos.ToArray());
        }
    }
}

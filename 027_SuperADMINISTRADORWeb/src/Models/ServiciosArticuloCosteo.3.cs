/*
 * Builds the stock-on-hand (existence) list for a report. The method first resolves services from
 * the Spring context and takes one current transaction, which every later database call shares. It
 * then works out whether inventory costing is average or kardex, reads the user's permitted
 * branches, and asks `_DAO` for the report SQL. Each result row is flattened into a "~"-joined
 * string, and rows can be filtered by branch permission. A global setting decides whether zero
 * rows are kept. `_DAO` turns the strings into `ArticuloExistencia` objects, and the method
 * re-sorts them in memory by the requested key and direction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using Spring.Context.Support;
using System.Data;
using System.ServiceModel;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {

        /// <summary>
        /// Most filter arguments pass straight to the SQL builder. `ordenEspecialCantidadImporte`
        /// (1–6) together with `orderByy` (1–4) picks an in-memory sort. Any other combination,
        /// including the default 0, keeps the order the DAO returned. `existenciaSucursalesEnCA`
        /// set to true turns off the per-branch permission filter.
        /// </summary>
        public List<ArticuloExistencia> ObtenerListadeExistenciasPorParametros(string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo, bool asc = true, string idCategoria = "", int orderByy = 1, string _proveedorAsignado = "", int ordenEspecialCantidadImporte = 0, string nombreArticulo = "", string todasLasLineas = "", string tipoArticulo = "", bool existenciaSucursalesEnCA = false, bool usarCostosdeReposicion = false, int contenido = 1, bool recortarNombre = false, bool usarCostosdeUltimaCompra = false)
        {
            // Services are looked up by object name in the Spring context. The casts throw if a
            // registered object does not implement the expected interface.
            var contexto = ContextRegistry.GetContext();
            var sbd = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // The same transaction object is passed to `ObtenerDiversos`, `ObtenerDataTable` and
            // `ExecuteScalar` below, so every read runs inside it.
            var currenttransaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var sl = (IServiciosLinea)contexto.GetObject("ServiciosLinea");
            var sci = (IServiciosCuentaInventario)contexto.GetObject("ServiciosCuentaInventario");
            var ListadeExistencias = new List<ArticuloExistencia>();
            var se = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            // The costing type is read for inventory account 0, not for `idCuentaInventario`.
            // Promedio or Kardex sets a flag that goes to both the SQL builder and the row
            // converter.
            var costeo = sci.ObtenerCosteoCuentaInventario(0);
            bool CAkardexPromedio = false;
            if (costeo == enumTipoCosteoArticulo.Promedio || costeo == enumTipoCosteoArticulo.Kardex)
            {
                CAkardexPromedio = true;
            }




            //validamos lo de sucursales con permiso
            int idUsuario = int.Parse(System.Web.HttpContext.Current.Session["idUsuario"].ToString());
            // Defaults to false, so the branch filter stays off when the setting is missing.
            Boolean localesConPersmidso = false;
            // `ObtenerDiversos` returns the configured value, or null when none exists. A value
            // whose string form is not "True" or "False" makes `Convert.ToBoolean` throw a
            // FormatException.
            var diversosSucursalesConPermiso = sbd.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", currenttransaccion);
            if (diversosSucursalesConPermiso != null)
            {
                if (Convert.ToBoolean(diversosSucursalesConPermiso.ToString()) == true)
                {
                    localesConPersmidso = true;
                }
            }
            // Collects the branch ids the current user may see. It is filled even when the filter
            // is off, but only consulted when it is on.
            List<int> ListaSucursalesConPermiso = new List<int>();
            // The integer user id from the session is concatenated into the query text. Column
            // index 2 of each `tblUsuarioSucursales` row is read as the branch id, so that column
            // must parse as an int.
            DataTable permisoSucursal = sbd.ObtenerDataTable(currenttransaccion, "Select * from tblUsuarioSucursales where idUsuario = "+idUsuario.ToString());
            foreach (DataRow row in permisoSucursal.Rows)
            {
                ListaSucursalesConPermiso.Add(int.Parse(row[2].ToString()));
            }


            // The company name comes from the id held by `sm`, not from the `idEmpresa` argument.
            // It is handed to the SQL builder.
            var nombreEmpresa = se.ObtenerNombreEmpresa(int.Parse(sm.idEmpresa));
            // The fixed `true` argument and the costing flag shape the generated query. The other
            // values are the caller's filters passed through unchanged.
            var sql = _DAO.ObtenerQueryParaListadeExistenciasPorParametrosSQL(fechaInicial, tipoExistencias, idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, idArticulo, asc, idCategoria, orderByy, _proveedorAsignado, nombreArticulo, CAkardexPromedio, true, todasLasLineas, tipoArticulo, usarCostosdeReposicion, contenido, usarCostosdeUltimaCompra, nombreEmpresa);

            var dt = sbd.ObtenerDataTable(currenttransaccion, sql);
            ArrayList listaArticulosAgrupada = new ArrayList();
            // Every row becomes one string of its column values joined with "~", in column order.
            // The DAO converter later splits these strings back into fields.
            foreach (DataRow row in dt.Rows)
            {
                string aa = row[1].ToString();
                int id = 1;
                // The branch id is taken from column 35 only when the row has at least 36 columns.
                // Otherwise it defaults to 1. For example, with row[35] = "4" and permitted
                // branches {2, 4}, the row is kept; with a 30-column row and permitted {2, 4}, the
                // row is dropped because branch 1 is not permitted.
                if (row.ItemArray.Length >= 36)
                {
                    id = int.Parse(row[35].ToString());
                }
                // Filtering applies only when the setting is on and the caller did not request the
                // `existenciaSucursalesEnCA` mode. In every other case all rows are kept.
                if (localesConPersmidso == true && existenciaSucursalesEnCA == false) // no sean CA
                {
                    if (ListaSucursalesConPermiso.IndexOf(id) != -1)
                    {
                       // `ToString` on a `DBNull` column yields an empty string, so null fields
                       // become empty segments between the "~" separators.
                       listaArticulosAgrupada.Add(string.Join("~", row.ItemArray.Select(item => item.ToString())));
                    }
                }
                else
                {
                    listaArticulosAgrupada.Add(string.Join("~", row.ItemArray.Select(item => item.ToString())));
                }
            }

            // Reads at most one value of the zero-rows setting, always for company id 1, whatever
            // company the report targets.
            var sqlConfiguracionGlucobal = string.Format("select top 1 valor  FROM tblConfiguracionGlobal " +
                                                   " where idEmpresa = {0} " +
                                                   " and campo like ('DiversosInventariosRegistrosEnCerosEnReportedeExistencias')",
            
                                                 1);
            bool mostrarRegistrosConCeroenReporteExistencias = false;
            var registrosconceroenexistencias = sbd.ExecuteScalar(currenttransaccion, sqlConfiguracionGlucobal);

            // No matching row leaves zero rows hidden (false). A stored value that is not a
            // boolean string throws.
            if (registrosconceroenexistencias != null)
            {
                mostrarRegistrosConCeroenReporteExistencias = Convert.ToBoolean(registrosconceroenexistencias.ToString());
            }


            // The converter receives the flattened strings plus the costing flag, `orderByy`, the
            // zero-rows choice, `contenido` and the name-trimming option. It builds the result
            // objects and replaces the empty list created earlier.
            ListadeExistencias = _DAO.ObtenerListadeExistenciasPorParametros(listaArticulosAgrupada, tipoExistencias, CAkardexPromedio, orderByy, mostrarRegistrosConCeroenReporteExistencias, contenido, recortarNombre);


            var nombreEmpresaImpresion = se.ObtenerNombreEmpresa(int.Parse(sm.idEmpresa));
            // An empty result skips sorting and is returned as is.
            if (ListadeExistencias.Count > 0)
            {
                // Picks the final key and direction: 1 = ascending Existencia, 2 = descending
                // Existencia, 3 = ascending Importe, 4 = descending Importe, 5 = ascending
                // ArticuloNombre, 6 = descending ArticuloNombre. 7 and any other value keep the
                // DAO order.
                switch (ordenEspecialCantidadImporte)
                {
                    case 1:
                        // `orderByy` chooses the grouping key that comes before the final key: 1
                        // LineaImpresion, 2 LineaClave, 3 CategoriaClave. With 4, ProveedorClave
                        // is placed ahead of the inventory account. Any other value leaves the
                        // list unsorted.
                        switch (orderByy)
                        {


                            case 1:
                                // Company, branch, account and line group the rows, and Existencia
                                // sorts within each group. For example, two items in the same
                                // group with Existencia 5 and 2 come out as 2, then 5. LINQ's
                                // OrderBy is stable, so full ties keep the DAO order.
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenBy(p => p.Existencia).ToList();
                                break;
                            case 2:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenBy(p => p.Existencia).ToList();
                                break;
                            case 3:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenBy(p => p.Existencia).ToList();
                                break;

                            case 4:
                                // Here supplier outranks inventory account, so one supplier's
                                // items across accounts stay together within a branch.
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.Existencia).ToList();


                                break;

                        }
                        break;
                    case 2:
                        switch (orderByy)
                        {


                            case 1:
                                // Only the last key is descending. Company, branch, account and
                                // line groups still ascend.
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenByDescending(p => p.Existencia).ToList();
                                break;
                            case 2:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenByDescending(p => p.Existencia).ToList();
                                break;
                            case 3:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenByDescending(p => p.Existencia).ToList();
                                break;

                            case 4:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenByDescending(p => p.Existencia).ToList();


                                break;

                        }
                        break;

                    case 3:
                        switch (orderByy)
                        {


                            case 1:
                                // Same groupings as Existencia, but the final key is the Importe
                                // value.
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenBy(p => p.Importe).ToList();
                                break;
                            case 2:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenBy(p => p.Importe).ToList();
                                break;
                            case 3:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenBy(p => p.Importe).ToList();
                                break;

                            case 4:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.Importe).ToList();


                                break;

                        }
                        break;


                    case 4:
                        switch (orderByy)
                        {


                            case 1:
                                // Largest Importe first within each group.
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenByDescending(p => p.Importe).ToList();
                                break;
                            case 2:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenByDescending(p => p.Importe).ToList();
                                break;
                            case 3:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenByDescending(p => p.Importe).ToList();
                                break;

                            case 4:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenByDescending(p => p.Importe).ToList();

                                break;

                        }
                        break;


                    case 5:
                        switch (orderByy)
                        {


                            case 1:
                                // Names are compared with the default string comparer, which is
                                // culture-sensitive, not ordinal.
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenBy(p => p.ArticuloNombre).ToList();
                                break;
                            case 2:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenBy(p => p.ArticuloNombre).ToList();
                                break;
                            case 3:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenBy(p => p.ArticuloNombre).ToList();
                                break;

                            case 4:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.ArticuloNombre).ToList();

                                break;

                        }
                        break;

                    case 6:
                        switch (orderByy)
                        {


                            case 1:
                                // Reverse alphabetical order within each group, with the group
                                // keys still ascending.
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenByDescending(p => p.ArticuloNombre).ToList();
                                break;
                            case 2:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenByDescending(p => p.ArticuloNombre).ToList();
                                break;
                            case 3:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenByDescending(p => p.ArticuloNombre).ToList();
                                break;

                            case 4:
                                ListadeExistencias = ListadeExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenByDescending(p => p.ArticuloNombre).ToList();

                                break;

                        }
                        break;

                    // Explicitly keeps the order produced by the DAO.
                    case 7:


                        break;

                }
            }
            // Returns the converted list, sorted when a known key combination was requested.
            return ListadeExistencias;
        }


    }
}

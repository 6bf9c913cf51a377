/*
 * Builds the inventory-existence list for a report and optionally re-sorts and enriches it. The
 * DAO first builds a SQL query from the filter parameters, and the query runs on the current
 * transaction. If a configuration value turns on per-user branch filtering, the resulting rows are
 * filtered to the user's permitted branches. Each kept row is flattened into a "~"-joined string,
 * and the DAO parses those strings into ArticuloExistencia objects. The list can then be re-sorted
 * by quantity, amount or name within the requested grouping. Finally every item gets the same
 * maximum conversion count and, where its line is found, its chain of parent lines.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using log4net;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {

    #region ArticuloExistencia

    public List<ArticuloExistencia> ObtenerListadeExistenciasVsMaximosyMinimosPorParametros(string fechaInicial,
        int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea,
        string subLinea, string idArticulo, bool asc = true, string idCategoria = "", int orderByy = 1, string _proveedorAsignado =
            "", int ordenEspecialCantidadImporte = 0, string nombreArticulo = "", string tipoArticulo = "")
    {
        // Each service is fetched by name from the Spring context and cast to its interface, so a
        // missing or differently typed object makes the cast or lookup fail before any query runs.
        // The transaction is taken once and passed to every query below, so all reads share it.
        IApplicationContext contexto = ContextRegistry.GetContext();
        IServiciosBaseDatos _ServiciosBaseDatos =
            (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
        SqlTransaction _transaction =
            NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
        IServiciosLinea _ServiciosLinea = (IServiciosLinea)contexto.GetObject("ServiciosLinea");
        IServiciosCuentaInventario _servicioCuentaInventario =
            (IServiciosCuentaInventario)contexto.GetObject("ServiciosCuentaInventario");
        IServiciosEmpresa _ServiciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
        List<ArticuloExistencia> listaArticulosExis = new List<ArticuloExistencia>();

        // The costing method is read for inventory account 0, not for the idCuentaInventario
        // parameter. Only the PEPSEspecifico and PromedioEspecifico methods set the flag, and both
        // DAO calls receive it.
        enumTipoCosteoArticulo costeoArticulo =
            _servicioCuentaInventario.ObtenerCosteoCuentaInventario(0);

        var ordenEspecialCostoPromedio = false;
        if (costeoArticulo == enumTipoCosteoArticulo.PEPSEspecifico ||
            costeoArticulo == enumTipoCosteoArticulo.PromedioEspecifico)
        {
            ordenEspecialCostoPromedio = true;
        }
        // The user id comes from the web session. A missing or non-numeric session value makes
        // this parse throw.
        var idUsuario = int.Parse(HttpContext.Current.Session["idUsuario"].ToString());

        var filtroSucursalesUsuario = false;
        // A null result leaves branch filtering off. Otherwise the value's text must convert to a
        // boolean, so text other than "true" or "false" makes Convert.ToBoolean throw.
        var sucursalesConsulta = _ServiciosBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", _transaction);
        if (sucursalesConsulta != null)
        {
            if (Convert.ToBoolean(sucursalesConsulta.ToString()))
            {
                filtroSucursalesUsuario = true;
            }
        }
        var sucursalesPermitidas = new List<int>();
        // The permitted branches are loaded even when filtering is off, but they are only
        // consulted when filtroSucursalesUsuario is true.
        DataTable sucursalesDataTable = _ServiciosBaseDatos.ObtenerDataTable(_transaction,
             "Select * from tblUsuarioSucursales where idUsuario = " + idUsuario.ToString());

        foreach (DataRow row in sucursalesDataTable.Rows)
        {
            // Column index 2 of each tblUsuarioSucursales row is read as the branch id and parsed
            // as an integer.
            sucursalesPermitidas.Add(int.Parse(row[2].ToString()));
        }
        var nombreEmpresaConsulta = _ServiciosEmpresa.ObtenerNombreEmpresa(int.Parse(sm.idEmpresa));
        // Most filters pass straight through to the query builder. The fixed literals and the
        // company name resolved from the session's company are extra arguments to the same
        // builder.
        string query = _DAO.ObtenerQueryParaListadeExistenciasPorParametrosSQL(fechaInicial,
            tipoExistencias, idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, idArticulo, asc,
            idCategoria, orderByy, _proveedorAsignado, nombreArticulo, ordenEspecialCostoPromedio, true, "", "", false, 1, false, nombreEmpresaConsulta);
        DataTable consultaListadoExistenciasDT =
            _ServiciosBaseDatos.ObtenerDataTable(_transaction, query);

        System.Collections.ArrayList ArticuloConsultaList = new ArrayList();
        foreach (DataRow row in consultaListadoExistenciasDT.Rows)
        {
            // Rows with fewer than 34 columns count as branch 1. For example, with filtering on
            // and permitted branches {2, 5}, such a row is dropped, while a row whose column 33
            // holds 5 is kept.
            var idSucursalEnconsulta = 1;
            if (row.ItemArray.Length >= 34)
            {
                idSucursalEnconsulta = int.Parse(row[33].ToString());
            }
            if (filtroSucursalesUsuario)
            {
                if (sucursalesPermitidas.IndexOf(idSucursalEnconsulta) != -1)
                {
                    // Each column value is turned into text with ToString and joined with "~". The
                    // DAO's parsing method below works on these strings, not on the DataRows.
                    ArticuloConsultaList.Add(string.Join("~", row.ItemArray.Select(item => item.ToString())));
                }
            }
            else
            {
                ArticuloConsultaList.Add(string.Join("~", row.ItemArray.Select(item => item.ToString())));
            }
        }
        // The strings are parsed into ArticuloExistencia objects in the order they were added.
        // That order is the query's row order minus any rows dropped by the branch filter.
        listaArticulosExis =
            _DAO.ObtenerListadeExistenciasPorParametros(ArticuloConsultaList, tipoExistencias, ordenEspecialCostoPromedio, orderByy, false, 1, false);
       
        // An empty list is returned unchanged. This check also protects the read of the last
        // element further down.
        if (listaArticulosExis.Count > 0)
        {
            // ordenEspecialCantidadImporte picks the final sort key: 1 and 2 sort by Existencia
            // ascending and descending, 3 and 4 by Importe, and 5 and 6 by ArticuloNombre. The
            // default 0, case 7 and any other value keep the DAO's order.
            switch (ordenEspecialCantidadImporte)
            {
                case 1:

                    // orderByy picks the grouping placed ahead of the final key. After company and
                    // branch, 1 uses LineaImpresion, 2 uses LineaClave and 3 uses CategoriaClave,
                    // each after inventory account. 4 puts ProveedorClave before the inventory
                    // account. A value outside 1 to 4 leaves the list unsorted here.
                    switch (orderByy)
                    {
                        case 1:
                            // LINQ OrderBy and ThenBy are stable sorts. Items equal on every key
                            // therefore keep their relative order from the DAO.
                            listaArticulosExis =  listaArticulosExis.OrderBy( p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenBy(p => p.Existencia).ToList();

                            break;
                        case 2:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenBy(p => p.Existencia).ToList();
                            break;
                        case 3:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenBy(p => p.Existencia).ToList();
                            break;
                        case 4:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.Existencia).ToList();
                            break;
                    }
                    break;
                case 2:
                    switch (orderByy)
                    {
                        case 1:
                            // Only the last key is descending. Company, branch, account and line
                            // groups still ascend, so the largest quantities come first within
                            // each line group.
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenByDescending(p => p.Existencia).ToList();
                            break;
                        case 2:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenByDescending(p => p.Existencia).ToList();
                            break;
                        case 3:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenByDescending(p => p.Existencia).ToList();
                            break;
                        case 4:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenByDescending(p => p.Existencia).ToList();
                            break;
                    }
                    break;
                case 3:
                    switch (orderByy)
                    {
                        case 1:
                            // Importe ascending within the same grouping as case 1. For example,
                            // two items in one line group with amounts 10 and 4 end up ordered 4
                            // then 10.
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenBy(p => p.Importe).ToList();
                            break;
                        case 2:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenBy(p => p.Importe).ToList();
                            break;
                        case 3:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenBy(p => p.Importe).ToList();
                            break;
                        case 4:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.Importe).ToList();
                            break;
                    }
                    break;
                case 4:
                    switch (orderByy)
                    {
                        case 1:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenByDescending(p => p.Importe).ToList();
                            break;
                        case 2:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenByDescending(p => p.Importe).ToList();
                            break;
                        case 3:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenByDescending(p => p.Importe).ToList();
                            break;
                        case 4:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenByDescending(p => p.Importe).ToList();
                            break;
                    }
                    break;
                case 5:
                    switch (orderByy)
                    {
                        case 1:
                            // Names are compared with the default string comparer for the current
                            // culture, so ordering can vary with culture settings.
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenBy(p => p.ArticuloNombre).ToList();
                            break;
                        case 2:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenBy(p => p.ArticuloNombre).ToList();
                            break;
                        case 3:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenBy(p => p.ArticuloNombre).ToList();
                            break;
                        case 4:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.ArticuloNombre).ToList();
                            break;
                    }
                    break;
                case 6:
                    switch (orderByy)
                    {
                        case 1:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenByDescending(p => p.ArticuloNombre).ToList();
                            break;
                        case 2:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenByDescending(p => p.ArticuloNombre).ToList();
                            break;
                        case 3:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenByDescending(p => p.ArticuloNombre).ToList();
                            break;
                        case 4:
                            listaArticulosExis = listaArticulosExis.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenByDescending(p => p.ArticuloNombre).ToList();
                            break;
                    }
                    break;
                case 7:
                    break;
            }

            // The value is read from whichever item is last after any re-sort. If the last item
            // holds 3, every item is then set to 3, even items that carried a larger value.
            int maximoIndex = listaArticulosExis[listaArticulosExis.Count - 1].NumeroMaximodeConversiones;
            foreach (ArticuloExistencia arE in listaArticulosExis)
            {
                arE.NumeroMaximodeConversiones = maximoIndex;
                var jerarquiaLinea = new List<Linea>();
                // One FindById call runs per item. When the line is not found, the hierarchy stays
                // empty.
                Linea lineaArticulo = _ServiciosLinea.FindById(arE.idLinea);
                if (lineaArticulo != null)
                {
                    jerarquiaLinea.Add(lineaArticulo);
                    // The list starts with the item's own line and then follows Padre upward until
                    // it reaches null. A line two levels deep therefore gives [line, parent,
                    // root].
                    Linea lineaPadre = lineaArticulo.Padre;
                    while (lineaPadre != null)
                    {
                        jerarquiaLinea.Add(lineaPadre);
                        lineaPadre = lineaPadre.Padre;
                    }
                }
                // ListaLineas is only assigned when at least one line was found. Otherwise it
                // keeps whatever the DAO set.
                if (jerarquiaLinea.Count > 0) {
                    arE.ListaLineas = jerarquiaLinea;
                }
             }

        }
      // The list may be empty. When no special order was requested, it is in the DAO's order with
      // the conversion count and line hierarchy applied.
      return listaArticulosExis;

    }
        #endregion ArticuloExistencia
  }
}

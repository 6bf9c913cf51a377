/*
 * Builds an inventory-stock list by lot or customs entry for a chosen date and filters, and writes
 * it to a CSV count sheet. The method gets a SQL query from `_DAO` and runs it in the current
 * transaction. It can drop rows from branches the session user is not linked to, then has `_DAO`
 * turn the remaining rows into `ArticuloExistencia` objects. It sorts them, adds storage
 * locations, lot expiry dates and the line hierarchy, and writes one numbered CSV row per item.
 * The CSV's relative path is left in the session under "ExportarListaConteoFisico", and the
 * enriched list is returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.IO;
using VelleLio.Base;
using HtmlAgilityPack;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>, IServiciosArticuloCosteo
    {
        /// <summary>
        /// Returns the same list that is exported. Optional parameters default to ascending order,
        /// ordering mode 1 and no special sort (`ordenEspecialCantidadImporte` = 0). `tipoArticulo`
        /// is accepted but not read here.
        /// </summary>
        public List<ArticuloExistencia> ObtenerListadeExistenciasEnKardexLotesyPedimentos(string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo, bool asc = true, string idCategoria = "",int orderByy = 1, string _proveedorAsignado = "", int ordenEspecialCantidadImporte = 0, string nombreArticulo = "", string tipoArticulo = "")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            var ServicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Every later query runs in this one transaction, taken for the session's current
            // database, so reads see the same connection state.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            var servicioLinea = (IServiciosLinea)ctx.GetObject("ServiciosLinea");
            var servicioCuentaInventario = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");

            List<ArticuloExistencia> newLstArticuloExistencias = new List<ArticuloExistencia>();
            List<ArticuloExistencia> newLstArticuloExistenciasFinal = new List<ArticuloExistencia>();
            List<ArticuloExistencia> lstResultados = new List<ArticuloExistencia>();

            // Reads the costing method of inventory account 0 and treats it as the general
            // setting.
            enumTipoCosteoArticulo tipoCosteoArticulo = servicioCuentaInventario.ObtenerCosteoCuentaInventario(0);

            bool _mostrarSaldoslotesPedimentoUbicacion = false;

            // Only lot or customs-entry costing turns on per-lot balances. Any other costing
            // method leaves the flag false, and the DAO calls get false.
            if (tipoCosteoArticulo == enumTipoCosteoArticulo.COSTO_POR_ARTICULO_LOTES || tipoCosteoArticulo == enumTipoCosteoArticulo.COSTO_POR_ARTICULO_PEDIMENTOS)
            {
                _mostrarSaldoslotesPedimentoUbicacion = true;
            }
            // The user id comes from the web session. If "idUsuario" is missing, calling
            // `ToString` on null throws before any query runs.
            int idUsuario = Convert.ToInt32(HttpContext.Current.Session["idUsuario"].ToString());
            bool mostrarInformacionSoloSucursalesconPermiso = false;
            // Reads a general setting by key. When it is absent (null), branch filtering stays off
            // and every returned row is kept.
            var vo = ServicioBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso",transaction);

            if (vo != null)
            {
                // The stored value must parse as a boolean text such as "True" or "False". Any
                // other text makes `Convert.ToBoolean` throw.
                mostrarInformacionSoloSucursalesconPermiso = Convert.ToBoolean(vo.ToString());
            }
            var lstIdsSucursales = new List<int>();
            // Loads the branches linked to the user. Their ids are always collected, even when the
            // filter setting is off.
            var dtsucursalesUsuario = ServicioBaseDatos.ObtenerDataTable(transaction, "Select * from tblUsuarioSucursales where idUsuario = " + idUsuario.ToString());

            foreach (DataRow rowSr in dtsucursalesUsuario.Rows)
            {
                // Column index 2 of `tblUsuarioSucursales` is read as the branch id. This relies
                // on the table's column order because the query selects `*`.
                lstIdsSucursales.Add(Convert.ToInt32(rowSr[2].ToString()));
            }

            // Keeps the caller's line value, then blanks `linea` so the DAO gets an empty line
            // parameter. The real value goes in through the later `lineaReal` argument instead.
            var lineaReal = linea;
            linea = "";

            // Passes the per-lot balance flag and a constant `true` to the query builder. The
            // trailing empty string is passed as is.
            string query = _DAO.ObtenerQueryParaListadeExistenciasLotesPedimentosPorParametrosSQL(fechaInicial, tipoExistencias, idEmpresa, idSucursal,
                                                     idCuentaInventario, linea, subLinea,
                                                     idArticulo,asc,idCategoria, orderByy, _proveedorAsignado ,nombreArticulo, _mostrarSaldoslotesPedimentoUbicacion, true, lineaReal, "");


            
          
            string consecutivoInicio;

            
            // The raw result set; each row is reduced to a delimited string below before the DAO
            // parses it.
            DataTable dt = ServicioBaseDatos.ObtenerDataTable(transaction, query);

            ArrayList lstArticuloExistencias = new ArrayList();

            // Each row becomes one "~"-joined string of all its column values in order. The DAO
            // must split on "~" to rebuild the fields.
            foreach (DataRow row in dt.Rows)
            {
                consecutivoInicio = row[1].ToString();

                int _idSucursal = 1;

                // Column 2 is read as the row's branch. Result sets with fewer than three columns
                // default to branch 1 for the permission check.
                if(row.ItemArray.Length >= 3)
                {
                    _idSucursal = Convert.ToInt32(row[2].ToString());
                }

                // With filtering on, a row is kept only if its branch is in the user's list. For
                // example, with user branches [1, 3], a row for branch 2 is dropped.
                if (mostrarInformacionSoloSucursalesconPermiso)
                {
                    if (lstIdsSucursales.IndexOf(_idSucursal) != -1)
                    {
                        // `ToString` on a `DBNull` column yields an empty string, so null columns
                        // become empty fields between the "~" separators.
                        lstArticuloExistencias.Add(String.Join("~", row.ItemArray.Select(item => item.ToString())));
                    }
                }
                else
                {
                    lstArticuloExistencias.Add(String.Join("~", row.ItemArray.Select(item => item.ToString())));
                }



            }
            // The DAO builds typed stock items from the joined strings, using the same balance
            // flag and ordering mode. The final `false` argument is passed as a constant.
            newLstArticuloExistencias = _DAO.ObtenerListadeExistenciasPorParametrosLotes(lstArticuloExistencias, tipoExistencias, _mostrarSaldoslotesPedimentoUbicacion, orderByy,false);



            #region Ordenacion Especial
            // An empty result skips sorting and enrichment. The CSV below is still written, with
            // only its header row.
            if (newLstArticuloExistencias.Count > 0)
            {
                /*
                 Ordenacion especial para ordenar por cantidad o importe primero y luego adentro el orden normal
                 */
                switch (ordenEspecialCantidadImporte)
                {
                    // Mode 0 keeps the order produced by the DAO.
                    case 0: //No use orden especial
                        break;
                    case 1: //mostrar las existencias de menor a mayor tanto en articulos como en los lotes 
                        // Every special sort first groups by company, then branch. For `orderByy`
                        // 1 to 3 it then groups by inventory account and the chosen grouping key.
                        // Values of `orderByy` outside 1 to 4 leave the list unchanged.
                        switch (orderByy)
                        {
                            case 1: //ORDERNAR POR ARTICULO
                                // Within each company, branch, account and printed line, items go
                                // by ascending stock. For example, stocks 5, 2, 9 in one group
                                // become 2, 5, 9.
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenBy(p => p.Existencia).ToList();
                                break;
                            case 2: //ORDERNAR POR LINEA
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenBy(p => p.Existencia).ToList();
                                break;
                            case 3: //ORDENAR POR CATEGORIA
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenBy(p => p.Existencia).ToList();
                                break;
                            case 4: //ORDENAR POR PROVEEDOR
                                // The provider ordering puts provider ahead of inventory account,
                                // unlike the other three groupings.
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.Existencia).ToList();
                                break;
                        }
                        break;
                    case 2: //mostrar las existencias de mayor a menor tanto en articulos como en los lotes
                        switch (orderByy)
                        {
                            case 1: //ORDERNAR POR ARTICULO
                                // Same grouping as mode 1 but stock descends: 5, 2, 9 becomes 9,
                                // 5, 2.
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenByDescending(p => p.Existencia).ToList();
                                break;
                            case 2: //ORDERNAR POR LINEA
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenByDescending(p => p.Existencia).ToList();
                                break;
                            case 3: //ORDENAR POR CATEGORIA
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenByDescending(p => p.Existencia).ToList();
                                break;
                            case 4: //ORDENAR POR PROVEEDOR
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenByDescending(p => p.Existencia).ToList();
                                break;
                        }
                        break;

                    case 3: //mostrar los articulos en costo de menor a mayor tanto en articulos como en los lotes 
                        switch (orderByy)
                        {
                            case 1: //ORDERNAR POR ARTICULO
                                // Modes 3 and 4 sort by `Importe` (amount) instead of stock
                                // quantity, ascending here and descending in mode 4.
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenBy(p => p.Importe).ToList();
                                break;
                            case 2: //ORDERNAR POR LINEA
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenBy(p => p.Importe).ToList();
                                break;
                            case 3: //ORDENAR POR CATEGORIA
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenBy(p => p.Importe).ToList();
                                break;
                            case 4: //ORDENAR POR PROVEEDOR
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.Importe).ToList();
                                break;
                        }
                        break;
                    case 4: //mostrar los articulos en costo de mayor a menor tanto en articulos como en los lotes
                        switch (orderByy)
                        {
                            case 1: //ORDERNAR POR ARTICULO
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenByDescending(p => p.Importe).ToList();
                                break;
                            case 2: //ORDERNAR POR LINEA
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenByDescending(p => p.Importe).ToList();
                                break;
                            case 3: //ORDENAR POR CATEGORIA
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenByDescending(p => p.Importe).ToList();
                                break;
                            case 4: //ORDENAR POR PROVEEDOR
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenByDescending(p => p.Importe).ToList();
                                break;
                        }
                        break;

                    case 5: //por el nombre del articulo
                        switch (orderByy)
                        {
                            case 1: //ORDERNAR POR ARTICULO
                                // Modes 5 and 6 sort by article name within the group. Name
                                // comparison uses the default string comparer, so it follows
                                // current-culture rules.
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenBy(p => p.ArticuloNombre).ToList();
                                break;
                            case 2: //ORDERNAR POR LINEA
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenBy(p => p.ArticuloNombre).ToList();
                                break;
                            case 3: //ORDENAR POR CATEGORIA
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenBy(p => p.ArticuloNombre).ToList();
                                break;
                            case 4: //ORDENAR POR PROVEEDOR
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.ArticuloNombre).ToList();
                                break;
                        }
                        break;
                    case 6: //por el nombre del articulo pero orden inverso
                        switch (orderByy)
                        {
                            case 1: //ORDERNAR POR ARTICULO
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenByDescending(p => p.ArticuloNombre).ToList();
                                break;
                            case 2: //ORDERNAR POR LINEA
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenByDescending(p => p.ArticuloNombre).ToList();
                                break;
                            case 3: //ORDENAR POR CATEGORIA
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenByDescending(p => p.ArticuloNombre).ToList();
                                break;
                            case 4: //ORDENAR POR PROVEEDOR
                                newLstArticuloExistencias = newLstArticuloExistencias.OrderBy(p => p.IdEmpresaClave).ThenBy(p => p.IdSucursalClave).ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenByDescending(p => p.ArticuloNombre).ToList();
                                break;
                        }
                        break;
                    // Mode 7, like any mode number not listed, leaves the order unchanged.
                    case 7:
                        break;
                }
                
                // Taken from the last item after sorting and copied onto every item below, so all
                // rows share one conversion-column count. The list is non-empty here because of
                // the guard above.
                int NumeroMaximodeConversiones = newLstArticuloExistencias[newLstArticuloExistencias.Count -1].NumeroMaximodeConversiones;
                
                #region Agregar la ultima informacion de los articulos

                var servicioLocalizacionArticulo = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");


                // Loads every article location in all companies and branches at once. Null
                // locations become empty strings, and column 4 is the branch key.
                DataTable dt1 = servicioLocalizacionArticulo.ObtenerDataTable(transaction, " select l.idEmpresa,l.idSucursal,l.idArticulo,isnull(l.localizacion,''),suc.clave  from tblLocalizacionesArticulos l inner join tblSucursales suc on suc.id = l.idSucursal");

                var lstlocalizaciones = new List<LocalizacionArticulo>();

                foreach (DataRow row in dt1.Rows)
                {
                    // Each location keeps branch id and key; the match further down compares the
                    // location's branch `Id` against the item's `IdSucursalClave`.
                    lstlocalizaciones.Add(new LocalizacionArticulo()
                    {
                        Empresa = new EmpresaDTO() { Id = Convert.ToInt32(row[0]) },
                        Sucursal = new SucursalDTO() { Id =Convert.ToInt32(row[1]),Clave= Convert.ToInt32(row[4]) },
                        Articulo = new ArticuloServicio() { Id = Convert.ToInt32(row[2]) },
                        Localizacion = row[3].ToString()
                    });
                }



                // Loads every inventory lot with its branch and account keys. `distinct` removes
                // repeated rows, and the rows come ordered by branch key, account key, article and
                // lot identifier.
                DataTable dt2 = servicioLocalizacionArticulo.ObtenerDataTable(transaction, " select distinct li.idEmpresa,li.idSucursal,suc.clave,li.idCuentaInventario,ci.clave,li.idArticulo,li.identificador,li.fechaCaducidad" +
                "    from tblLotesdeInventario li" +
                "  inner join tblSucursales suc on suc.id = li.idSucursal" +
                "  inner join tblCuentasInventario ci on ci.id = li.idCuentaInventario" +
                "  order by  suc.clave,ci.clave,li.idArticulo,li.identificador ");


                var lstLotes = new List<LotesdeInventario>();

                foreach (DataRow row in dt2.Rows)
                {
                    var l = new LotesdeInventario()
                    {
                        Empresa = new EmpresaDTO() { Id = Convert.ToInt32(row[0]) },
                        Sucursal = new SucursalDTO() { Id = Convert.ToInt32(row[1]), Clave = Convert.ToInt32(row[2]) },
                        CuentaInventario = new CuentaInventarioDTO() { Id = Convert.ToInt32(row[3]), Clave = Convert.ToInt32(row[4]) },
                        Articulo = new ArticuloDTO() { Id = Convert.ToInt64(row[5]) },
                        Identificador = row[6].ToString()
                    };

                    // A null expiry date is left unset instead of being converted, since
                    // `Convert.ToDateTime` cannot take `DBNull`.
                    if(row[7].GetType() != typeof(System.DBNull))
                    {
                        l.FechaCaducidad = Convert.ToDateTime(row[7]);
                    }

                   

                    lstLotes.Add(l);
                }

                // Enrichment scans the full location and lot lists for each item, so the work
                // grows with items times lots.
                foreach (var ae in newLstArticuloExistencias) //Metemos el saldo de los articulos a utilizar todo tipo de exportaciones
                {
                    // Article ids are compared as text against `ArticuloClave`, so the key must
                    // hold the bare numeric id with no padding.
                    var lstUbicaciones = lstlocalizaciones.Where(x => x.Sucursal.Id == ae.IdSucursalClave && x.Empresa.Id == ae.IdEmpresaClave && x.Articulo.Id.ToString() == ae.ArticuloClave).ToList();
                    if(!string.IsNullOrEmpty (ae.LotesIndentificador))
                    {
                        // Lot matching uses account key, branch key, company id, article id and
                        // lot identifier. It runs only for items that have a lot identifier.
                        var lote = lstLotes.Where(x => x.CuentaInventario.Clave == ae.IdCuentaInventarioClave && x.Sucursal.Clave == ae.IdSucursalClave && x.Empresa.Id == ae.IdEmpresaClave && x.Articulo.Id.ToString() == ae.ArticuloClave && x.Identificador == ae.LotesIndentificador).ToList();
                        if (lote.Count > 0)
                        {
                            // The first match's expiry date is used. With no match, the item keeps
                            // whatever date the DAO set.
                            ae.FechaCaducidad = lote[0].FechaCaducidad;
                        }
                    }
                    

                    // When an article has several locations in the branch, only the first one
                    // returned is shown.
                    if (lstUbicaciones.Count > 0)
                    {
                        ae.Ubicaciones = lstUbicaciones[0].Localizacion;
                    }



                    // Overwrites each item's value with the one taken from the last sorted item.
                    ae.NumeroMaximodeConversiones = NumeroMaximodeConversiones;

                    //Metemos la llave de Linea Rapida
                    List<Linea> lista = new List<Linea>();
                    // Looks up the item's line by id. A null result leaves `ListaLineas` as the
                    // DAO set it.
                    var linean = servicioLinea.FindById(ae.idLinea);
                    if (linean != null)
                    {
                        lista.Add(linean);

                        // Climbs parent links until a line has no parent. The list goes from the
                        // item's own line up to the root, for example [sub-line, line, family].
                        while (linean.Padre != null && linean != null)
                        {
                            linean = linean.Padre;

                            if (linean != null)
                                lista.Add(linean);
                        }
                    }


                    // Assigned only when a line was found, so items without a line keep their
                    // prior value.
                    if (lista.Count > 0)
                    {
                        ae.ListaLineas = lista;
                    }

                }

                #endregion

            }





            #endregion
            
          



            #region EXPORTAR

            // A new GUID names each export, so concurrent requests write separate files.
            string nuevoNombreArchivo2 = Guid.NewGuid().ToString();
            string settingsFileName2 = string.Format("{0}{1}{2}.csv", AppDomain.CurrentDomain.BaseDirectory.ToString(), "RespaldoBD\\", nuevoNombreArchivo2);
            // The session keeps this relative path with a forward slash, while the file is written
            // under the application's base directory with a backslash.
            string settingsFileName2Split = string.Format("{0}{1}.csv", "RespaldoBD/", nuevoNombreArchivo2);

            
            int contadorMarbete = 1;

            // `FileMode.Create` overwrites any file with the same name. The RespaldoBD folder must
            // already exist, or opening the stream throws.
            using (var sw2 = new FileStream(settingsFileName2, FileMode.Create))
            using (var csservidor2 = new StreamWriter(sw2, System.Text.Encoding.GetEncoding("Windows-1252")))
            {
                // Windows-1252 encoding is used, so characters outside that code page are not
                // written as-is.
                csservidor2.WriteLine("Marbete,Fam-Linea,ClaveArt,Descripcion,Lote,Cantidad,Primer,Segundo,Diferencia,Caducidad,Observaciones,Ubicacion");

                foreach (ArticuloExistencia resultado2 in newLstArticuloExistencias)
                {

                    // Text fields are wrapped in double quotes so commas in names do not split
                    // columns. Quantity and the five empty count columns (Primer, Segundo,
                    // Diferencia, Caducidad, Observaciones) are left unquoted. The expiry date is
                    // not written to the Caducidad column.
                    csservidor2.WriteLine(string.Format("{0},\"{1}\",\"{2}\",\"{3}\",\"{4}\",{5},{6},{7},{8},{9},{10},\"{11}\"",
                                                      contadorMarbete,
                                                      resultado2.LineaImpresion,
                                                      resultado2.ArticuloClave,
                                                      resultado2.ArticuloNombre,
                                                      resultado2.LotesIndentificador, 
                                                      resultado2.LotesSaldo,
                                                      "",
                                                      "",
                                                      "",
                                                      "",
                                                      "",
                                                      resultado2.Ubicaciones

                                                      ));
                    // Tag numbers run 1, 2, 3 in list order, so the sort above decides which item
                    // gets which tag.
                    contadorMarbete++;
                }

                csservidor2.Close();
            }

            // The file's relative path is stored in the session so a later request can serve the
            // download; each call replaces the previous path.
            HttpContext.Current.Session["ExportarListaConteoFisico"] = settingsFileName2Split;

            #endregion

            // Returns the sorted, enriched list, or an empty list when nothing matched.
            return newLstArticuloExistencias;
        }

    }

}

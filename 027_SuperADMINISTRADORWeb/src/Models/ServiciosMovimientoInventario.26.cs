/*
 * Reads and adjusts the supplier kardex table, tblKardexProveedor, with raw SQL. The readers build
 * lists of KardexProveedor: a report in detailed or grouped form, the exits recorded in the red
 * that still have no supplier, the ids of those same exits, and a single row looked up by id. The
 * writer takes an entry with quantity, finds the oldest unassigned red exit for the same company,
 * branch, inventory account and article, and charges that exit to the entry's supplier. When the
 * exit is larger than the entry, it splits the exit and saves the uncovered rest as a new
 * unassigned row. Every query gets ServiciosBaseDatos from the Spring context and passes it the
 * current transaction from NHibernateHelper together with the SQL text. Filter values sent by
 * callers pass through SoloIds or EscaparTexto before they are concatenated into that text.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Data;
using System.Collections.Generic;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context.Support;
using Spring.Context;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        #region -LISTADOS O CONSULTAS-

        /// <summary>
        /// Keeps only digits, commas and whitespace, so an id list can be placed inside an SQL in
        /// (...) clause as is; for example "3, 5;x" becomes "3, 5". Null stays null.
        /// </summary>
        private static string SoloIds(string valor)
        {
            return valor == null ? null : Regex.Replace(valor, @"[^0-9,\s]", string.Empty);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// "O'B" becomes "O''B". Null stays null.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Builds the supplier kardex report for a date range. Each id argument may hold a
        /// comma-separated list, and an empty or null one drops that filter. aDetalle selects one
        /// row per kardex movement, and mostrarProveedor then changes only the sort order. Without
        /// aDetalle, movements are summed per company, branch, account, article and supplier. Both
        /// shapes return the same 24 columns, so a single loop maps every row; an empty result
        /// gives an empty list.
        /// </summary>
        public List<KardexProveedor> ObtenerListadoKardexdeProveedorconMID(string fechaInicial, string fechaFinal, string idEmpresa, 
            string idSucursal, string idCuentaInventario, string idProveedor, string idArticulo, bool aDetalle, bool mostrarProveedor)
        {
            //OBTENGO EL CONTEXTO
            IApplicationContext ctx = ContextRegistry.GetContext();
            //RECUPERO EL SERVICIOS
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The transaction is handed to ObtenerDataTable together with the finished SQL,
            // further down.
            SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var serviciosConceptoEntradaSalida = (IServiciosConceptoEntradaSalida)ctx.GetObject("ServiciosConceptoEntradaSalida");
            var serviciosKardexProveedor = (IServiciosKardexProveedor)ctx.GetObject("ServiciosKardexProveedor");
            List<KardexProveedor> Lista = new List<KardexProveedor>();
            string queryListado = string.Empty;
            // Used only by the grouped query. It drops groups whose total exits equal their total
            // entries. For example, 8 in and 3 out is kept with Existencia 5, while 5 in and 5 out
            // is dropped.
            string having = " having  (sum(kpe.cantidadSalida)- sum(kpe.cantidadEntrada) <> 0) ";
            // Also used only by the grouped query; it lists every non-aggregated column of that
            // select, supplier key and name included.
            string group = @"  group by emp.clave, emp.nombre,suc.clave, suc.nombre,cui.clave, cui.nombre,art.clave, art.nombre,pro.clave, pro.nombre   ";
            // Style 112 of convert renders the movement date as an eight-digit year-month-day
            // text, so fechaInicial and fechaFinal must use that same form for the text comparison
            // in between to select the right days. Both bounds are inclusive.
            string querywhere = " where " +
                                  " (convert(varchar,kpe.fecha,112) between '" + EscaparTexto(fechaInicial) + "' and " +
                                  " '" + EscaparTexto(fechaFinal) + "') " ;

            // Each optional filter is appended only when its argument has text. The list passes
            // through SoloIds, so it can only contribute digits, commas and spaces.
            if (!string.IsNullOrEmpty(idEmpresa))
            {
                querywhere += @"  and emp.Id in (" + SoloIds(idEmpresa) + ")";
            }
            if (!string.IsNullOrEmpty(idSucursal))
            {
                querywhere += @"  and suc.Id in (" + SoloIds(idSucursal) + ")";
            }
            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                querywhere += @"  and cui.Id in (" + SoloIds(idCuentaInventario) + ")";
            }
            if (!string.IsNullOrEmpty(idArticulo))
            {
                querywhere += @"  and art.Id in (" + SoloIds(idArticulo) + ")";
            }

            if (!string.IsNullOrEmpty(idProveedor))
            {
                querywhere += @"  and pro.Id in (" + SoloIds(idProveedor) + ")";
            }


            // The detailed queries return real movement data: date, cancel date, document series
            // and folio, concept, movement key, and the series and folio of the entry each exit
            // consumed. The grouped query fills those same positions with null, '' or 0
            // placeholders, so the column indexes read below are the same in every mode.
            if (aDetalle)
            {
                //Kardex Proveedor Detallado
                if (mostrarProveedor)
                {
                    // The left joins keep movements that have no supplier or no linked entry. kpea
                    // is the kardex row named in idEntradaAfecta, and midea is that row's document
                    // detail. The isnull wrappers turn a missing supplier or link into 0 or '', so
                    // the parsing below still succeeds on those rows.
                    queryListado = string.Format(@" select "+
                                   " emp.clave, emp.nombre," +
                                   "suc.clave, suc.nombre," +
                                   "cui.clave, cui.nombre," +
                                   "isnull(pro.clave,0) proClave, isnull(pro.nombre,'') proNombre," +
                                   "art.clave, art.nombre, "+
                                   "kpe.fecha, kpe.fechaCancelado,"+
                                   "mid.comprobanteSerie, "+
                                   "mid.comprobanteFolio, "+
                                   "kpe.cantidadEntrada, "+
                                   "kpe.cantidadSalida, "+
                                   "kpe.existencia, "+
                                   " kpe.id, "+
                                   "isnull(kpe.idEntradaAfecta,0) , "+
                                   "isnull(midea.comprobanteSerie,''), "+
                                   "isnull(midea.comprobanteFolio,0) , "+                             
                                   "ces.clave, ces.nombre, mii.clave" +                                    
                                   " from tblKardexProveedor kpe "+
                                   " inner join  tblArticulos art on art.id = kpe.idArticulo " +
                                   " inner join tblMovimientosInventariosDetalle mid on mid.id = kpe.idMovimientoInventarioDetalle " +
                                   " inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida " +
                                   " inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento " +
                                   " inner join tblEmpresas emp on emp.id = kpe.idEmpresa " +
                                   " inner join tblSucursales suc on suc.id  = kpe.idSucursal " +
                                   " inner join tblCuentasInventario cui on cui.id = kpe.idCuentaInventario " +
                                   " left join tblProveedores pro on pro.id = kpe.idProveedor " +
                                   " left join tblKardexProveedor kpea on kpea.id = kpe.idEntradaAfecta " +
                                   " left join tblMovimientosInventariosDetalle midea on midea.id = kpea.idMovimientoInventarioDetalle " +
                                   querywhere + " order by  emp.clave,suc.clave, cui.clave,art.clave,pro.clave,pro.nombre,kpe.fecha asc " +
                                   @"  ");

                }
                else
                {
                    // This query matches the previous one, except that the order skips the
                    // supplier columns and sorts each article's movements by date alone.
                    queryListado = string.Format(@" select " +
                                   " emp.clave, emp.nombre," +
                                   "suc.clave, suc.nombre," +
                                   "cui.clave, cui.nombre," +
                                   "isnull(pro.clave,0) proClave, isnull(pro.nombre,'') proNombre," +
                                   "art.clave, art.nombre, " +
                                   "kpe.fecha, kpe.fechaCancelado," +
                                   "mid.comprobanteSerie, " +
                                   "mid.comprobanteFolio, " +
                                   "kpe.cantidadEntrada, " +
                                   "kpe.cantidadSalida, " +
                                   "kpe.existencia, " +
                                   " kpe.id, " +
                                   "isnull(kpe.idEntradaAfecta,0) , " +
                                   "isnull(midea.comprobanteSerie,''), " +
                                   "isnull(midea.comprobanteFolio,0) , " +                                    
                                   "ces.clave, ces.nombre, mii.clave" +                                   
                                   " from tblKardexProveedor kpe " +
                                   " inner join  tblArticulos art on art.id = kpe.idArticulo " +
                                   " inner join tblMovimientosInventariosDetalle mid on mid.id = kpe.idMovimientoInventarioDetalle " +
                                   " inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida " +
                                   " inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento " +
                                   " inner join tblEmpresas emp on emp.id = kpe.idEmpresa " +
                                   " inner join tblSucursales suc on suc.id  = kpe.idSucursal " +
                                   " inner join tblCuentasInventario cui on cui.id = kpe.idCuentaInventario " +
                                   " left join tblProveedores pro on pro.id = kpe.idProveedor " +
                                   " left join tblKardexProveedor kpea on kpea.id = kpe.idEntradaAfecta " +
                                   " left join tblMovimientosInventariosDetalle midea on midea.id = kpea.idMovimientoInventarioDetalle " +
                                   querywhere + " order by  emp.clave,suc.clave, cui.clave,art.clave,  kpe.fecha asc " +
                                   @"  ");
                }

            }
            else
            {
                //Kardex Proveedor Concentrado
                queryListado = string.Format(@" select " +
                               " emp.clave, emp.nombre," +
                               "suc.clave, suc.nombre," +
                               "cui.clave, cui.nombre," +
                               "isnull(pro.clave,0) proClave, isnull(pro.nombre,'') proNombre," +
                               "art.clave, art.nombre, " +
                               " null,null,'',0," +
                               "sum(kpe.cantidadEntrada), "+
                               "sum(kpe.cantidadSalida), "+
                               "(sum(kpe.cantidadEntrada)- sum(kpe.cantidadSalida)) as Existencia " +
                               ",0,0,'',0,0,'',0"+
                               " from tblKardexProveedor kpe " +                              
                               " inner join  tblArticulos art on art.id = kpe.idArticulo " + 
                               " inner join tblMovimientosInventariosDetalle mid on mid.id = kpe.idMovimientoInventarioDetalle " +  
                               " inner join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida " +                                
                               " inner join tblMovimientosInventarios mii on mii.id = mid.idMovimiento " +
                               " inner join tblEmpresas emp on emp.id = kpe.idEmpresa " +
                               " inner join tblSucursales suc on suc.id  = kpe.idSucursal " +
                               " inner join tblCuentasInventario cui on cui.id = kpe.idCuentaInventario " +
                               " left join tblProveedores pro on pro.id = kpe.idProveedor " +                               
                               @"  " +
                               " "+  querywhere + group + having +
                               "  order by  emp.clave,suc.clave, cui.clave,art.clave, pro.clave" +
                               "  ");
            }

            // Column map shared by all three queries: 0-9 hold the keys and names of company,
            // branch, account, supplier and article. 10-11 hold the dates, 12-13 the series and
            // folio, and 14-16 the entry, exit and balance. 18-20 hold the consumed entry's id,
            // series and folio, and 21-23 hold the concept key and name and the movement key.
            DataTable dtListado = serviciosBaseDatos.ObtenerDataTable(transaction, queryListado);

            //Construyo La Lista de Kardex Proveedor
            if (dtListado.Rows.Count > 0)
            {
                // Debido a la cantidad de items a retornar se ocupa el forech por que general el listado según el orden del dtListado

                foreach (DataRow dtRenglon in dtListado.Rows)
                {

                    // Rows are added in the order the query returned them, so the list keeps the
                    // sort order chosen above.
                    var KEP = new KardexProveedor();
                    KEP.Empresa = new EmpresaDTO() { Clave = int.Parse(dtRenglon[0].ToString()), Nombre = dtRenglon[1].ToString() };
                    KEP.Sucursal = new SucursalDTO() { Clave = int.Parse(dtRenglon[2].ToString()), Nombre = dtRenglon[3].ToString() };
                    KEP.CuentaInventario = new CuentaInventario() { Clave = int.Parse(dtRenglon[4].ToString()), Nombre = dtRenglon[5].ToString() };
                    // A movement with no supplier arrives as key 0 with an empty name, so
                    // Proveedor is never null here.
                    KEP.Proveedor = new ProveedorDTO() { Clave = int.Parse(dtRenglon[6].ToString()), Nombre = dtRenglon[7].ToString() };
                    // The article key is kept as text, unlike the other keys, which are parsed as
                    // integers.
                    KEP.ArticuloServicio = new ArticuloDTO() { Clave = dtRenglon[8].ToString().ToString(), Nombre = dtRenglon[9].ToString() };

                    // Grouped rows carry null in the date column, and ToString of that null gives
                    // an empty string. Those rows get the current time as a placeholder date.
                    if (string.IsNullOrEmpty(dtRenglon[10].ToString()))
                    {
                        KEP.Fecha = DateTime.Now;
                    }
                    else
                    {
                        KEP.Fecha = Convert.ToDateTime(dtRenglon[10].ToString());
                    }

                    // An empty cancel date means the movement was not cancelled, so the property
                    // stays null.
                    if (string.IsNullOrEmpty(dtRenglon[11].ToString()))
                    {
                        KEP.FechaCancelado = null;
                    }
                    else
                    {
                        KEP.FechaCancelado = Convert.ToDateTime(dtRenglon[11].ToString());
                    }

                    // In grouped rows the series, folio, concept and movement key are the
                    // placeholders '', 0 and 0, which parse without error.
                    KEP.MovimientoInventarioDetalle = new MovimientoInventarioDetalle()
                    {
                        ComprobanteSerie = dtRenglon[12].ToString(),
                        ComprobanteFolio = long.Parse(dtRenglon[13].ToString()),
                        ConceptoEntradaSalida = new ConceptoEntradaSalida() { Clave = int.Parse(dtRenglon[21].ToString()), Nombre = dtRenglon[22].ToString() },
                        MovimientoInventario = new MovimientoInventario(){Clave = int.Parse(dtRenglon[23].ToString())}
                    };
                    // In grouped rows these three values are the sums from the group, with
                    // Existencia computed as entries minus exits.
                    KEP.CantidadEntrada = decimal.Parse(dtRenglon[14].ToString());
                    KEP.CantidadSalida = decimal.Parse(dtRenglon[15].ToString());
                    KEP.Existencia = decimal.Parse(dtRenglon[16].ToString());


                    // Id is 0 when the movement consumed no entry; the series and folio are then
                    // '' and 0 from the isnull wrappers.
                    KEP.EntradaAfecta = new KardexProveedorAfecta()
                    {
                        Id = long.Parse(dtRenglon[18].ToString()),
                        MovimientoInventarioDetalle = new MovimientoInventarioDetalle() { ComprobanteSerie = dtRenglon[19].ToString(), ComprobanteFolio = long.Parse(dtRenglon[20].ToString()) }
                    };

                    Lista.Add(KEP);
                }
            }
            return Lista;
        }


        /// <summary>
        /// Método que regresa un listado de las salidas que en su registro en el Kardex no tienen Proveedor Asignado
        /// </summary>
        /// <param name="tipo">1 Una empresa y articulo, 2 Empresa, sucursal y articulo, 3 Empresa, sucursal, cuenta de inventario y articulo</param>
        public List<KardexProveedor> ObtenerListaSalidasSinProveedorAsignado(int idEmpresa = 0,int idSucursal = 0,int idCuentaInventario = 0, int idProveedor = 0, long idArticulo = 0, int tipo = 3)
        {
            //OBTENGO EL CONTEXTO
            IApplicationContext ctx = ContextRegistry.GetContext();
            //RECUPERO EL SERVICIOS
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The method's idProveedor argument is not used by any of the queries.
            SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Starts as an empty table, so a tipo other than 1, 2 or 3 runs no query and returns
            // an empty list.
            DataTable dt = new DataTable();

            List<KardexProveedor> Lista = new List<KardexProveedor>();

            // Every branch selects rows with no supplier, zero entry, positive exit and negative
            // running balance. These are exits recorded while stock was below zero. tipo only
            // decides how many of the keys must match as well.
            switch (tipo)
            {
                // Matches on company and article only, across all branches and accounts.
                case 1: //un articulo
                    // The integer arguments are formatted directly into the SQL text. The order
                    // ends with fecha, so within one key the oldest exit comes first.
                    dt = serviciosBaseDatos.ObtenerDataTable(transaction, string.Format(@"  select " +
                                                                                         " idEmpresa," +
                                                                                         "idSucursal, " +
                                                                                         "idCuentaInventario, " +
                                                                                         "idProveedor, " +
                                                                                         "idArticulo, " +
                                                                                         "fecha, " +
                                                                                         "cantidadEntrada, " +
                                                                                         "cantidadSalida, " +
                                                                                         "existencia," +
                                                                                         "id " +
                       " from tblKardexProveedor kp " +
                       " where ( idproveedor is null and cantidadEntrada = 0 and " +
                       " cantidadSalida > 0 and " +
                       " existencia <0 ) " +
                       " and " +
                       "  idEmpresa = {0} and idArticulo = {1} " +
                       " Order by idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo,fecha " +
                       "  ", idEmpresa, idArticulo));
                    break;

                // Adds the branch to the match.
                case 2: // una empresa sucursal y articulo
                    dt = serviciosBaseDatos.ObtenerDataTable(transaction, string.Format(@"  select " +
                                                                                        " idEmpresa," +
                                                                                        "idSucursal, " +
                                                                                        "idCuentaInventario, " +
                                                                                        "idProveedor, " +
                                                                                        "idArticulo, " +
                                                                                        "fecha, " +
                                                                                        "cantidadEntrada, " +
                                                                                        "cantidadSalida, " +
                                                                                        "existencia," +
                                                                                        "id " +
                       " from tblKardexProveedor kp " +
                       " where ( idproveedor is null and cantidadEntrada = 0 and " +
                       " cantidadSalida > 0 and " +
                       " existencia <0 ) " +
                       " and " + 
                       "  idEmpresa = {0} and idSucursal = {1} and idArticulo = {2} " +
                       " Order by idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo,fecha " +
                       "  ", idEmpresa,idSucursal, idArticulo));
                    break;

                // Adds the branch and the inventory account to the match. This is the default
                // value of tipo.
                case 3: // una empresa sucursal CI y articulo
                    dt = serviciosBaseDatos.ObtenerDataTable(transaction, string.Format(@" select " +
                                                                                        " idEmpresa," + 
                                                                                        "idSucursal, " +
                                                                                        "idCuentaInventario, " +
                                                                                        "idProveedor, " +
                                                                                        "idArticulo, " + 
                                                                                        "fecha, " + 
                                                                                        "cantidadEntrada, " +
                                                                                        "cantidadSalida, " +
                                                                                        "existencia," +
                                                                                        "id " +
                       " from tblKardexProveedor kp " +
                       " where ( idproveedor is null and cantidadEntrada = 0 and " +
                       " cantidadSalida > 0 and " +
                       " existencia <0 ) " +
                       " and " + 
                       "  idEmpresa = {0} and idSucursal = {1} and idCuentaInventario = {2} and idArticulo = {3} " +
                       " Order by idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo,fecha " +
                       "  ", idEmpresa, idSucursal, idCuentaInventario, idArticulo));
                    break;
            }

            // Only ids are filled on the related objects; keys and names are not loaded.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    KardexProveedor KEP = new KardexProveedor();

                    KEP.Empresa = new EmpresaDTO() { Id = int.Parse(dr[0].ToString())};
                    KEP.Sucursal = new SucursalDTO() { Id = int.Parse(dr[1].ToString()) };
                    KEP.CuentaInventario = new CuentaInventario() { Id = int.Parse(dr[2].ToString()) };
                    // The where clause requires a null supplier, so Proveedor is expected to be
                    // null on every row returned.
                    KEP.Proveedor = string.IsNullOrEmpty(dr[3].ToString()) ? null : new ProveedorDTO() { Id = int.Parse(dr[3].ToString()) };
                    KEP.ArticuloServicio = new ArticuloDTO() { Id = int.Parse(dr[4].ToString())};
                    KEP.Fecha = Convert.ToDateTime(dr[5].ToString());
                    // Quantity and id columns that are null in the table map to 0 and do not make
                    // the parse fail.
                    KEP.CantidadEntrada = string.IsNullOrEmpty(dr[6].ToString()) ? 0 : decimal.Parse(dr[6].ToString());
                    KEP.CantidadSalida = string.IsNullOrEmpty(dr[7].ToString()) ? 0 : decimal.Parse(dr[7].ToString());
                    KEP.Existencia = string.IsNullOrEmpty(dr[8].ToString()) ? 0 : decimal.Parse(dr[8].ToString());
                    KEP.Id = string.IsNullOrEmpty(dr[9].ToString()) ? 0 : long.Parse(dr[9].ToString());
               
                    Lista.Add(KEP);                    
                }
            }

            // Rows stay in the query order, oldest first within each key.
            return Lista; 
        }

        /// <summary>
        /// Loads one kardex row by its id with the same column layout as the unassigned-exit list.
        /// It returns null when no row has that id. GenerarPagodeSalidasEnRojoSinProveedor calls it
        /// as a fallback when the NHibernate load yields null.
        /// </summary>
        public KardexProveedor ObtenerKardexProveedorPorId(long id)
        {
            //OBTENGO EL CONTEXTO
            IApplicationContext ctx = ContextRegistry.GetContext();
            //RECUPERO EL SERVICIOS
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The transaction is passed to ObtenerDataTable along with the query.
            SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dt = new DataTable();

            KardexProveedor KEP = new KardexProveedor();


            // The id is formatted straight into the where clause; the order by has no effect on a
            // single-row result.
            dt = serviciosBaseDatos.ObtenerDataTable(transaction, string.Format(@" select " +
                                                                                " idEmpresa," +
                                                                                "idSucursal, " +
                                                                                "idCuentaInventario, " +
                                                                                "idProveedor, " +
                                                                                "idArticulo, " +
                                                                                "fecha, " +
                                                                                "cantidadEntrada, " +
                                                                                "cantidadSalida, " +
                                                                                "existencia," +
                                                                                "id " +
                      " from tblKardexProveedor kp " +
                      " where " +
                      "  id = {0} " +
                      " Order by idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo,fecha " +
                      "  ", id));

            

            // When the table has no row, KEP keeps its default Id of 0, which the check below
            // treats as not found.
            if (dt.Rows.Count > 0)
            {
                // Only the first row is read.
                var dr = dt.Rows[0];                

                KEP.Empresa = new EmpresaDTO() { Id = int.Parse(dr[0].ToString()) };
                KEP.Sucursal = new SucursalDTO() { Id = int.Parse(dr[1].ToString()) };
                KEP.CuentaInventario = new CuentaInventario() { Id = int.Parse(dr[2].ToString()) };
                KEP.Proveedor = string.IsNullOrEmpty(dr[3].ToString()) ? null : new ProveedorDTO() { Id = int.Parse(dr[3].ToString()) };
                KEP.ArticuloServicio = new ArticuloDTO() { Id = int.Parse(dr[4].ToString()) };
                KEP.Fecha = Convert.ToDateTime(dr[5].ToString());
                KEP.CantidadEntrada = string.IsNullOrEmpty(dr[6].ToString()) ? 0 : decimal.Parse(dr[6].ToString());
                KEP.CantidadSalida = string.IsNullOrEmpty(dr[7].ToString()) ? 0 : decimal.Parse(dr[7].ToString());
                KEP.Existencia = string.IsNullOrEmpty(dr[8].ToString()) ? 0 : decimal.Parse(dr[8].ToString());
                KEP.Id = string.IsNullOrEmpty(dr[9].ToString()) ? 0 : long.Parse(dr[9].ToString());
            }

            // Id 0 stands for not found, so callers get null instead of an empty object.
            if (KEP.Id != 0)
            {
                return KEP;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Método que regresa un listado de las salidas que en su registro en el Kardex no tienen Proveedor Asignado (ssolo regresa el id del kardex proveedor)
        /// </summary>
        /// <param name="tipo">1 Una empresa y articulo, 2 Empresa, sucursal y articulo, 3 Empresa, sucursal, cuenta de inventario y articulo</param>
        public List<long> ObtenerListaIdsSalidasSinProveedorAsignado(int idEmpresa = 0, int idSucursal = 0, int idCuentaInventario = 0, int idProveedor = 0, long idArticulo = 0, int tipo = 3)
        {
            //OBTENGO EL CONTEXTO
            IApplicationContext ctx = ContextRegistry.GetContext();
            //RECUPERO EL SERVICIOS
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // This query returns the same rows as ObtenerListaSalidasSinProveedorAsignado but only
            // their ids. Callers can then load each row themselves.
            SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // An unknown tipo leaves this table empty and returns an empty list.
            DataTable dt = new DataTable();

            List<long> Lista = new List<long>();

            // The filter and the oldest-first order are the same as in
            // ObtenerListaSalidasSinProveedorAsignado. The first id is therefore the earliest
            // unassigned red exit for the key.
            switch (tipo)
            {
                // Matches on company and article only.
                case 1: //un articulo
                    dt = serviciosBaseDatos.ObtenerDataTable(transaction, string.Format(@"  select " +                                                                                         
                                                                                         "id " +
                       " from tblKardexProveedor kp " +
                       " where ( idproveedor is null and cantidadEntrada = 0 and " +
                       " cantidadSalida > 0 and " +
                       " existencia <0 ) " +
                       " and " +
                       "  idEmpresa = {0} and idArticulo = {1} " +
                       " Order by idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo,fecha " +
                       "  ", idEmpresa, idArticulo));
                    break;

                case 2: // una empresa sucursal y articulo
                    dt = serviciosBaseDatos.ObtenerDataTable(transaction, string.Format(@"  select " +
                                                                                        "id " +
                       " from tblKardexProveedor kp " +
                       " where ( idproveedor is null and cantidadEntrada = 0 and " +
                       " cantidadSalida > 0 and " +
                       " existencia <0 ) " +
                       " and " +
                       "  idEmpresa = {0} and idSucursal = {1} and idArticulo = {2} " +
                       " Order by idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo,fecha " +
                       "  ", idEmpresa, idSucursal, idArticulo));
                    break;

                // Matches on company, branch, account and article.
                case 3: // una empresa sucursal CI y articulo
                    dt = serviciosBaseDatos.ObtenerDataTable(transaction, string.Format(@" select " +                                                                                        
                                                                                        "id " +
                       " from tblKardexProveedor kp " +
                       " where ( idproveedor is null and cantidadEntrada = 0 and " +
                       " cantidadSalida > 0 and " +
                       " existencia <0 ) " +
                       " and " +
                       "  idEmpresa = {0} and idSucursal = {1} and idCuentaInventario = {2} and idArticulo = {3} " +
                       " Order by idEmpresa,idSucursal, idCuentaInventario, idProveedor, idArticulo,fecha " +
                       "  ", idEmpresa, idSucursal, idCuentaInventario, idArticulo));
                    break;
            }

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // A null id becomes 0. The caller skips the NHibernate load for a 0 id.
                    var id = string.IsNullOrEmpty(dr[0].ToString()) ? 0 : long.Parse(dr[0].ToString());                    
                    Lista.Add(id);
                }
            }

            // Ids stay in query order, earliest exit first.
            return Lista;
        }




        /// <summary>
        /// Método que genera los pagos de salidas en Rojo de las entradas (o despues de un inventario fisico inicial), asigna salidas en negrtivo dadas las características naturales de estos movimientos
        /// </summary>
        public void GenerarPagodeSalidasEnRojoSinProveedor(KardexProveedor KEPs, int idEmpresa = 0, int idSucursal = 0, int idCuentaInventario = 0, int idProveedor = 0, long idArticulo = 0, int tipo = 3)
        {
            
            // Charges an entry, KEPs, to the earliest red exit that has no supplier. The exit is
            // found with the tipo 3 filter, whatever the tipo argument says, so company, branch,
            // account and article must all be given. The exit gets the entry's supplier and a link
            // to the entry's id. If the exit is larger than the entry quantity, it is reduced to
            // that quantity, and the rest is saved as a new unassigned exit. KEPs.Existencia is
            // lowered to match, and KEPs is saved.
            IApplicationContext ctx = ContextRegistry.GetContext();

            // This service persists both the exit rows and the entry.
            var serviciosKardexProveedor = (IServiciosKardexProveedor)ctx.GetObject("ServiciosKardexProveedor");


            // The id list is ordered oldest first, so the first element is the exit that gets
            // charged.
            var lista = ObtenerListaIdsSalidasSinProveedorAsignado(idEmpresa, idSucursal, idCuentaInventario, idProveedor, idArticulo, 3);

            
            // Nothing is written when the entry is null, has no positive quantity, or no
            // unassigned red exit exists.
            if (KEPs != null)
            {
                if (KEPs.CantidadEntrada > 0)
                {
                    if (lista.Count > 0) //si existen salidas asigna
                    {
                        // This is the part of the entry quantity still available to cover exits.
                        decimal pagoresiduo = KEPs.CantidadEntrada;
                        

                        // Both branches below end with break, so each call handles only the first
                        // id in the list.
                        foreach (var SS in lista)
                        {
                            var KEP = new KardexProveedor();
                            var id = SS;                            

                            // The row is loaded through the current NHibernate session, so the
                            // Update calls below act on that session's entity.
                            if (id != 0)
                            {
                                KEP = VelleLio.Base.Data.NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<KardexProveedor>(id);
                            }
                            // If the session load yields null, the row is read with plain SQL
                            // instead.
                            if (KEP == null) KEP = ObtenerKardexProveedorPorId(SS);

                            var SalidaSAfecta = KEP;

                            // Covered case: the exit fits in the entry. For example, an entry of
                            // 10 and an exit of 4 assigns the whole exit to the supplier and
                            // leaves pagoresiduo at 6.
                            if (SalidaSAfecta.CantidadSalida <= pagoresiduo)
                            {
                                SalidaSAfecta.Proveedor = KEPs.Proveedor;                                
                                // The link stores only the entry's kardex id; the report later
                                // reads this as idEntradaAfecta.
                                SalidaSAfecta.EntradaAfecta = new KardexProveedorAfecta(){Id = KEPs.Id};
                                serviciosKardexProveedor.Update(SalidaSAfecta);
                                pagoresiduo = pagoresiduo - SalidaSAfecta.CantidadSalida;                                
                                // The entry's balance goes down by the quantity it has just
                                // covered.
                                KEPs.Existencia -= SalidaSAfecta.CantidadSalida; //actulizo existencia
                                break;
                            }
                            else
                            {

                                // Split case: the exit is larger than the entry. For example, an
                                // entry of 10 against an exit of 15 turns the original row into an
                                // exit of 10 for the supplier and saves a new unassigned exit of
                                // 5.
                                var CantidadSalidaAfectada = SalidaSAfecta.CantidadSalida;                                
                                    SalidaSAfecta.Proveedor = KEPs.Proveedor;                                
                                    SalidaSAfecta.EntradaAfecta = new KardexProveedorAfecta(){Id = KEPs.Id};
                                    // The original row keeps only the portion the entry covers.
                                    SalidaSAfecta.CantidadSalida = pagoresiduo;
                                    serviciosKardexProveedor.Update(SalidaSAfecta);
                                    
                                
                                // This leaves the uncovered quantity, 15 - 10 = 5 in the example.
                                CantidadSalidaAfectada -= pagoresiduo;

                                pagoresiduo = 0;
                                // The whole entry is now used up, so its balance is set to 0
                                // before the remainder is subtracted below.
                                KEPs.Existencia = 0; //actulizo existencia
                                

                                // The new row holds the uncovered rest of the exit. It has no
                                // supplier and no linked entry, so a later call can pick it up as
                                // an unassigned exit again.
                                var SalidaSObrante = new KardexProveedor();


                                // Company and branch come from the arguments; the account, detail,
                                // article and date are copied from the split exit.
                                SalidaSObrante.Empresa = new EmpresaDTO(){Id = idEmpresa};
                                SalidaSObrante.Sucursal = new SucursalDTO(){Id = idSucursal};
                                SalidaSObrante.CuentaInventario = new CuentaInventario() { Id = SalidaSAfecta.CuentaInventario.Id };                                
                                SalidaSObrante.MovimientoInventarioDetalle = SalidaSAfecta.MovimientoInventarioDetalle;
                                SalidaSObrante.Proveedor = null;
                                // Resets the parameter to 0 before the existence lookup below, so
                                // that lookup is made with supplier 0.
                                idProveedor = 0;
                                SalidaSObrante.ArticuloServicio = SalidaSAfecta.ArticuloServicio;
                                SalidaSObrante.Fecha = SalidaSAfecta.Fecha;
                                SalidaSObrante.CantidadEntrada = 0;
                                // pagoresiduo is already 0 here, so the subtraction on the next
                                // statement leaves the looked-up existence unchanged.
                                SalidaSObrante.CantidadSalida = CantidadSalidaAfectada;

                                //OBTENGO LA EXISTENCIA ACTULIZADA

                                SalidaSObrante.Existencia = this.ObtenerExistenciaEmpresaSucursalCuentaInventarioProveedorArticulo(idEmpresa, idSucursal, idCuentaInventario, idProveedor, idArticulo, 3) - pagoresiduo;                                
                                SalidaSObrante.EntradaAfecta = null;

                                // Starting from 0, this leaves the entry's balance at minus the
                                // uncovered rest, -5 in the example.
                                KEPs.Existencia = KEPs.Existencia - CantidadSalidaAfectada; //actulizo existencia 

                                // Save inserts the remainder as a new row; the reduced original
                                // was written above with Update.
                                serviciosKardexProveedor.Save(SalidaSObrante);

                                pagoresiduo = 0;

                                
                                // The entry is exhausted, so no other exit could be covered.
                                break;
                            }

                        }
                        // Writes the adjusted Existencia of the entry. This only runs when at
                        // least one unassigned exit was found.
                        serviciosKardexProveedor.Update(KEPs);
                    }
                }
                
            }
        }

        #endregion





    }

}

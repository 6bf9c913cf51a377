/*
 * Data access for ArticuloCosteo inventory costing rows, scoped by company, branch, inventory
 * account and article, built on NHibernate criteria and HQL against the current session. Private
 * projection helpers turn a caller-built criteria into lightweight objects, indexing each result
 * row by the position of its projected property. Query methods find outflow rows (zero
 * CantidadCargo) that have no costing link yet, and some return the equivalent raw SQL text for
 * the caller to run instead of executing it. The kardex cleanup runs a fixed chain of bulk updates
 * that detach references, then deletes the matching rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;
using NHibernate;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, long>,
        IArticuloCosteoDAO
    {

        /// <summary>
        /// Projects thirteen properties and rebuilds a full ArticuloCosteo from each row, also
        /// copying each related DTO's Clave into the matching flat property.
        /// </summary>
        private List<ArticuloCosteo> EjecutarCriteriaSimple(ICriteria criteria)
        {

            // Adds the ART alias to the caller's criteria, which therefore must not already define
            // that alias; CreateAlias joins with an inner join, so rows without an Articulo are
            // left out.
            criteria.CreateAlias("Articulo", "ART");
            // The order of properties in this projection list fixes the indexes p[0] to p[12] read
            // below, so the two lists must be changed together.
            var returnMassive = criteria
                  .SetProjection(Projections.ProjectionList()
                  .Add(Projections.Property("Id"))
                  .Add(Projections.Property("IdEmpresa"))
                  .Add(Projections.Property("IdSucursal"))
                  .Add(Projections.Property("IdCuentaInventario"))
                  .Add(Projections.Property("Articulo"))
                  .Add(Projections.Property("CantidadCargo"))
                  .Add(Projections.Property("CantidadAbono"))
                  .Add(Projections.Property("Costo"))
                  .Add(Projections.Property("Fecha"))
                  .Add(Projections.Property("Existencia"))
                  .Add(Projections.Property("CostoFinal"))
                  .Add(Projections.Property("CosteoAfecta"))
                  .Add(Projections.Property("FechaCancelado"))
                  ).List<IList>();

            // Association values arrive as mapped objects and are cast to their DTO types; only
            // CosteoAfecta is null-checked, so a null company, branch, account or article makes
            // the Clave read throw. Numbers go through ToString and decimal.Parse under the same
            // culture, so a value such as 12.5 parses back to 12.5.
            var returnData = returnMassive.Select(p => new ArticuloCosteo()
            {
                Id = long.Parse(p[0].ToString()),
                IdEmpresa = (EmpresaDTO)p[1],
                EmpresaClave = ((EmpresaDTO)p[1]).Clave,
                IdSucursal = (SucursalDTO)p[2],
                SucursalClave = ((SucursalDTO)p[2]).Clave,
                IdCuentaInventario = (CuentaInventarioDTO)p[3],
                CuentaInventarioClave = ((CuentaInventarioDTO)p[3]).Clave,
                Articulo = (ArticuloDTO)p[4],
                ArticuloClave = ((ArticuloDTO)p[4]).Clave,
                CantidadCargo = decimal.Parse(p[5].ToString()),
                CantidadAbono = decimal.Parse(p[6].ToString()),
                Costo = decimal.Parse(p[7].ToString()),
                Fecha = (DateTime)p[8],
                Existencia = decimal.Parse(p[9].ToString()),
                CostoFinal = decimal.Parse(p[10].ToString()),
                CosteoAfecta = (p[11] == null) ? null : (ArticuloCosteoDTO)p[11],
                FechaCancelado = (DateTime?)p[12]
            }).ToList();



            return returnData;
        }

        /// <summary>
        /// Projects only Id, CantidadCargo and CantidadAbono; every other property of the returned
        /// objects keeps its default value.
        /// </summary>
        private List<ArticuloCosteo> EjecutarCriteriaLight(ICriteria criteria)
        {
            var returnMassive = criteria
                  .SetProjection(Projections.ProjectionList()
                  .Add(Projections.Property("Id"))
                  .Add(Projections.Property("CantidadCargo"))
                  .Add(Projections.Property("CantidadAbono"))
                  ).List<IList>();

            var returnData = returnMassive.Select(p => new ArticuloCosteo()
            {
                Id = long.Parse(p[0].ToString()),
                CantidadCargo = decimal.Parse(p[1].ToString()),
                CantidadAbono = decimal.Parse(p[2].ToString()),
            }).ToList();

            return returnData;
        }

        /// <summary>
        /// Same projection as the full variant but without CosteoAfecta, so FechaCancelado moves to
        /// index 11.
        /// </summary>
        private List<ArticuloCosteoFit> EjecutarCriteriaFit(ICriteria criteria)
        {
            var returnMassive = criteria
                  .SetProjection(Projections.ProjectionList()
                  .Add(Projections.Property("Id"))
                  .Add(Projections.Property("IdEmpresa"))
                  .Add(Projections.Property("IdSucursal"))
                  .Add(Projections.Property("IdCuentaInventario"))
                  .Add(Projections.Property("Articulo"))
                  .Add(Projections.Property("CantidadCargo"))
                  .Add(Projections.Property("CantidadAbono"))
                  .Add(Projections.Property("Costo"))
                  .Add(Projections.Property("Fecha"))
                  .Add(Projections.Property("Existencia"))
                  .Add(Projections.Property("CostoFinal"))
                  .Add(Projections.Property("FechaCancelado"))
                  ).List<IList>();

            // The association columns are turned into numeric keys by parsing their ToString text,
            // so int.Parse or long.Parse throws FormatException unless that text is a plain
            // number.
            var returnData = returnMassive.Select(p => new ArticuloCosteoFit()
            {
                Id = long.Parse(p[0].ToString()),
                IdEmpresa = int.Parse(p[1].ToString()),
                IdSucursal = int.Parse(p[2].ToString()),
                IdCuentaInventario = int.Parse(p[3].ToString()),
                Articulo = long.Parse(p[4].ToString()),
                CantidadCargo = decimal.Parse(p[5].ToString()),
                CantidadAbono = decimal.Parse(p[6].ToString()),
                Costo = decimal.Parse(p[7].ToString()),
                Fecha = (DateTime)p[8],
                Existencia = decimal.Parse(p[9].ToString()),
                CostoFinal = decimal.Parse(p[10].ToString()),
                FechaCancelado = (DateTime?)p[11]
            }).ToList();

            return returnData;
        }

        /// <summary>
        /// Fetches every costing row linked to the given movement detail; the id is written into
        /// the HQL text and each result is cast to ArticuloCosteo.
        /// </summary>
        public List<ArticuloCosteo> ObtenerListaArticuloCosteoPorMovInvDet(long idMID)
        {
            var returnData = new List<ArticuloCosteo>();
            var queryString = string.Format("from ArticuloCosteo ac where ac.MovimientoInventarioDetalleAfecta.Id={0}",
                idMID);
            var dataTransfer = FindObjectsByQuery(queryString, 1);
            foreach (var item in dataTransfer)
            {
                returnData.Add((ArticuloCosteo)item);
            }

            return returnData;
        }

        /// <summary>
        /// Returns the rows for a movement detail through the MIDA.Id path, ordered by ascending
        /// Id.
        /// </summary>
        public List<ArticuloCosteo> ObtenerListaArticuloCosteoPorMovInvDetCancelar(long idMID)
        {
            var returnData = new List<ArticuloCosteo>();
            // Flushes first so that changes still pending in the session are written before the
            // criteria query reads the table.
            _sf.GetCurrentSession().Flush();
            var criteria = _sf.GetCurrentSession()
                                    .CreateCriteria(typeof(ArticuloCosteo));

            criteria.Add(Restrictions.Eq("MIDA.Id", idMID));

            criteria.AddOrder(new Order("Id", true));

            returnData = EjecutarCriteria(criteria);
            return returnData;
        }

        /// <summary>
        /// Returns true when at least one non-cancelled outflow row (CantidadCargo 0, CantidadAbono
        /// above 0) with a greater Id exists for the same company, branch, account and article as
        /// the entry; a greater Id stands in for "later".
        /// </summary>
        public bool ExistenSalidasDespuesDeEntrada(ArticuloCosteo Entrada)
        {
            var returnData = false;
            var query = string.Format("select count(ac.Id) from ArticuloCosteo ac where ac.FechaCancelado is null and ac.Id>{0} and ac.IdEmpresa.Id={1} and ac.IdSucursal.Id={2} and ac.IdCuentaInventario.Id={3} and ac.Articulo.Id={4} and ac.CantidadCargo=0 and ac.CantidadAbono>0 ", Entrada.Id, Entrada.IdEmpresa.Id, Entrada.IdSucursal.Id, Entrada.IdCuentaInventario.Id, Entrada.Articulo.Id);

            var dataQuery = FindObjectByQuery(query, new string[] { }, new object[] { });

            // A null result or a count of 0 leaves the answer false; for example, a count of 3
            // converts to 3 and returns true.
            if (dataQuery != null && Convert.ToInt32(dataQuery) > 0)
                returnData = true;

            return returnData;
        }

        /// <summary>
        /// Builds, without running it, the SQL form of the same count over tblArticuloCosteo with a
        /// nolock hint; the article id is compared against the idArticuloServicio column.
        /// </summary>
        public string ExistenSalidasDespuesDeEntradaSQL(ArticuloCosteo Entrada)
        {
            var returnData = string.Format("select count(aco.id) from tblArticuloCosteo aco with(nolock) where aco.fechaCancelado is null and aco.id>{0} and aco.idEmpresa = {1} and aco.idSucursal = {2} and aco.idCuentaInventario  = {3} and aco.idArticuloServicio = {4} and aco.CantidadCargo = 0 and aco.CantidadAbono > 0 ", Entrada.Id, Entrada.IdEmpresa.Id, Entrada.IdSucursal.Id, Entrada.IdCuentaInventario.Id, Entrada.Articulo.Id);
            return returnData;
        }

        public List<ArticuloCosteo> ObtenerSalidasNegativo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, bool asc = true)
        {
            //asc: indica si es orden ascendente o descendente 
            // true -> asc
            // false-> desc

            var criteria = _sf.GetCurrentSession()
                                    .CreateCriteria(typeof(ArticuloCosteo));


            criteria.Add(Restrictions.Eq("IdEmpresa.Id", idEmpresa));
            criteria.Add(Restrictions.Eq("IdSucursal.Id", idSucursal));

            // An idCuentaInventario of 0 drops the account filter, so outflows from every
            // inventory account of the branch are returned.
            if (idCuentaInventario != 0)
                criteria.Add(Restrictions.Eq("IdCuentaInventario.Id", idCuentaInventario));

            criteria.Add(Restrictions.Eq("Articulo.Id", idArticulo));
            // Keeps only outflows that are not yet linked to a costing entry.
            criteria.Add(Restrictions.IsNull("CosteoAfecta"));
            //si esta en ceros tanto CantidadCargo y CantidadAbono no tiene Costeo alguno.
            criteria.Add(Restrictions.Eq("CantidadCargo", decimal.Parse("0")));
            // Requires CantidadAbono of at least 1, so an outflow of 0.5 units is not returned.
            criteria.Add(Restrictions.Ge("CantidadAbono", decimal.Parse("1")));

            // Orders by Fecha, ascending when asc is true and descending otherwise.
            criteria.AddOrder(new Order("Fecha", asc));

            return EjecutarCriteria(criteria);
        }

        /// <summary>
        /// Returns the ids of unlinked outflow rows as an HQL query whose filter depends on the
        /// costing method; a tipoCosteo left at its default of 0 takes whichever branch the enum's
        /// zero value matches.
        /// </summary>
        public List<int> ObtenerIdsSalidasEnNegativo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, bool asc = true, enumTipoCosteoArticulo tipoCosteo = 0)
        {
            var Orden = "asc";

            if (!asc)
                Orden = "desc";

            var returnData = new List<int>();
            var queryString = string.Empty;

            // For PEPS and Identificado, rows must have no CosteoAfecta link, a zero CantidadCargo
            // and no cancellation date.
            if (tipoCosteo == enumTipoCosteoArticulo.PEPS || tipoCosteo == enumTipoCosteoArticulo.Identificado)
            {
                queryString = string.Format("select ac.Id from ArticuloCosteo ac where ac.IdEmpresa.Id= "
                    + idEmpresa + " and ac.IdSucursal.Id = " + idSucursal + " and ac.IdCuentaInventario.Id= "
                    + idCuentaInventario + " and ac.Articulo.Id= " + idArticulo +
                    "and ac.CosteoAfecta is null and ac.CantidadAbono >= 0 and ac.CantidadCargo = 0   and ac.FechaCancelado is null order by ac.Fecha " + Orden + "");
                
            }
            else if (tipoCosteo == enumTipoCosteoArticulo.Promedio)
            {
                // For Promedio, the test is on a zero Costo instead, with no condition on
                // CosteoAfecta or FechaCancelado.
                queryString = string.Format("select ac.Id from ArticuloCosteo ac where ac.IdEmpresa.Id= "
                + idEmpresa + " and ac.IdSucursal.Id = " + idSucursal + " and ac.IdCuentaInventario.Id= "
                + idCuentaInventario + " and ac.Articulo.Id= " + idArticulo +
                " and ac.CantidadAbono >= 0 and ac.CantidadCargo = 0 and ac.Costo = 0 order by ac.Fecha " + Orden + "");
                
            }
            else {
                // Any other method uses the PEPS condition without the cancellation filter, so
                // cancelled rows can be returned.
                queryString = string.Format("select ac.Id from ArticuloCosteo ac where ac.IdEmpresa.Id= "
                   + idEmpresa + " and ac.IdSucursal.Id = " + idSucursal + " and ac.IdCuentaInventario.Id= "
                   + idCuentaInventario + " and ac.Articulo.Id= " + idArticulo +
                   "and ac.CosteoAfecta is null and ac.CantidadAbono >= 0 and ac.CantidadCargo = 0 order by ac.Fecha " + Orden + "");
            
            }

            var dataQuery = FindObjectsByQuery(queryString, 1);

            if (dataQuery.Count > 0)
            {
                foreach (var item in dataQuery)
                {
                    // Each id is parsed as an int, so an Id above 2,147,483,647 makes int.Parse
                    // throw OverflowException.
                    returnData.Add(int.Parse(item.ToString())); 
                }
            }
            return returnData;
        }

        /// <summary>
        /// Builds the SQL text of the same three queries over tblArticuloCosteo without running it;
        /// the idAfecta column null test takes the place of the CosteoAfecta test in the HQL form.
        /// </summary>
        public string ObtenerQueryParaIdsSalidasEnNegativo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, bool asc = true, enumTipoCosteoArticulo tipoCosteo = 0)
        {
            var Orden = "asc";

            if (!asc)
                Orden = "desc";

            var queryString = string.Empty;


            if (tipoCosteo == enumTipoCosteoArticulo.PEPS || tipoCosteo == enumTipoCosteoArticulo.Identificado)
            {
                queryString = string.Format("select ac.Id "
                                          + " from tblArticuloCosteo ac with(nolock) "
                                          + " where ac.IdEmpresa = " + idEmpresa + " "
                                          + " and ac.IdSucursal = " + idSucursal + " "
                                          + " and ac.IdCuentaInventario = " + idCuentaInventario + " "
                                          + " and ac.idArticuloServicio = " + idArticulo
                                          + "and ac.idAfecta is null and ac.CantidadAbono >= 0 and ac.CantidadCargo = 0   and ac.FechaCancelado is null order by ac.Fecha " + Orden + "");


            }
            else if (tipoCosteo == enumTipoCosteoArticulo.Promedio)
            {
                queryString = string.Format("select ac.Id "
                                          + " from tblArticuloCosteo ac with(nolock) "
                                          + " where ac.IdEmpresa = " + idEmpresa + " "
                                          + " and ac.IdSucursal = " + idSucursal + " "
                                          + " and ac.IdCuentaInventario = " + idCuentaInventario + " "
                                          + " and ac.idArticuloServicio = " + idArticulo
                                          + " and ac.CantidadAbono >= 0 and ac.CantidadCargo = 0 and ac.Costo = 0 order by ac.Fecha " + Orden + "");

            }
            else
            {
                queryString = string.Format("select ac.Id "
                                            + " from tblArticuloCosteo ac with(nolock) "
                                            + " where ac.IdEmpresa  = " + idEmpresa
                                            + " and ac.IdSucursal = " + idSucursal
                                            + " and ac.IdCuentaInventario = " + idCuentaInventario
                                            + " and ac.idArticuloServicio = " + idArticulo
                                            + "and ac.idAfecta is null and ac.CantidadAbono >= 0 and ac.CantidadCargo = 0 order by ac.Fecha " + Orden + "");

            }

            return queryString;

        }

        /// <summary>
        /// Wipes the costing rows of a date range and the filters given so the kardex can be
        /// rebuilt, returning true after all steps ran and false if any of them threw.
        /// </summary>
        public bool EliminarListaArticuloCosteoARegenerarKardex(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string idArticulo, string linea, string subLinea)
        {
            var criteria = _sf.GetCurrentSession()
                                    .CreateCriteria(typeof(ArticuloCosteo));

            // Each non-empty filter string may hold single values and ranges and is parsed into
            // restrictions by GenerarExpressionRangosType; empty filters add nothing.
            if (!string.IsNullOrEmpty(idEmpresa))
            {
                GenerarExpressionRangosType("IdEmpresa.Id", idEmpresa, criteria, typeof(int));
            }

            if (!string.IsNullOrEmpty(idSucursal))
            {
                GenerarExpressionRangosType("IdSucursal.Id", idSucursal, criteria, typeof(int));
            }

            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                GenerarExpressionRangosType("IdCuentaInventario.Id", idCuentaInventario, criteria, typeof(int));
            }

            if (!string.IsNullOrEmpty(idArticulo))
            {
                GenerarExpressionRangosType("Articulo.Id", idArticulo, criteria, typeof(long));
            }

            if (!string.IsNullOrEmpty(linea))
            {
                // linea and subLinea both restrict the same LI.Clave path, so when both are given
                // a row must match both.
                GenerarExpressionRangosType("LI.Clave", linea, criteria, typeof(int));
            }

            if (!string.IsNullOrEmpty(subLinea))
            {
                GenerarExpressionRangosType("LI.Clave", subLinea, criteria, typeof(int));
            }

            var strWhereClause = string.Empty;
            var strWhereClauseVentas = string.Empty;
            // Whatever text criteria.ToString() yields is appended to the HQL where clause after
            // an "and".
            if (!string.IsNullOrEmpty(criteria.ToString()))
            {
                // Convert.ToDateTime reads the text under the current culture; the dates are then
                // rewritten as yyyyMMdd so they compare as strings against convert(varchar, Fecha,
                // 112), which also yields yyyyMMdd.
                var fechaIni = Convert.ToDateTime(fechaInicial);
                fechaInicial = fechaIni.ToString("yyyyMMdd");

                var fechaFin = Convert.ToDateTime(fechaFinal);
                var fechaFinalMasUno = fechaFin.AddDays(1);
                // The upper bound becomes the day after fechaFinal and the test is <=, so rows
                // dated on that following day match as well.
                fechaFinal = fechaFinalMasUno.ToString("yyyyMMdd");

                strWhereClause = " where convert(varchar," + "Fecha" + ",112) >= :fechaInicial and  convert(varchar," + "Fecha" + ",112) <= :fechaFinal  and " + criteria.ToString();
           
            } else {
            
                // In this branch the date strings are bound exactly as passed, without the
                // yyyyMMdd rewrite or the added day.
                strWhereClause = " where convert(varchar," + "Fecha" + ",112) >= :fechaInicial and  convert(varchar," + "Fecha" + ",112) <= :fechaFinal ";
            }
                

            // Splits rows by the concept key of their linked movement detail: 201 on one side,
            // every other key on the other; because both subqueries use inner joins, rows without
            // a linked movement detail fall in neither set.
            var wClauseCompraGasto = " and AC.Id in (select AC1.Id FROM ArticuloCosteo AC1 join AC1.MovimientoInventarioDetalleAfecta MIDA join MIDA.ConceptoEntradaSalida CES where CES.Clave != 201)";
            var wClauseVenta = " and AC.Id in (select AC1.Id FROM ArticuloCosteo AC1 join AC1.MovimientoInventarioDetalleAfecta MIDA join MIDA.ConceptoEntradaSalida CES where CES.Clave = 201)";

            // strWhereClause carries the non-201 subquery from here on, so every later step that
            // uses it, including the final delete, covers only non-201 rows.
            strWhereClauseVentas = strWhereClause + wClauseVenta;
            strWhereClause += wClauseCompraGasto;
           
            var returnData = string.Empty;
            // The steps run in this order so that no CosteoAfecta, ArticuloIdentificado or
            // InformacionAduanera reference still points at a costing row when the delete runs.
            try
            {
                //actualizamos las ventas
                returnData = "update ArticuloCosteo AC    set AC.CosteoAfecta = null  " + strWhereClauseVentas;
                // Clears CosteoAfecta on rows of concept 201; these rows are not removed by the
                // delete below.
                _sf.GetCurrentSession().CreateQuery(returnData)
                    .SetString("fechaInicial", fechaInicial)
                    .SetString("fechaFinal", fechaFinal)
                    .ExecuteUpdate();

                returnData = "update ArticuloCosteo AC   set AC.CosteoAfecta = null " + strWhereClause;
                _sf.GetCurrentSession().CreateQuery(returnData)
                    .SetString("fechaInicial", fechaInicial)
                    .SetString("fechaFinal", fechaFinal)
                    .ExecuteUpdate();

                // Detaches ArticuloIdentificado rows from the costing rows about to be deleted,
                // first on the outflow reference and then on the entry reference.
                returnData = " update  ArticuloIdentificado AI   set AI.IdArticuloCosteoSalida = null  where  AI.IdArticuloCosteoSalida.Id in (select id  from  ArticuloCosteo AC " + strWhereClause + ")";
                _sf.GetCurrentSession().CreateQuery(returnData)
                    .SetString("fechaInicial", fechaInicial)
                    .SetString("fechaFinal", fechaFinal)
                    .ExecuteUpdate();

                returnData = " update  ArticuloIdentificado AI   set AI.IdArticuloCosteo = null  where  AI.IdArticuloCosteo.Id in (select id  from  ArticuloCosteo AC " + strWhereClause + ")";
                _sf.GetCurrentSession().CreateQuery(returnData)
                    .SetString("fechaInicial", fechaInicial)
                    .SetString("fechaFinal", fechaFinal)
                    .ExecuteUpdate();

                returnData = " update  InformacionAduanera AI   set AI.IdArticuloCosteoSalida = null  where  AI.IdArticuloCosteoSalida.Id in (select id  from  ArticuloCosteo AC " + strWhereClause + ")";
                _sf.GetCurrentSession().CreateQuery(returnData)
                    .SetString("fechaInicial", fechaInicial)
                    .SetString("fechaFinal", fechaFinal)
                    .ExecuteUpdate();

                returnData = " update  InformacionAduanera AI   set AI.IdArticuloCosteo = null  where  AI.IdArticuloCosteo.Id in (select id  from  ArticuloCosteo AC " + strWhereClause + ")";
                _sf.GetCurrentSession().CreateQuery(returnData)
                    .SetString("fechaInicial", fechaInicial)
                    .SetString("fechaFinal", fechaFinal)
                    .ExecuteUpdate();

                // Deletes the non-201 costing rows in the range.
                returnData = "delete from ArticuloCosteo AC  " + strWhereClause;
                _sf.GetCurrentSession().CreateQuery(returnData)
                    .SetString("fechaInicial", fechaInicial)
                    .SetString("fechaFinal", fechaFinal)
                    .ExecuteUpdate();
                return true;
            }
            catch
            {
                // Any exception is turned into false; updates that already ran before the failure
                // are not undone here.
                return false;
            }
        }

        /// <summary>
        /// Generar las expresiones dependiendo el tipo de busqueda que traiga la cadena como parametro.
        /// </summary>
        /// <param name="column">Columa de la base de datos.</param>
        /// <param name="rango">Cadena con filtros.</param>
        /// <param name="criteria">Nhibernate Criteria.</param>
        /// <param name="tipoDato">Tipo de dato de la columna.</param>
        private void GenerarExpressionRangosType(string column, string rango, ICriteria criteria, Type tipoDato)
        {
            //separamos los rangos de busqueda por coma
            var rangos = rango.Split(',');
            // desde and hasta are kept in step, one entry per comma-separated part; "1-5,8" gives
            // desde [1, 8] and hasta [5, 0]. A part with more than one dash keeps only its first
            // two pieces.
            var desde = new List<string>();
            var hasta = new List<string>();

            for (int i = 0; i < rangos.Length; i++)
            {
                var rangoDesdeHasta = rangos.GetValue(i).ToString();
                var value = rangoDesdeHasta.Split('-');

                // A part without a dash gets "0" as its upper bound, which is read below as
                // "single value".
                if (value.Length > 1)
                {
                    desde.Add(value.GetValue(0).ToString());
                    hasta.Add(value.GetValue(1).ToString());
                }
                else
                {
                    desde.Add(value.GetValue(0).ToString());
                    hasta.Add("0");
                }
            }

            // Quoting is the only place tipoDato is used; values for int and long columns stay
            // strings and are passed to the restrictions as such.
            if (desde.Count > 0 && tipoDato == typeof(string))
            {
                for (int i = 0; i < desde.Count; i++)
                {
                    desde[i] = string.Format("'{0}'", desde[i]);
                    hasta[i] = string.Format("'{0}'", hasta[i]);

                }

            }

            // With more than one part, each becomes a Between or an Eq and they are OR-ed; "1-5,8"
            // yields (column between 1 and 5) or (column = 8).
            if (desde.Count > 1)
            {
                Disjunction orconj = Restrictions.Disjunction();
                for (int i = 0; i < desde.Count; i++)
                {
                    Conjunction anconj = Restrictions.Conjunction();
                    if (hasta[i] != "0" && hasta[i] != "'0'")
                    {
                        anconj.Add(Restrictions.Between(column, desde[i], hasta[i]));
                    }
                    else
                    {
                        anconj.Add(Restrictions.Eq(column, desde[i]));
                    }

                    orconj.Add(anconj);
                }
                criteria.Add(orconj);

            }
            else
            {
                // A single part gives one Between, or an Eq when its upper bound is "0"; so "5-0"
                // filters on equality with 5, not on a range.
                if (hasta[0] != "0" && hasta[0] != "'0'")
                {
                    criteria.Add(Restrictions.Between(column, desde[0], hasta[0]));
                }
                else
                {
                    criteria.Add(Restrictions.Eq(column, desde[0]));
                }
            }



        }


        /// <summary>
        /// Writes costoAsignar into both unit costs of one movement detail and recomputes
        /// ImporteAbono from it, returning false instead of throwing on failure.
        /// </summary>
        public bool CostearSalidaEnNegativodesdeArticuloCosteo(long idMid, decimal costoAsignar)
        {
            var returnData = string.Empty;
            try
            {
                // ImporteAbono is recomputed in the database from the row's own CantidadVenta;
                // with CantidadVenta 4 and a cost of 12.50 it becomes 50.00.
                returnData = "update MovimientoInventarioDetalle MID   set MID.CostoUnitarioCompra = :costo, MID.CostoUnitarioVenta = :costo, MID.ImporteAbono = MID.CantidadVenta * :costo where Id = :idMid ";
                _sf.GetCurrentSession().CreateQuery(returnData)
                    .SetDecimal("costo", costoAsignar)
                    .SetInt64("idMid", idMid)
                    .ExecuteUpdate();
                return true;
            }
            catch
            {
                return false;
            }
        }



    }
}

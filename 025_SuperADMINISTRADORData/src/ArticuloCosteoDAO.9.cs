/*
 * Builds raw SQL text for inventory existence reports over article cost movements in
 * tblArticuloCosteo, and returns it without running it. The two range helpers turn filter strings
 * written as comma-separated values and hyphenated ranges into NHibernate Criteria restrictions,
 * and each criteria's string form is spliced into the SQL as a where fragment. A lookup of
 * inventory accounts or branches is run first through FindObjectsByQuery, and its rows drive
 * either one global temp table per account or one existence column per branch. Each returned
 * script fills global temp tables in its opening statements and reads them in its final select, so
 * the statements only work when run together in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, long>, IArticuloCosteoDAO
    {
        /// <summary>
        /// Adds to criteria one restriction on column built from a list such as "1-5,8". That input
        /// splits into starts [1,8] and ends [5,0], and becomes Between(1,5) OR Eq(8). A single
        /// piece gives a bare Between or Eq. When seaDiferente is set, single values become Not-Eq
        /// terms instead.
        /// </summary>
        private void GenerarExpressionRangos(string column, string rango, ICriteria criteria, bool seaDiferente = false)
        {
            if (rango.Trim() == "~~~~~")
                rango = null;

            // Commas separate pieces and a hyphen separates the two bounds inside a piece;
            // int.Parse accepts surrounding spaces, so "1 - 5" also works.
            string[] rangos = rango.Split(new[] { ',' });
            IList<int> iniciales = new List<int>();
            IList<int> finales = new List<int>();
            for (int i = 0; i < rangos.Length; i++)
            {
                // An end of 0 marks a piece as a single value, so "3-0" is handled exactly like
                // "3".
                string[] limites = rangos.GetValue(i).ToString().Split(new[] { '-' });
                if (limites.Length > 1)
                {
                    // int.Parse throws FormatException on a non-numeric piece, for example the
                    // empty piece in "1,,2".
                    iniciales.Add(int.Parse(limites.GetValue(0).ToString()));
                    finales.Add(int.Parse(limites.GetValue(1).ToString()));
                }
                else
                {
                    iniciales.Add(int.Parse(limites.GetValue(0).ToString()));
                    finales.Add(0);
                }
            }

            // With more than one piece, each range or value becomes its own alternative, so a row
            // matches if it falls in any piece.
            if (iniciales.Count > 1)
            {
                // Collects the Not-Eq terms for seaDiferente; these are joined by AND, so the row
                // must differ from every listed value.
                Conjunction conjuncionDiferentes = Restrictions.Conjunction();
                Disjunction disjuncion = Restrictions.Disjunction();
                for (int i = 0; i < iniciales.Count; i++)
                {
                    Conjunction conjuncion = Restrictions.Conjunction();
                    if (finales[i] != 0)
                    {
                        conjuncion.Add(Restrictions.Between(column, iniciales[i], finales[i]));
                        disjuncion.Add(conjuncion);
                    }
                    else if (seaDiferente)
                    {
                        // With seaDiferente, a single value such as 8 in "1-5,8" becomes
                        // Not(column = 8) and is not added to the disjunction.
                        conjuncionDiferentes.Add(Restrictions.Not(Restrictions.Eq(column, iniciales[i])));
                    }
                    else
                    {
                        conjuncion.Add(Restrictions.Eq(column, iniciales[i]));
                        disjuncion.Add(conjuncion);
                    }
                }
                // Only the Not-Eq conjunction is added in this mode; Between terms gathered in the
                // disjunction stay out of criteria, so "1-5,8" yields only column <> 8.
                if (seaDiferente)
                {
                    criteria.Add(conjuncionDiferentes);
                    return;
                }
                criteria.Add(disjuncion);
                return;
            }

            // One piece only: a positive end gives an inclusive Between, for example "10-20"
            // becomes Between(10,20).
            if (finales[0] > 0)
            {
                criteria.Add(Restrictions.Between(column, iniciales[0], finales[0]));
                return;
            }
            if (seaDiferente)
            {
                criteria.Add(Restrictions.Not(Restrictions.Eq(column, iniciales[0])));
                return;
            }
            criteria.Add(Restrictions.Eq(column, iniciales[0]));
        }

        /// <summary>
        /// Normalises each number by parsing it and writing it back, keeping commas and hyphens, so
        /// "007, 12-015" becomes "7,12-15". The result is spliced into SQL IN lists. A null or
        /// empty input is returned unchanged.
        /// </summary>
        private static string FormatearListaEnteros(string rango)
        {
            if (String.IsNullOrEmpty(rango))
                return rango;

            return string.Join(",", rango.Split(new[] { ',' })
                .Select(r => string.Join("-", r.Split(new[] { '-' }).Select(l => int.Parse(l).ToString()).ToArray()))
                .ToArray());
        }

        /// <summary>
        /// Same range syntax as GenerarExpressionRangos, parsed as long for 64-bit ids, with no
        /// seaDiferente mode. With several pieces, every piece goes into the OR group.
        /// </summary>
        private void GenerarExpressionRangosInt64(string column, string rango, ICriteria criteria)
        {
            if (rango.Trim() == "~~~~~")
                rango = null;

            string[] rangos = rango.Split(new[] { ',' });
            IList<long> iniciales = new List<long>();
            IList<long> finales = new List<long>();
            for (int i = 0; i < rangos.Length; i++)
            {
                string[] limites = rangos.GetValue(i).ToString().Split(new[] { '-' });
                if (limites.Length > 1)
                {
                    iniciales.Add(long.Parse(limites.GetValue(0).ToString()));
                    finales.Add(long.Parse(limites.GetValue(1).ToString()));
                }
                else
                {
                    iniciales.Add(long.Parse(limites.GetValue(0).ToString()));
                    finales.Add(0L);
                }
            }

            if (iniciales.Count > 1)
            {
                Disjunction disjuncion = Restrictions.Disjunction();
                for (int i = 0; i < iniciales.Count; i++)
                {
                    Conjunction conjuncion = Restrictions.Conjunction();
                    // 0L is the single-value marker here too, so a piece like "40-0" becomes
                    // Eq(40).
                    if (finales[i] != 0L)
                        conjuncion.Add(Restrictions.Between(column, iniciales[i], finales[i]));
                    else
                        conjuncion.Add(Restrictions.Eq(column, iniciales[i]));
                    disjuncion.Add(conjuncion);
                }
                criteria.Add(disjuncion);
                return;
            }

            if (finales[0] > 0L)
            {
                criteria.Add(Restrictions.Between(column, iniciales[0], finales[0]));
                return;
            }
            criteria.Add(Restrictions.Eq(column, iniciales[0]));
        }

        /// <summary>
        /// Builds a report script of existences per company, branch and article. One temp table of
        /// balances per inventory account and one latest-cost table come first, then a grouped
        /// select reads them. Only the optional filters that are non-empty add restrictions.
        /// </summary>
        public string ObtenerQueryListadeExistenciasPorSucursalPorCuentaDeInventario
            (string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario,
                string linea, string subLinea, string idArticulo, bool asc = true, string idCategoria = "", int orderByy = 1, string proveedorAsignado = "", string nombreArticulo = "") 
        {
            IList<ArticuloExistenciaPorColumna> ListExistencias = new List<ArticuloExistenciaPorColumna>();
            IList<object> ListaObjetoExisencias = new List<object>();
            ArrayList listExistencia = new ArrayList();
            DateTime fechaAProcesar = Convert.ToDateTime(fechaInicial);
            // Uses the day after fechaInicial in yyyyMMdd form, which matches SQL Server convert
            // style 112. The string comparison with <= therefore takes movements up to and
            // including that following day.
            string fecha = fechaAProcesar.AddDays(1).ToString("yyyyMMdd");
            string expresion = String.Empty;
            ICriteria criteriaCuenIn =
                _sf.GetCurrentSession().CreateCriteria(typeof (CuentaInventario));
            ICriteria criteria =
                _sf.GetCurrentSession().CreateCriteria(typeof (ArticuloCosteo));

            //QUERY DE CUENTAS DE INVENTARIO
            if (!String.IsNullOrEmpty(idEmpresa))
                GenerarExpressionRangos("AC.IdEmpresa", idEmpresa, criteria);
            if (!String.IsNullOrEmpty(idSucursal))
                GenerarExpressionRangos("AC.IdSucursal", idSucursal, criteria);
            if (!String.IsNullOrEmpty(idCuentaInventario))
            {
                // The account filter goes on two criteria: the CUU alias restricts movements, and
                // the CI alias restricts which accounts the lookup returns, so both use the same
                // account list.
                GenerarExpressionRangos("CUU.Clave", idCuentaInventario, criteria);
                GenerarExpressionRangos("CI.Clave", idCuentaInventario, criteriaCuenIn);
            }
            if (!String.IsNullOrEmpty(linea))
                GenerarExpressionRangos("PA.Clave", linea, criteria);
            if (!String.IsNullOrEmpty(subLinea))
                GenerarExpressionRangos("LI.Clave", subLinea, criteria);
            if (!String.IsNullOrEmpty(idCategoria))
                GenerarExpressionRangos("CA.Clave", idCategoria, criteria);
            if (!String.IsNullOrEmpty(idArticulo))
                GenerarExpressionRangosInt64("AC.idArticuloServicio", idArticulo, criteria);

            // Genera expression
            expresion = criteria.ToString();

            // The date condition always opens the where clause, so the criteria fragment is joined
            // with " and " only when some filter produced text.
            string expresionSucursal = "where  convert(varchar,Fecha,112) <= '" + fecha + "'";

            if (!String.IsNullOrEmpty(expresion))
                expresionSucursal += " and " + expresion;

            string having = string.Empty;

            // tipoExistencias 1 keeps groups with a positive balance of charges minus credits, 2
            // keeps negative balances, and any other value adds no HAVING.
            if (tipoExistencias == 1)
            {
                having = " having (sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) > 0 ";
            }
            if (tipoExistencias == 2)
            {
                having = " having (sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) < 0 ";
                
            }
            // The account lookup gets a where clause only when an account filter was given;
            // otherwise every account is listed, ordered by RestarExistencias and Clave.
            string wherecriteriaCuenIn = string.Empty;
            if (!String.IsNullOrEmpty(idCuentaInventario))
                wherecriteriaCuenIn = " where " + criteriaCuenIn;

            string queryCuentasInv = @"Select id, Clave, Nombre,RestarExistencias From CuentaInventario  CI" + wherecriteriaCuenIn + " Order by RestarExistencias,Clave";

            List<string> cuentasInv = new List<string>();
            ArrayList tablaCuentasInv = (ArrayList)FindObjectsByQuery(queryCuentasInv, 1);
            // Company and branch keys are normalised here because they go straight into IN (...)
            // lists of the temp-table statements instead of through criteria.
            string empresasIn = FormatearListaEnteros(idEmpresa);
            string sucursalesIn = FormatearListaEnteros(idSucursal);
            StringBuilder selectx = new StringBuilder();
            // Becomes true after the first account, so ##tmpCosto is created only once while the
            // loop creates one ##TmpExi table for every account.
            bool primeraVuelta = false;
            foreach (object[] objects in tablaCuentasInv)
            {
                selectx.Append("  ");
                // Each lookup row reads as id, Clave, Nombre, RestarExistencias. Clave fills both
                // the table suffix and the account condition through {1}, so an account with Clave
                // 1 fills ##TmpExi1 with balances per company, branch and article up to fecha.
                selectx.Append(string.Format(@"  SELECT acc.idEmpresa, acc.idSucursal, CUU.clave, acc.idArticuloServicio,(sum(ACC.CantidadCargo)-sum(ACC.CantidadAbono)) as existencia  into ##TmpExi{1}  FROM tblArticuloCosteo ACC   with(nolock)  inner join tblEmpresas EMM with(nolock) on EMM.id = ACC.idEmpresa     inner join tblSucursales SUU with(nolock) on SUU.id = ACC.idSucursal   inner join tblCuentasInventario CUU with(nolock) on CUU.id = ACC.idCuentaInventario   WHERE EMM.clave IN (" + empresasIn + ") and " + (string.IsNullOrEmpty(idSucursal) ? " " : "SUU.Clave IN (" + sucursalesIn + ")   AND ") + "  CUU.Clave = {1} AND  convert(varchar,ACC.Fecha,112) <= '{2}'  group by acc.idEmpresa, acc.idSucursal, CUU.clave, acc.idArticuloServicio  ", objects.GetValue(0), objects.GetValue(1), fecha));
                if (!primeraVuelta)
                {
                    selectx.Append("  ");
                    // Fills ##tmpCosto with dated cost rows, filtered by the account of the first
                    // lookup row only.
                    selectx.Append(string.Format(@"  SELECT   acc.idEmpresa, acc.idSucursal, CUU.clave, acc.idArticuloServicio, acc.fecha,ACC.Costo into ##tmpCosto  FROM tblArticuloCosteo ACC   with(nolock)  inner join tblEmpresas EMM with(nolock) on EMM.id = ACC.idEmpresa     inner join tblSucursales SUU with(nolock) on SUU.id = ACC.idSucursal   inner join tblCuentasInventario CUU with(nolock) on CUU.id = ACC.idCuentaInventario   WHERE EMM.clave IN (" + empresasIn + ") and  " + (string.IsNullOrEmpty(idSucursal) ? " " : "SUU.Clave IN (" + sucursalesIn + ")   AND ") + "  CUU.Clave = {1} AND  convert(varchar,ACC.Fecha,112) <= '{2}'  Order by acc.idEmpresa, acc.idSucursal, CUU.clave, acc.idArticuloServicio   ", objects.GetValue(0), objects.GetValue(1), fecha));
                    primeraVuelta = true;
                }
                // The account name is cut to at most 8 characters, so a 12-character name keeps
                // its first 8.
                var charcount = objects.GetValue(2).ToString().Length;
                if (charcount > 8)
                {
                    charcount = 8;
                }
                cuentasInv.Add(objects.GetValue(2).ToString().Substring(0, charcount));
            }

            var orderBy = string.Empty;
            string selectColumna = string.Empty;
            string groupByColumna = string.Empty;

            // orderByy chooses grouping and sort: 1 sorts lines by LineaImpresion, 2 by line
            // Clave, 3 by category. Any other value leaves both empty.
            switch (orderByy)
            {
                case 1:
                    //Orden Cuenta de Inventario
                    orderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre ";
                    // Case 1 also groups by ac.idEmpresa, ac.idSucursal and ac.idArticuloServicio,
                    // the movement columns that the correlated subqueries in the select read.
                    groupByColumna = "  group by EM.Clave,EM.Nombre, ac.idEmpresa,EM.Id,SU.Clave,SU.nombre,ac.idSucursal,SU.ID,PA.Clave,PA.Nombre,   LI.LineaImpresion, LI.Clave,LI.Nombre,CA.Clave,CA.Nombre ,AR.Clave,AR.Nombre,ac.idArticuloServicio,AR.Id,UM.Clave,UM.Nombre  "; 
                    break;
                case 2:
                    orderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre ";
                    groupByColumna = "  group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.nombre,SU.ID,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,CA.Clave,CA.Nombre ,AR.Clave,AR.Nombre,AR.Id,UM.Clave,UM.Nombre  ";
                    break;
                case 3:
                    orderBy = " order by EM.Clave,EM.Nombre,SU.Clave,SU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                    groupByColumna = "  group by EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.nombre,SU.ID,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,CA.Clave,CA.Nombre ,AR.Clave,AR.Nombre,AR.Id,UM.Clave,UM.Nombre  ";
                    break;
            }
            var consultaQuery = new StringBuilder();
            consultaQuery.Append(selectx.ToString());
            consultaQuery.Append(" ");
            // The literal 0, '' and 0 keep fixed column positions in the result rows between the
            // branch columns and the parent line columns.
            consultaQuery.Append(@"select EM.Clave,EM.Nombre,EM.Id,SU.Clave,SU.nombre,SU.ID,0,'',0,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre,AR.Id ,UM.Clave,UM.Nombre,CA.Clave,CA.Nombre, ");
            // Reads the balance for account key 1 from ##TmpExi1; together with EXIALM99 this
            // assumes the account lookup returned keys 1 and 99 so both tables exist.
            consultaQuery.Append(@" (select te1.existencia exi1 from ##TmpExi1 as te1 where te1.idEmpresa = ac.idEmpresa and te1.idSucursal = ac.idSucursal and  te1.idArticuloServicio = ac.idArticuloServicio) as EXIALM1, ");
            // Takes the cost with the latest date for the same company, branch and article from
            // ##tmpCosto.
            consultaQuery.Append(@" (select top 1 tmpCos.costo from ##tmpCosto  as tmpCos  where tmpCos.idEmpresa = ac.idEmpresa and tmpCos.idSucursal = ac.idSucursal and tmpCos.idArticuloServicio = ac.idArticuloServicio order by tmpCos.fecha desc) as Costo, ");
            consultaQuery.Append(@" (select te99.existencia exi99 from ##TmpExi99 as te99 where te99.idEmpresa = ac.idEmpresa and te99.idSucursal = ac.idSucursal and  te99.idArticuloServicio = ac.idArticuloServicio) as EXIALM99 ");
            // Clause order is fixed: joins, where with date and filters, GROUP BY, optional
            // HAVING, then ORDER BY.
            consultaQuery.Append("  from  tblArticuloCosteo AS AC "
                                 + "  inner join tblEmpresas EM on EM.id = AC.idEmpresa  "
                                 + "  inner join tblSucursales SU on SU.id = AC.idSucursal"
                                 + " inner join tblArticulos AR on AR.id = ac.idArticuloServicio"
                                 + " inner join tblUnidadesMedida UM on UM.id = AR.idUnidadMedidaUno"
                                 + " inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria"
                                 + " inner join tblNiveles   LI on LI.id = AR.idLinea"
                                 + " inner join tblLineas   L on L.idNivel = AR.idLinea"
                                 + " left join tblNiveles PA on PA.id = L.idPadreNivel"
                                 + " inner join tblCuentasInventario CUU on CUU.id = AC.idCuentaInventario "
                                 + expresionSucursal
                                 + groupByColumna 
                                 + having 
                                 + orderBy
                                 + " ");

            return consultaQuery.ToString();
        }

        /// <summary>
        /// Builds a script with one existence column per branch for each company, account and
        /// article. ##exiColTemp is filled first with grouped balances, the main select reads it
        /// once per branch column, and the table is dropped at the end of the same script.
        /// </summary>
        public string ObtenerQueryParaListadeExistenciasPorSucursalEnColumna
             (string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario,
                 string linea, string subLinea, string idArticulo, bool asc = true, string idCategoria = "", int _orderByy = 1, string proveedorAsignado = "", string nombreArticulo = "") 
        {
            IList<ArticuloExistenciaPorColumna> ListExistencias = new List<ArticuloExistenciaPorColumna>();
            IList<object> ListaObjetoExisencias = new List<object>();
            ArrayList listExistencia = new ArrayList();
            DateTime fechaAProcesar = Convert.ToDateTime(fechaInicial);
            // Unlike the per-account report, this one uses fechaInicial itself as the cut-off
            // date, in yyyyMMdd form.
            string fecha = fechaAProcesar.ToString("yyyyMMdd");

            string expresion = String.Empty;
            string expresionSql = String.Empty;

            /// Sucursal --->***************************<--------

            ICriteria criteriaSucursal =
                _sf.GetCurrentSession().CreateCriteria(typeof (Sucursal));
            /// Movimientos--->***************************<--------
            ICriteria criteria =
                _sf.GetCurrentSession().CreateCriteria(typeof (ArticuloCosteo));
            // Carries filters for the temp-table statement, whose aliases empi, suci, cui and ar
            // differ from the main select's EM, CU, PRO and AR.
            ICriteria criteriaSql =
                _sf.GetCurrentSession().CreateCriteria(typeof (ArticuloCosteo));

            if (!String.IsNullOrEmpty(idEmpresa))
            {
                GenerarExpressionRangos("EM.clave", idEmpresa, criteria);
                GenerarExpressionRangos("empi.Clave", idEmpresa, criteriaSql);
            }
            if (!String.IsNullOrEmpty(idSucursal))
            {
                // The branch filter goes only into the temp-table criteria and, further down, into
                // the branch lookup. The main select itself is not restricted by branch.
                GenerarExpressionRangos("suci.clave", idSucursal, criteriaSql);
            }
            if (!String.IsNullOrEmpty(idCuentaInventario))
            {
                GenerarExpressionRangos("CU.CLAVE", idCuentaInventario, criteria);
                GenerarExpressionRangos("cui.Clave", idCuentaInventario, criteriaSql);
            }
            if (!String.IsNullOrEmpty(proveedorAsignado))
            {
                GenerarExpressionRangos("PRO.CLAVE", proveedorAsignado, criteria);
            }
            if (!string.IsNullOrEmpty(idArticulo))
            {
                // Article keys are matched as strings on both criteria, so both the temp table and
                // the main select see the same articles.
                GenerarExpressionRangosType("AR.Clave", idArticulo, criteria, typeof(string));
                GenerarExpressionRangosType("ar.Clave", idArticulo, criteriaSql, typeof(string));
            }
            if (!String.IsNullOrEmpty(nombreArticulo))
            {
                // The name is split on spaces and each word adds its own LIKE restriction, with
                // single quotes doubled before the word goes into the pattern.
                var keywords = nombreArticulo.Split(new[] { ' ' });
                foreach (var keyword in keywords)
                {
                    criteria.Add(Restrictions.Like("AR.Nombre", "'%" + keyword.Replace("'", "''") + "%'"));
                }
            }
            if (!String.IsNullOrEmpty(idCategoria))
                GenerarExpressionRangos("CA.Clave", idCategoria, criteria);

            // linea holds up to five line-level filters separated by '~'. "3~~7" filters level 1
            // by 3 and level 3 by 7 and skips the empty level 2. Unlike the other filters it is
            // split unconditionally, so it must be non-null; an empty string adds no line filter.
            var lineasLista = linea.Split(new[] { '~' });
            // Linea 
            if (lineasLista.Length > 0 && !String.IsNullOrEmpty(lineasLista.GetValue(0).ToString()))
                GenerarExpressionRangos("L.lineaNivel1", lineasLista.GetValue(0).ToString(), criteria);
            // Sublínea 
            if (lineasLista.Length > 1 && !String.IsNullOrEmpty(lineasLista.GetValue(1).ToString()))
                GenerarExpressionRangos("L.lineaNivel2", lineasLista.GetValue(1).ToString(), criteria);
            // Linea 3
            if (lineasLista.Length > 2 && !String.IsNullOrEmpty(lineasLista.GetValue(2).ToString()))
                GenerarExpressionRangos("L.lineaNivel3", lineasLista.GetValue(2).ToString(), criteria);
            // Sublínea 2
            if (lineasLista.Length > 3 && !String.IsNullOrEmpty(lineasLista.GetValue(3).ToString()))
                GenerarExpressionRangos("L.lineaNivel4", lineasLista.GetValue(3).ToString(), criteria);
            // Linea 4 
            if (lineasLista.Length > 4 && !String.IsNullOrEmpty(lineasLista.GetValue(4).ToString()))
                GenerarExpressionRangos("L.lineaNivel5", lineasLista.GetValue(4).ToString(), criteria);

            expresion = criteria.ToString();
            expresionSql = criteriaSql.ToString();

            // Each date condition opens its where clause with its own alias, acc.Fecha for the
            // temp table and bare Fecha for the main select. The criteria fragments are appended
            // with " and " only when non-empty.
            string _expresion = "where  convert(varchar,Fecha,112) <= '" + fecha + "'";
            string _expresionSql = "where  convert(varchar,acc.Fecha,112) <= '" + fecha + "'";

            if (!String.IsNullOrEmpty(expresion))
                _expresion += " and " + expresion;

            if (!String.IsNullOrEmpty(expresionSql))
                _expresionSql += " and " + expresionSql;

            string having = string.Empty;
            // Here tipoExistencias 1 keeps any non-zero balance and 2 keeps negative balances;
            // other values add no HAVING.
            if (tipoExistencias == 1)
            {
                having = " having (sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) <> 0 ";
            }
            if (tipoExistencias == 2)
            {
                having = " having (sum(AC.CantidadCargo)-sum(AC.CantidadAbono)) < 0 ";
                
            }

            string expresionSucursal = string.Empty;
            if (!String.IsNullOrEmpty(idSucursal))
                GenerarExpressionRangos("suc.Clave", idSucursal, criteriaSucursal);

            if (!String.IsNullOrEmpty(idEmpresa))
                GenerarExpressionRangos("emp.Clave", idEmpresa, criteriaSucursal);
                
            // expresionSucursal is still empty at this point, so the lookup always gets the "
            // where " form followed by the branch criteria's text.
            if (!String.IsNullOrEmpty(expresionSucursal)) // Ya tiene un where la consulta
                expresionSucursal = " and " + criteriaSucursal;
            else
                expresionSucursal = " where " + criteriaSucursal;

            // The branch lookup is an HQL query over the Sucursal entity and its Empresa
            // association. Rows read as branch id, Clave, Nombre and company Id, ordered by branch
            // Clave.
            string queryAlmacenes = "Select suc.id, suc.Clave, suc.Nombre,emp.Id From Sucursal as suc " +
                                     "inner join suc.Empresa as emp " +
                                     expresionSucursal +
                                    "   Order by suc.Clave";

            List<string> almacenes = new List<string>();
            ArrayList tablaAlmacenes = (ArrayList) FindObjectsByQuery(queryAlmacenes, 1);
            var selectquery = new StringBuilder();
            foreach (object[] objects in tablaAlmacenes)
            {
                selectquery.Append(", ");
                // Adds one column per branch, named EXI_SUC plus the branch Clave and matched on
                // company Id and branch Clave. Branches with Clave 3 and 10 give EXI_SUC3 and
                // EXI_SUC10, correlated to the outer AR.id and cu.id.
                selectquery.Append(string.Format(@" (   SELECT top 1 existencia FROM ##exiColTemp ACC  inner join tblEmpresas EEM with(nolock) on EEM.id = ACC.idEmpresa   inner join tblSucursales SUU with(nolock) on SUU.id = ACC.idSucursal    inner join tblCuentasInventario ccu with(nolock) on ccu.id = acc.idCuentaInventario    WHERE  EEM.Id = {0}  and  SUU.Clave = {1} AND ACC.idArticuloServicio = AR.id   and acc.idCuentaInventario = cu.id   ) AS EXI_SUC{1} ", objects.GetValue(3), objects.GetValue(1), fecha, idCuentaInventario));
                var charcount = objects.GetValue(2).ToString().Length;
                if (charcount > 8)
                {
                    charcount = 8;
                }
                almacenes.Add(objects.GetValue(2).ToString().Substring(0, charcount));
            }

            var orderBy = string.Empty;
            string select = string.Empty;
            string groupBy = string.Empty;

            // _orderByy 1 to 4 groups and sorts by line print order, line key, category or
            // provider. Any other value leaves select empty, so the script has no main select.
            switch (_orderByy)
            {
                case 1:
                    //Orden Cuenta de Inventario
                    groupBy = "  group by EM.Clave,EM.Nombre,EM.Id,CU.Clave,CU.Nombre,CU.Id,LI.Id, PA.Clave,PA.Nombre, LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, AR.Id, AR.codigoEspecialProveedor, AR.PesoEnKilos, uni.Nombre ";
                    orderBy = " order by EM.Clave,EM.Nombre,CU.Clave,CU.Nombre, LI.LineaImpresion,LI.Nombre,AR.Clave,AR.Nombre ";
                    // CostoFinal takes the newest cost strictly before fecha for the company,
                    // account and article, with the highest Id breaking ties on the same date. The
                    // branch columns follow it.
                    select = " select EM.Clave,EM.Nombre,EM.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, AR.Id ,0,'', AR.codigoEspecialProveedor, AR.PesoEnKilos, uni.Nombre, ( Select top 1 acc.CostoFinal  From tblArticuloCosteo acc  with(nolock)  where acc.IdEmpresa = EM.Id and acc.IdCuentaInventario = CU.Id and acc.idArticuloServicio = AR.Id  and convert(varchar,acc.Fecha,112) <  '" + fecha + @"'     order by acc.Fecha DESC, acc.Id DESC ) as CostoFinal  " + selectquery.ToString() + @"  from  tblArticulos AR "
                                 + " inner join tblArticuloCosteo AS AC  "
                                 + "  on AR.id = ac.idArticuloServicio "
                                 + " inner join tblEmpresas EM on EM.id = AC.idEmpresa  "
                                 + " inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria "
                                 + " inner join tblNiveles   LI on LI.id = AR.idLinea"
                                 + " inner join tblLineas   L on L.idNivel = AR.idLinea"
                                 + " left join tblNiveles PA on PA.id = L.idPadreNivel"
                                 + " inner join tblCuentasInventario CU on CU.id = AC.idCuentaInventario "
                                 + "  left join tblProveedores PRO ON PRO.id = AR.proveedorAsignado "
                                 + "  left join tblUnidadesMedida uni on uni.id = AR.idUnidadMedidaUno "
                                 + ""
                                 ;

                    break;
                case 2:
                    groupBy = "  group by EM.Clave,EM.Nombre,EM.Id,CU.Clave,CU.Nombre,CU.Id, PA.Clave,PA.Nombre, LI.LineaImpresion,LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, AR.Id , AR.codigoEspecialProveedor , AR.PesoEnKilos, uni.Nombre";
                    orderBy = " order by EM.Clave,EM.Nombre,CU.Clave,CU.Nombre,CU.Id, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre ";
                    select = " select EM.Clave,EM.Nombre,EM.Id,CU.Clave,CU.Nombre,CU.Id,PA.Clave,PA.Nombre,  LI.LineaImpresion, LI.Clave,LI.Nombre,AR.Clave,AR.Nombre, AR.Id , 0,'', AR.codigoEspecialProveedor, AR.PesoEnKilos, uni.Nombre,  ( Select top 1 acc.CostoFinal  From tblArticuloCosteo acc  with(nolock)  where acc.IdEmpresa = EM.Id and acc.IdCuentaInventario = CU.Id and acc.idArticuloServicio = AR.Id  and convert(varchar,acc.Fecha,112) <  '" + fecha + @"'     order by acc.Fecha DESC, acc.Id DESC ) as CostoFinal  " + selectquery.ToString() + @" from  tblArticulos AR "
                                 + " inner join tblArticuloCosteo AS AC  "
                                 + "  on AR.id = ac.idArticuloServicio "
                                 + " inner join tblEmpresas EM on EM.id = AC.idEmpresa  "
                                 + " inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria "
                                 + " inner join tblNiveles   LI on LI.id = AR.idLinea"
                                 + " inner join tblLineas   L on L.idNivel = AR.idLinea"
                                 + " left join tblNiveles PA on PA.id = L.idPadreNivel"
                                 + " inner join tblCuentasInventario CU on CU.id = AC.idCuentaInventario "
                                 + "  left join tblProveedores PRO ON PRO.id = AR.proveedorAsignado "
                                 + "  left join tblUnidadesMedida uni on uni.id = AR.idUnidadMedidaUno ";
                    break;
                case 3:
                    groupBy = "  group by EM.Clave,EM.Nombre,EM.Id,CU.Clave,CU.Nombre,CU.Id,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre,AR.Id , AR.codigoEspecialProveedor, AR.PesoEnKilos, uni.Nombre ";
                    orderBy = " order by EM.Clave,EM.Nombre,CU.Clave,CU.Nombre,CA.Clave,CA.Nombre,AR.Clave,AR.Nombre ";
                    // In every case the select has 20 columns before the branch columns.
                    // Placeholders fill the slots a case does not use, so cases 3 and 4 put their
                    // grouping key and name where cases 1 and 2 put 0 and ''.
                    select = " select EM.Clave,EM.Nombre,EM.Id,CU.Clave,CU.Nombre,CU.Id,0,0,'',0,'',AR.Clave,AR.Nombre,AR.Id, CA.Clave,CA.Nombre , AR.codigoEspecialProveedor , AR.PesoEnKilos, uni.Nombre, ( Select top 1 acc.CostoFinal  From tblArticuloCosteo acc  with(nolock)  where acc.IdEmpresa = EM.Id and acc.IdCuentaInventario = CU.Id and acc.idArticuloServicio = AR.Id  and convert(varchar,acc.Fecha,112) <  '" + fecha + @"'     order by acc.Fecha DESC, acc.Id DESC ) as CostoFinal " + selectquery.ToString() + @" from  tblArticulos AR "
                                 + " inner join tblArticuloCosteo AS AC  "
                                 + "  on AR.id = ac.idArticuloServicio "
                                 + " inner join tblEmpresas EM on EM.id = AC.idEmpresa  "
                                 + " inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria "
                                 + " inner join tblNiveles   LI on LI.id = AR.idLinea"
                                 + " inner join tblLineas   L on L.idNivel = AR.idLinea"
                                 + " left join tblNiveles PA on PA.id = L.idPadreNivel"
                                 + " inner join tblCuentasInventario CU on CU.id = AC.idCuentaInventario "
                                 + "  left join tblProveedores PRO ON PRO.id = AR.proveedorAsignado "
                                 + "  left join tblUnidadesMedida uni on uni.id = AR.idUnidadMedidaUno "
                                 + "  ";
                    break;
                case 4:
                    groupBy = "  group by EM.Clave,EM.Nombre,EM.Id,CU.Clave,CU.Nombre,CU.Id,PRO.Clave,PRO.Nombre,AR.Clave,AR.Nombre,AR.Id, AR.codigoEspecialProveedor , AR.PesoEnKilos, uni.Nombre";
                    orderBy = " order by EM.Clave,EM.Nombre,CU.Clave,CU.Nombre,PRO.Clave,PRO.Nombre,AR.Clave,AR.Nombre ";
                    select = " select EM.Clave,EM.Nombre,EM.Id,CU.Clave,CU.Nombre,CU.Id,0,0,'',0,'',AR.Clave,AR.Nombre,AR.Id, PRO.Clave,PRO.Nombre , AR.codigoEspecialProveedor , AR.PesoEnKilos, uni.Nombre , ( Select top 1 acc.CostoFinal  From tblArticuloCosteo acc  with(nolock)  where acc.IdEmpresa = EM.Id and acc.IdCuentaInventario = CU.Id and acc.idArticuloServicio = AR.Id  and convert(varchar,acc.Fecha,112) <  '" + fecha + @"'     order by acc.Fecha DESC, acc.Id DESC ) as CostoFinal " + selectquery.ToString() + @" from  tblArticulos AR "
                                 + " inner join tblArticuloCosteo AS AC  "
                                 + "  on AR.id = ac.idArticuloServicio "
                                 + " inner join tblEmpresas EM on EM.id = AC.idEmpresa  "
                                 + " inner join tblCategoriasArticulos CA on CA.id = AR.idCategoria "
                                 + " inner join tblNiveles   LI on LI.id = AR.idLinea"
                                 + " inner join tblLineas   L on L.idNivel = AR.idLinea"
                                 + " left join tblNiveles PA on PA.id = L.idPadreNivel"
                                 + " inner join tblCuentasInventario CU on CU.id = AC.idCuentaInventario "
                                 + "  left join tblProveedores PRO ON PRO.id = AR.proveedorAsignado"
                                 + " left join tblUnidadesMedida uni on uni.id = AR.idUnidadMedidaUno ";
                    break;
            }


            // Fills ##exiColTemp with balances per company, branch, account and article, filtered
            // by the temp-table criteria. The per-branch subqueries read this table.
            string consul = "  SELECT   acc.idEmpresa, acc.idSucursal,acc.idCuentaInventario, acc.idArticuloServicio, (sum(ACC.CantidadCargo)-sum(ACC.CantidadAbono)) as existencia  into ##exiColTemp   FROM tblArticuloCosteo ACC  with(nolock)  inner join tblEmpresas empi with(nolock) on empi.id = acc.idEmpresa  inner join tblsucursales suci with(nolock) on suci.id = acc.idSucursal   inner join tblCuentasInventario cui with(nolock) on cui.id = acc.idcuentaInventario   inner join tblArticulos AR with(nolock) on AR.id = acc.idArticuloServicio " + _expresionSql + " group by acc.idEmpresa, acc.idSucursal,acc.idCuentaInventario, acc.idArticuloServicio  order by acc.idEmpresa,acc.idSucursal,acc.idCuentaInventario, acc.idArticuloServicio ";

            // The order matters: the temp table must be filled before the select that reads it,
            // and the drop runs last in the same script.
            string query = consul + "  " + select + _expresion + groupBy + having + orderBy + "  drop table ##exiColTemp ";
          
            return query;
        }

    }
}

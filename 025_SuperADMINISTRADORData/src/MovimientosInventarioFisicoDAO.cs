/*
 * Reads and writes physical inventory count movements (a header with detail lines) through
 * NHibernate, for the most part by building HQL text. Several queries build an ICriteria that is
 * never executed; its text form is used as an HQL fragment instead, with restrictions joined by "
 * and " and sort orders after a line break. For this to work, the aliases in those criteria (MI,
 * MD, MID) must match the aliases declared in the HQL they are pasted into. Dates are filtered by
 * comparing SQL Server style 112 text (yyyymmdd) against parameters formatted as "yyyyMMdd". For
 * bulk inserts, a caller can get a stateless session from OpenStatelessSession and pass it to the
 * folio and save methods, so both use the same session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using NHibernate.Criterion;
using VelleLio.Infraestructure.Data;
using NHibernate.Transform;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Adds custom queries on MovimientosInventarioFisico, keyed by long, to the generic NHibernate
    /// DAO.
    /// </summary>
    public class MovimientosInventarioFisicoDAO : GenericNHibernateDAO<MovimientosInventarioFisico, long>, IMovimientosInventarioFisicoDAO
    {
        public MovimientosInventarioFisicoDAO(string sf)
            : base(sf)
        {

        }
       public MovimientosInventarioFisico ObtenerVistaActualMes(string anio, string mes)
       {
           var vista = new MovimientosInventarioFisico();

           return vista;
       }


        /// <summary>
        /// Returns a new stateless session that the caller owns and must dispose. Pass it to
        /// ObtenerFolioSiguienteMovimientosInventarioFisico and SaveStateLess so both use it.
        /// </summary>
        public IStatelessSession OpenStatelessSession()
        {

            return _sf.OpenStatelessSession();

        }

        /// <summary>
        /// Computes the next folio: the highest Folio for this company, branch and inventory
        /// account within fecha's calendar year, plus 1. If that year has no movements the result
        /// is 1. Example: existing folios 1..41 in 2023 give 42, and the first movement of 2024
        /// gets 1 again.
        /// </summary>
        public int ObtenerFolioSiguienteMovimientosInventarioFisico(int idEmpresa, int idSucursal, int idCuentaInventario,DateTime fecha, IStatelessSession SlSession = null)
        {
            string query = string.Format("Select m.Folio from MovimientosInventarioFisico m where m.Empresa.Id = {0} and m.Sucursal.Id = {1} and m.CuentaInventario.Id = {2} and year(m.Fecha) = {3}  order by m.Folio desc ", idEmpresa, idSucursal, idCuentaInventario, fecha.Year);
            object result = new ArrayList();
            // Without a stateless session the query runs on the current contextual session. With
            // one, it runs inside the caller's stateless work.
            if (SlSession == null)
            {
                _sf.GetCurrentSession().CreateQuery(query).SetMaxResults(1).List((ArrayList)result);
            }
            else
            {
                SlSession.CreateQuery(query).SetMaxResults(1).List((ArrayList)result);
            }
            if (((ArrayList)result).Count == 0)
            {
                return 1;
            }
            else
            {
                // The cast requires Folio to come back as an int. The query is sorted descending
                // and limited to one row, so index 0 is the maximum.
                return (int)((ArrayList)result)[0] + 1;
            }
        }

        /// <summary>
        /// Matches on the Anio and Mes columns, not on Fecha. If several rows match, the first is
        /// returned. If none match, a new unsaved instance is returned rather than null.
        /// </summary>
        public MovimientosInventarioFisico ObtenerMovimientosInventarioFisico(int idEmpresa, int idSucursal, DateTime fecha)
        {
            IList<MovimientosInventarioFisico> mac = _sf.GetCurrentSession().CreateCriteria(typeof (MovimientosInventarioFisico))
                .Add(Restrictions.Eq("Empresa.Id", idEmpresa))
                .Add(Restrictions.Eq("Sucursal.Id", idSucursal))
                .Add(Restrictions.Eq("Anio", fecha.Year))
                .Add(Restrictions.Eq("Mes", fecha.Month)).List<MovimientosInventarioFisico>();
            if (mac.Count > 0) { return mac[0]; }
            return new MovimientosInventarioFisico();
        }

        /// <summary>
        /// Returns detail lines whose header date is between the two dates, inclusive, for
        /// comparison by day. Each key parameter is optional and may hold a range list handled by
        /// GenerarExpressionRangos. Lines with concept 201 are always excluded.
        /// </summary>
        public List<MovimientosInventarioFisicoDetalle> ObtenerListaMovimientosInventarioFisicoPorParametros(string fechaInicial, string fechaFinal, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave,string linea, string subLinea)
        {
            IList<MovimientosInventarioFisicoDetalle> lst = new List<MovimientosInventarioFisicoDetalle>();
            // This criteria is never run. Only its ToString text is spliced into the HQL below, so
            // the property paths must use the MI and MD aliases of that query.
            var criterioCabacera = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisico));

           
            // Any date text that Convert.ToDateTime accepts is reduced to yyyyMMdd, to match the
            // style 112 conversion of MI.Fecha. Time of day is therefore ignored.
            fechaInicial = Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd");
            fechaFinal = Convert.ToDateTime(fechaFinal).ToString("yyyyMMdd");

           

           



            if (!string.IsNullOrEmpty(EmpresaClave))
            {
                GenerarExpressionRangos("MI.Empresa.Id", EmpresaClave, criterioCabacera, typeof(int));
            }

            if (!string.IsNullOrEmpty(SucursalClave))
            {
                GenerarExpressionRangos("MI.Sucursal.Id", SucursalClave, criterioCabacera, typeof(int));
            }

            if (!string.IsNullOrEmpty(CuentaInventarioClave))
            {
                GenerarExpressionRangos("MD.CuentaInventario.Id", CuentaInventarioClave, criterioCabacera, typeof(int));
            }

            if (!string.IsNullOrEmpty(ArticuloClave))
            {
                GenerarExpressionRangos("MD.ArticuloServicio.Id", ArticuloClave, criterioCabacera, typeof(long));
            }


            if (!string.IsNullOrEmpty(linea))
            {
                GenerarExpressionRangos("MD.ArticuloServicio.Linea.Clave", linea, criterioCabacera, typeof(long));
            }

            if (!string.IsNullOrEmpty(subLinea))
            {
                GenerarExpressionRangos("MD.ArticuloServicio.Linea.Clave", subLinea, criterioCabacera, typeof(long));
            }


            string where = string.Empty;

            // When no key filter was given, the criteria text is empty and only the concept and
            // date conditions remain.
            if (!string.IsNullOrEmpty(criterioCabacera.ToString()))
                where = " where  MD.ConceptoEntradaSalida.Clave != 201 and  convert(varchar,MI.Fecha,112) >= '" + fechaInicial + "' and  convert(varchar,MI.Fecha,112) <= '" + fechaFinal + "'  and " + criterioCabacera.ToString();
            else
                where = " where MD.ConceptoEntradaSalida.Clave != 201 and  convert(varchar,MI.Fecha,112) >= '" + fechaInicial + "' and  convert(varchar,MI.Fecha,112) <= '" + fechaFinal + "' ";



            // This second criteria serves only to produce the ORDER BY text: company, branch,
            // account, article, then line time and id.
            var criterioOrder = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisico));
            criterioOrder.AddOrder(Order.Asc("MI.Empresa.Id"));
            criterioOrder.AddOrder(Order.Asc("MI.Sucursal.Id"));
            criterioOrder.AddOrder(Order.Asc("MD.CuentaInventario.Id"));
            criterioOrder.AddOrder(Order.Asc("MD.ArticuloServicio.Id"));
            criterioOrder.AddOrder(Order.Asc("MD.Hora"));
            criterioOrder.AddOrder(Order.Asc("MD.Id"));

            // The sort orders follow the first CRLF in the criteria text. This keeps everything
            // after it. Example: "\r\nMI.Empresa.Id asc and MI.Sucursal.Id asc" becomes
            // "MI.Empresa.Id asc, MI.Sucursal.Id asc" after the replace below.
            int inicioEx = criterioOrder.ToString().IndexOf("\r\n") + 2;
            int finEx = criterioOrder.ToString().Length - criterioOrder.ToString().IndexOf("\r\n") - 2;
            string orderBy = criterioOrder.ToString().Substring(inicioEx, finEx);
            if (!string.IsNullOrEmpty(where))
            {
                orderBy = " order by " + orderBy.Replace(" and ", ", ");
            }

            string hql = string.Format("select MD from MovimientosInventarioFisico MI inner join MI.MovimientosDetalle MD " + where + orderBy);
            // Only the MD alias is selected, so each row is a single detail entity that can be
            // cast directly.
            IList mac = FindObjectsByQuery(hql, 1);
            foreach (var m in mac)
            {
                lst.Add((MovimientosInventarioFisicoDetalle)m);
            }

            return (lst.Count > 0) ? (List<MovimientosInventarioFisicoDetalle>)lst : new List<MovimientosInventarioFisicoDetalle>();
          

        }

        /// <summary>
        /// Runs two lookups. First it finds the detail line carrying the external document detail
        /// id, then it loads that line's header by id. It returns an empty new instance if either
        /// step finds nothing.
        /// </summary>
        public MovimientosInventarioFisico ObtenerMovimientosInventarioFisicoPorIdDocumentoDetalle(long idDocumentoDetalle)
        {
            MovimientosInventarioFisico res = new MovimientosInventarioFisico();
            MovimientosInventarioFisicoDetalle det = new MovimientosInventarioFisicoDetalle();
            string hql = string.Format(" from MovimientosInventarioFisicoDetalle mid where mid.IdDocumentoDetalle={0}", idDocumentoDetalle.ToString());
            IList mac = FindObjectsByQuery(hql, 1);
            if (mac.Count > 0)
            {
                det = (MovimientosInventarioFisicoDetalle)mac[0];

                hql = string.Format(" from MovimientosInventarioFisico mi where mi.Id = {0}", det.MovimientosInventarioFisico.Id);
                mac = FindObjectsByQuery(hql, 1);
                if (mac.Count > 0)
                {
                    res = (MovimientosInventarioFisico)mac[0];

                }
            }
            return res;
        }

        /// <summary>
        /// Builds the data for the count verification report: one row of 38 flat values per detail
        /// line, returned as dynamic objects. The where argument must use the aliases of this query
        /// (mid, mi, e, s, ci, aso, ces, li, ca, uni, usu). orderBy is appended verbatim after all
        /// filters.
        /// </summary>
        public IList<Object> ObtenerMovimientosInventarioFisicoVerificador(string fInicio, string fFin, string where, string orderBy, string linea = "", bool redondearCantidades =  false)
        {
            StringBuilder hql = new StringBuilder();

            // Any MovimientoAutomatico = '2' condition is dropped from the caller's filter. A
            // where that holds only that condition becomes empty. Otherwise the "and" form is
            // removed, which relies on the exact spacing of the incoming text.
            if (where == " where  ( mid.MovimientoAutomatico = '2')")
            {
                where = string.Empty;
            }
            else if (!string.IsNullOrEmpty(where) && where != " where  ( mid.MovimientoAutomatico = '2')")
            {
                if (where.IndexOf("and  ( mid.MovimientoAutomatico = '2')") > 0)
                {
                    where = where.Replace("and  ( mid.MovimientoAutomatico = '2')", "");
                }
            }
            StringBuilder sb = new StringBuilder();

            sb.Append(where);

           // Every select item is read by position. Its order must stay in step with the name
           // array passed to Tools.GetDynamicObjects below, 38 entries each. The products yield
           // amounts: count times cost, difference times cost, and system stock times cost.
           hql.Append("Select e.Id, e.Clave, e.Nombre, s.Clave, s.Nombre, ci.Clave, ci.Nombre, mi.Fecha, ces.Clave, ces.Nombre, li.Clave, li.Nombre,li.LineaImpresion, aso.Clave, aso.Nombre , mid.ExistenciaSistema, mid.Costo, mid.ConteoFisico, (mid.ConteoFisico * mid.Costo), mid.Diferencia, (mid.Diferencia * mid.Costo), mi.Folio, mi.Aplicado,mi.FechaAplicado, mi.HoraAplicado, mi.Observaciones, mi.FechaCancelado, ca.Clave, ca.Nombre,  mid.Conversion,aso.CodigoEspecialProveedor,  mid.PendienteporSurtir,  mid.Id , (mid.ExistenciaSistema * mid.Costo), usu.Clave, usu.Nombre,  uni.Clave, uni.Nombre   ");
            // Every join is a left join, so detail lines with no article, line, category, unit or
            // user still appear, with nulls in those columns.
            hql.Append("from MovimientosInventarioFisicoDetalle as mid left join mid.MovimientosInventarioFisico as mi left join mi.Empresa as e left join mi.Sucursal as s left join mi.CuentaInventario as ci left join mid.ArticuloServicio as aso left join mid.ConceptoEntradaSalida as ces left join aso.Linea as li left join aso.Categoria as ca left join aso.UnidadMedidaUno as uni left join aso.ProveedorAsignado as pro left join mid.Usuario as usu ");
            string lineaReg = string.Empty;


            // linea holds up to five '~'-separated segments. The position of a segment picks the
            // hierarchy level, and its text is used as an IN list. Example: "10,11~~5" gives
            // LineaNivel1 in (10,11) and LineaNivel3 in (5). Empty segments are skipped, and any
            // segment after the fifth is ignored.
            if (!string.IsNullOrEmpty(linea))
            {
                string[] array = linea.Split('~');
                if (array.Length > 0)
                {
                    int cont = 0;
                    foreach (var row in array)
                    {
                        cont = cont + 1;
                        if (!string.IsNullOrEmpty(row))
                        {
                            switch (cont)
                            {
                                case 1:
                                    lineaReg = lineaReg + "  and li.LineaNivel1 in  (" + row + ") ";
                                    break;
                                case 2:
                                    lineaReg = lineaReg + "  and li.LineaNivel2 in  (" + row + ") ";
                                    break;
                                case 3:
                                    lineaReg = lineaReg + "  and li.LineaNivel3 in  (" + row + ") ";
                                    break;
                                case 4:
                                    lineaReg = lineaReg + "  and li.LineaNivel4 in  (" + row + ") ";
                                    break;
                                case 5:
                                    lineaReg = lineaReg + "  and li.LineaNivel5 in  (" + row + ") ";
                                    break;
                            }
                        }
                    }
                }
            }

            // Decides whether the date condition starts the WHERE clause or extends the caller's
            // filter.
            if (sb.ToString() == "")
            {
                sb.Append(" where ");
            }
            else
            {
                sb.Append(" and ");
            }
            // An empty end date gives an open-ended range from fInicio onward. Otherwise both
            // bounds are inclusive by calendar day.
            if (fFin == "")
            {
                sb.Append(" convert(varchar,mi.Fecha,112)>='");
                sb.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                sb.Append("' ");
            }
            else
            {
                sb.Append(" convert(varchar,mi.Fecha,112)>='");
                sb.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                sb.Append("' and convert(varchar,mi.Fecha,112)<='");
                sb.Append(Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                sb.Append("'");
            }
            // The line-level conditions each begin with "and", so they can only follow the date
            // condition that is always present.
            sb.Append(" " + lineaReg);
            hql.Append(sb.ToString() + orderBy);
          

                ArrayList resultado = (ArrayList)FindObjectsByQuery(hql.ToString(), 1);

                return Tools.GetDynamicObjects(resultado, new string[] { "idEmpresa", "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "CuentaClave", "CuentaNombre", "Fecha", "ConcClave", "ConcNombre", "LineaClave", "LineaNombre", "LineaImpresion", "ArtSerClave", "ArtSerNombre", "ExistenciaSistema", "Costo", "ConteoFisico", "ImporteConteoFisico", "Diferencia", "Importe", "Folio", "Aplicado", "FechaAplicado", "HoraAplicado", "Observaciones", "FechaCancelado", "CategoriaClave", "CategoriaNombre", "CantConversion", "CodigoProveedor", "PendienteporSurtir", "Id", "ImporteExistenciaSistema", "UsuClave", "UsuNombre", "UniClave", "UniNombre" }, "MoviInvFisico");
        }

        /// <summary>
        /// Finds the single header with this folio for the company, branch, account and year of
        /// fecha. The one-element In acts as equality. UniqueResult gives null when nothing matches
        /// and throws if more than one row matches.
        /// </summary>
        public MovimientosInventarioFisico BuscarMovimientosInventarioFisicoPorEmpresaSucursal(int idEmpresa, int idSucursal, int idCuentaInventario, DateTime fecha, int clave)
        {


            var currentSession = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisico))
                .Add(Restrictions.In("Folio", new long[] { clave }))
                .Add(Restrictions.Eq("Empresa.Id", idEmpresa))
                .Add(Restrictions.Eq("Sucursal.Id", idSucursal))
                .Add(Restrictions.Eq("CuentaInventario.Id", idCuentaInventario))
                .Add(Restrictions.Eq("Anio", fecha.Year));
            return (MovimientosInventarioFisico)currentSession.UniqueResult();
        }

        /// <summary>
        /// Returns the id of the first detail line under the header with this folio, company,
        /// branch and year. A nonzero idArticulo or orden also filters the line. The result is 0
        /// when nothing matches.
        /// </summary>
        public long BuscarIdMovimientosInventarioFisicoPorEmpresaSucursal(int idEmpresa, int idSucursal, DateTime fecha, int clave, long idArticulo = 0, int orden = 0)
        {


            // This criteria is used only for its text, which becomes the WHERE clause of the HQL
            // below. The property paths therefore use the MI and MID aliases declared there.
            var currentSession = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisico));
            currentSession.Add(Restrictions.In( "MI.Folio", new long[] { clave }));
            currentSession.Add(Restrictions.Eq("MI.Empresa.Id", idEmpresa));
            currentSession.Add(Restrictions.Eq("MI.Sucursal.Id", idSucursal));
            currentSession.Add(Restrictions.Eq("MI.Anio", fecha.Year));

            if (idArticulo != 0)
            {
                currentSession.Add(Restrictions.Eq("MID.ArticuloServicio.Id", idArticulo));
            }

            if (orden != 0)
            {
                currentSession.Add(Restrictions.Eq("MID.Orden", orden));
            }

            // The criteria always holds at least the four restrictions above, so the text after
            // "where" is never empty.
            string hql = "select MID.Id from MovimientosInventarioFisico MI join  MI.MovimientosDetalle MID where " + currentSession.ToString();

            int id = 0;
            IList obj = null;

            obj = _sf.GetCurrentSession().CreateQuery(hql).List();

            if (obj != null && obj.Count > 0)
            {
                // The id is read through its text form and parsed as an int.
                id = int.Parse(obj[0].ToString());
            }

            return id;
        }

        /// <summary>
        /// Unlike the two methods above, this criteria is actually executed, with an alias to the
        /// header. It returns the single line matching folio, company, branch, year, order and
        /// article. The result is null if none matches.
        /// </summary>
        public MovimientosInventarioFisicoDetalle BuscarMovimientosInventarioFisicoDetallePorEmpresaSucursal(int idEmpresa, int idSucursal, DateTime fecha, int clave, long idArticulo, int orden, bool cancelado)
        {
                var currentSession = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisicoDetalle));
                currentSession.CreateAlias("MovimientosInventarioFisico", "MI");
                currentSession.Add(Restrictions.In("MI.Folio", new long[] { clave }));
               
                currentSession.Add(Restrictions.Eq("MI.Empresa.Id", idEmpresa));
                currentSession.Add(Restrictions.Eq("MI.Sucursal.Id", idSucursal));
                currentSession.Add(Restrictions.Eq("MI.Anio", fecha.Year));
                currentSession.Add(Restrictions.Eq("Orden", orden));
                currentSession.Add(Restrictions.Eq("ArticuloServicio.Id", idArticulo));
               

                return (MovimientosInventarioFisicoDetalle)currentSession.UniqueResult();
           
        }

        /// <summary>
        /// With a stateless session, the header row is inserted directly. Stateless sessions do not
        /// cascade, so detail lines need their own inserts. Otherwise the base Save is used on the
        /// current session. The same instance is returned in both cases.
        /// </summary>
        public MovimientosInventarioFisico SaveStateLess(MovimientosInventarioFisico mov, IStatelessSession SlSession = null)
        {
           
            if (SlSession != null)
            {
                SlSession.Insert(mov);
            }
            else
            {
                base.Save(mov);
            }

            return mov;
        }


        /// <summary>
        /// Adds to criteria a filter on column, parsed from a comma-separated list of single values
        /// or "low-high" ranges. Example: "1-3,7" gives (column between 1 and 3) or (column = 7),
        /// and "4" alone gives column = 4. The bound values stay strings. For typeof(string) they
        /// are wrapped in single quotes, so they read as literals once the criteria text is pasted
        /// into HQL.
        /// </summary>
        private void GenerarExpressionRangos(string column, string rango, ICriteria criteria, Type tipoDato)
        {
            string[] arregloRangos = rango.Split(',');

            IList<string> valor1 = new List<string>();
            IList<string> valor2 = new List<string>();

            for (int i = 0; i < arregloRangos.Length; i++)
            {
                // A part with no '-' gets a second value of "0", which marks it as a single value.
                // This means an upper bound written as 0, as in "5-0", is also treated as equality
                // with 5.
                var splitrango = arregloRangos.GetValue(i).ToString().Split('-');

                if (splitrango.Length > 1)
                {
                    valor1.Add(splitrango.GetValue(0).ToString());
                    valor2.Add(splitrango.GetValue(1).ToString());
                }
                else
                {
                    valor1.Add(splitrango.GetValue(0).ToString());
                    valor2.Add("0");

                }
            }


            if (valor1.Count > 0 && tipoDato == typeof(string))
            {
                for (int i = 0; i < valor1.Count; i++)
                {
                    valor1[i] = string.Format("'{0}'", valor1[i]);
                    valor2[i] = string.Format("'{0}'", valor2[i]);
                }
            }

            // Two or more parts are combined with OR. A single part is added as a plain
            // restriction, which ANDs with any earlier filters on the criteria.
            if (valor1.Count > 1)
            {
                Disjunction disjunction = Restrictions.Disjunction();

                for (int i = 0; i < valor1.Count; i++)
                {

                    Conjunction conjunction = Restrictions.Conjunction();
                    if (valor2[i] != "0" && valor2[i] != "'0'")
                    {
                        conjunction.Add(Restrictions.Between(column, valor1[i], valor2[i]));
                    }
                    else
                    {
                        conjunction.Add(Restrictions.Eq(column, valor1[i]));
                    }
                    disjunction.Add(conjunction);

                }

                criteria.Add(disjunction);
            }
            else
            {

                if (valor2[0] != "0" && valor2[0] != "'0'")
                {
                    criteria.Add(Restrictions.Between(column, valor1[0], valor2[0]));
                }
                else
                {
                    criteria.Add(Restrictions.Eq(column, valor1[0]));
                }

            }





        }

        private List<MovimientosInventarioFisico> EjecutarCriterion(ICriteria criteria)
        {
            var lst = criteria.SetProjection(Projections.ProjectionList()
                                                        .Add(Projections.Property("Id"))
                                                        .Add(Projections.Property("Empresa"))
                                                        .Add(Projections.Property("Sucursal"))
                                                        .Add(Projections.Property("Folio"))
                                                        .Add(Projections.Property("Anio"))
                                                        .Add(Projections.Property("Mes"))
                                                        .Add(Projections.Property("MovimientosDetalle"))
                                                        .Add(Projections.Property("Fecha"))
                                                        .Add(Projections.Property("Hora"))
                                                        .Add(Projections.Property("FechaCancelado"))
                                                        .Add(Projections.Property("FechaAplicado"))).List<IList>()
                                                .Select(p => new MovimientosInventarioFisico
                                                {
                                                    
                                                    Id = (long)int.Parse(p[0].ToString()),
                                                    Empresa = (EmpresaDTO)p[1],
                                                    Sucursal = (SucursalDTO)p[2],
                                                    Folio = int.Parse(p[3].ToString()),
                                                    Anio = int.Parse(p[4].ToString()),
                                                    Mes = int.Parse(p[5].ToString()),
                                                    MovimientosInventarioFisicoDetalle = (p[6]) != null ? (List<MovimientosInventarioFisicoDetalle>)p[6] : new List<MovimientosInventarioFisicoDetalle>(),
                                                    Fecha =  (DateTime)p[7],
                                                    Hora = (DateTime)p[8],
                                                    FechaCancelado = (DateTime?)p[9],
                                                    FechaAplicado = (DateTime?)p[10]
                                                }).ToList();


            return lst;
        }
        /// <summary>
        /// Finds the date of the most recent concept 201 detail line matching the optional key
        /// ranges. If there is none, it returns fechaInicial parsed as a date. The sort is
        /// ascending on company, branch, account and article before descending on date, time and
        /// id. So the first row is the latest line of the lowest-keyed group, which is the overall
        /// latest only when the filters narrow the search to one such group.
        /// </summary>
        public DateTime ObtenerFechaUltimoInventarioFisico(string fechaInicial, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave)
        {
            var criterioCabacera = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisico));

            // This restriction is always present, so the criteria text is never empty and the
            // WHERE clause is always built.
            criterioCabacera.Add(Restrictions.Eq("MID.ConceptoEntradaSalida.Clave", int.Parse("201")));

            if (!string.IsNullOrEmpty(EmpresaClave))
            {
                GenerarExpressionRangos("MI.Empresa.Id", EmpresaClave, criterioCabacera, typeof(int));

            }

            if (!string.IsNullOrEmpty(SucursalClave))
            {
                GenerarExpressionRangos("MI.Sucursal.Id", SucursalClave, criterioCabacera, typeof(int));
            }

            if (!string.IsNullOrEmpty(CuentaInventarioClave))
            {
                GenerarExpressionRangos("MID.CuentaInventario.Id", CuentaInventarioClave, criterioCabacera, typeof(int));
            }

            if (!string.IsNullOrEmpty(ArticuloClave))
            {
                // Article ids are passed as typeof(string), so each bound is quoted in the
                // generated text.
                GenerarExpressionRangos("MID.ArticuloServicio.Id", ArticuloClave, criterioCabacera, typeof(string));
            }

            string where = string.Empty;
            if (!string.IsNullOrEmpty(criterioCabacera.ToString()))
                where = " where "  + criterioCabacera.ToString();
            else
                where = string.Empty;


            var criterioOrder = _sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisico));
            criterioOrder.AddOrder(Order.Asc("MI.Empresa.Id"));
            criterioOrder.AddOrder(Order.Asc("MI.Sucursal.Id"));
            criterioOrder.AddOrder(Order.Asc("MID.CuentaInventario.Id"));
            criterioOrder.AddOrder(Order.Asc("MID.ArticuloServicio.Id"));
            criterioOrder.AddOrder(Order.Desc("MID.Fecha"));
            criterioOrder.AddOrder(Order.Desc("MID.Hora"));
            criterioOrder.AddOrder(Order.Desc("MID.Id"));

            // The ORDER BY text is taken from the criteria text in the same way as in
            // ObtenerListaMovimientosInventarioFisicoPorParametros, with " and " turned into
            // commas.
            int inicioEx = criterioOrder.ToString().IndexOf("\r\n") + 2;
            int finEx = criterioOrder.ToString().Length - criterioOrder.ToString().IndexOf("\r\n") - 2;
            string orderBy = criterioOrder.ToString().Substring(inicioEx, finEx);
            if (!string.IsNullOrEmpty(orderBy))
            {
                orderBy = " order by " + orderBy.Replace(" and ", ", ");
            }

            string hql =  string.Format(" Select MID.Fecha from MovimientosInventarioFisicoDetalle MID inner join MID.MovimientosInventarioFisico MI " + where + orderBy);
            IList mac = FindObjectsByQuery(hql, 1);
            if (mac.Count > 0)
            {
                return (DateTime)mac[0];
            }
            else
            {
                return Convert.ToDateTime (fechaInicial) ;

            }
        }
    }
}

/*
 * Reads and writes physical-inventory audit headers and their detail lines through NHibernate, on
 * top of GenericNHibernateDAO. Several queries build an ICriteria only to paste its ToString()
 * text into an HQL where or order by clause, so property paths use the aliases (MI, MD, MID) that
 * HQL declares. GenerarExpressionRangos fills such criteria from comma-and-dash filter text.
 * Folios are numbered per company, branch and year:
 * ObtenerFolioSiguienteMovimientosInventarioFisicoAuditoria gives the next one, and
 * OpenStatelessSession lets it and SaveStateLess share one stateless session. When nothing
 * matches, lookups return a new empty entity, null, an empty list or 0, depending on the method.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Type;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Clase DAO Para la entidad MovimientosInventarioFisicoAuditoria
    /// </summary>
    public class MovimientosInventarioFisicoAuditoriaDAO : GenericNHibernateDAO<MovimientosInventarioFisicoAuditoria, long>, IMovimientosInventarioFisicoAuditoriaDAO
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sf">Session Factory</param>
        public MovimientosInventarioFisicoAuditoriaDAO(string sf)
            : base(sf)
        {
        }

        public MovimientosInventarioFisicoAuditoria ObtenerVistaActualMes(string anio, string mes)
        {
            MovimientosInventarioFisicoAuditoria movimientosInventarioFisico = new MovimientosInventarioFisicoAuditoria();

            return movimientosInventarioFisico;
        }

        /// <summary>
        /// Opens a new stateless session from the factory held by the base class. The caller owns
        /// the session and can pass it to ObtenerFolioSiguienteMovimientosInventarioFisicoAuditoria
        /// and SaveStateLess so both run on it.
        /// </summary>
        public IStatelessSession OpenStatelessSession()
        {
            return _sf.OpenStatelessSession();
        }

        /// <summary>
        /// Returns one more than the highest Folio stored for the company, branch and calendar year
        /// of fecha, or 1 when that year has none. Month and day are ignored, so numbering restarts
        /// each year. Example: folios 1 to 7 in that year give 8. With SlSession the query runs
        /// there, otherwise on the current contextual session.
        /// </summary>
        public int ObtenerFolioSiguienteMovimientosInventarioFisicoAuditoria(int idEmpresa, int idSucursal, DateTime fecha, IStatelessSession SlSession = null)
        {
            // The ids and the year are formatted straight into the HQL text. Descending order plus
            // SetMaxResults(1) leaves only the top folio.
            var query = string.Format("Select m.Folio from MovimientosInventarioFisicoAuditoria m where m.Empresa.Id = {0} " +
                                       "and m.Sucursal.Id = {1} " +
                                       "and year(m.Fecha) = {2} " +
                                       " order by m.Folio desc", idEmpresa, idSucursal, fecha.Year);

            Object resultado = null;

            if (SlSession == null)
            {
                resultado = _sf.GetCurrentSession().CreateQuery(query).SetMaxResults(1).List();
            }
            else
            {
                resultado = SlSession.CreateQuery(query).SetMaxResults(1).List();
            }

            // The result is read as an ArrayList. An empty one means no folio exists yet for that
            // year.
            if (((System.Collections.ArrayList)resultado).Count == 0)
            {
                return 1; 
            }
            else
            {
                // The folio value is unboxed as int, so Folio must map to an int.
                return (int)((System.Collections.ArrayList)resultado)[0] + 1;
            }            
        }

        /// <summary>
        /// Obtiene los movimientos de inventario fisico capturados por id de empresa y sucursal
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="fecha"></param>
        /// <returns></returns>
        public MovimientosInventarioFisicoAuditoria ObtenerMovimientosInventarioFisicoAuditoria(int idEmpresa, int idSucursal, DateTime fecha)
        {
            // Filters on the stored Anio and Mes fields rather than on Fecha itself, so any day of
            // the month finds the same header.
            IList<MovimientosInventarioFisicoAuditoria> listaMov
               = this._sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisicoAuditoria))
               .Add(NHibernate.Criterion.Restrictions.Eq("Empresa.Id", idEmpresa))
               .Add(NHibernate.Criterion.Restrictions.Eq("Sucursal.Id", idSucursal))
               .Add(NHibernate.Criterion.Restrictions.Eq("Anio", fecha.Year))
               .Add(NHibernate.Criterion.Restrictions.Eq("Mes", fecha.Month))
               .List<MovimientosInventarioFisicoAuditoria>();
            // When several headers match, the first in list order is taken. When none does, a new
            // empty entity is returned instead of null, so callers cannot test the result for
            // null.
            if (listaMov.Count > 0)
                return listaMov[0];
            else
                return new MovimientosInventarioFisicoAuditoria();
        }

        /// <summary>
        /// Metodo para obtener los movimientos de inventario detalle por parametros seleccionados
        /// </summary>
        /// <param name="fechaInicial">Fecha Inicial</param>
        /// <param name="fechaFinal">Fecha Final</param>
        /// <param name="EmpresaClave">Empresa</param>
        /// <param name="SucursalClave">Sucursal</param>
        /// <param name="CuentaInventarioClave">Cuenta de Inventario</param>
        /// <param name="ArticuloClave">Articulo</param>
        /// <returns></returns>
        public List<MovimientosInventarioFisicoDetalleAuditoria> ObtenerListaMovimientosInventarioFisicoAuditoriaPorParametros(string fechaInicial, string fechaFinal, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave, string linea, string subLinea)
        {
            IList<MovimientosInventarioFisicoDetalleAuditoria> moviminetosDetalle
                = new List<MovimientosInventarioFisicoDetalleAuditoria>();

            //lista de los movimientos padre 
            ICriteria criteria = this._sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisicoAuditoria));

            // Both dates become yyyyMMdd text to compare with convert(varchar, MI.Fecha, 112),
            // which yields the same digits. The range is therefore by whole day with both ends
            // inclusive. Text that does not parse as a date makes Convert.ToDateTime throw.
            fechaInicial = Convert.ToDateTime(fechaInicial).ToString("yyyyMMdd");
            fechaFinal = Convert.ToDateTime(fechaFinal).ToString("yyyyMMdd");

            // This criteria is never executed. GenerarExpressionRangos only adds restrictions
            // whose ToString() text is pasted into the where clause below, hence the MI and MD
            // aliases declared by the HQL at the end.
            if (!string.IsNullOrEmpty(EmpresaClave))
            {
                GenerarExpressionRangos("MI.Empresa.Id", EmpresaClave, criteria, typeof(int));
            }

            if (!string.IsNullOrEmpty(SucursalClave))
            {
                GenerarExpressionRangos("MI.Sucursal.Id", SucursalClave, criteria, typeof(int));
            }

            if (!string.IsNullOrEmpty(CuentaInventarioClave))
            {
                GenerarExpressionRangos("MD.CuentaInventario.Id", CuentaInventarioClave, criteria, typeof(int));
            }

            if (!string.IsNullOrEmpty(ArticuloClave))
            {
                GenerarExpressionRangos("MD.ArticuloServicio.Id", ArticuloClave, criteria, typeof(long));
            }

            if (!string.IsNullOrEmpty(linea))
            {
                GenerarExpressionRangos("MD.ArticuloServicio.Linea.Clave", linea, criteria, typeof(long));
            }

            if (!string.IsNullOrEmpty(subLinea))
            {
                GenerarExpressionRangos("MD.ArticuloServicio.Linea.Clave", subLinea, criteria, typeof(long));
            }

            string where = string.Empty;
            // Detail rows with concept key 201 are always excluded. The criteria text, when a
            // filter was added, is joined to the date range with and.
            if (!string.IsNullOrEmpty(criteria.ToString()))
            {
                where = " where  MD.ConceptoEntradaSalida.Clave != 201 and  convert(varchar,MI.Fecha,112) >= '" + fechaInicial + "' and  convert(varchar,MI.Fecha,112) <= '" + fechaFinal + "'  and " + criteria.ToString();
            }
            else
            {
                where = " where MD.ConceptoEntradaSalida.Clave != 201 and  convert(varchar,MI.Fecha,112) >= '" + fechaInicial + "' and  convert(varchar,MI.Fecha,112) <= '" + fechaFinal + "' ";
            }

            // A second criteria is used only to render the sort list. The lines below cut out the
            // text after the first \r\n of its ToString() and turn its ' and ' separators into
            // commas. Example: 'MI.Empresa.Id asc and MI.Sucursal.Id asc' becomes ' order by
            // MI.Empresa.Id asc, MI.Sucursal.Id asc'.
            ICriteria orderBy = this._sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisicoAuditoria));
            orderBy.AddOrder(new NHibernate.Criterion.Order("MI.Empresa.Id", true));
            orderBy.AddOrder(new NHibernate.Criterion.Order("MI.Sucursal.Id", true));
            orderBy.AddOrder(new NHibernate.Criterion.Order("MD.CuentaInventario.Id", true));
            orderBy.AddOrder(new NHibernate.Criterion.Order("MD.ArticuloServicio.Id", true));
            // Within one article, detail rows are sorted by Hora and then by Id, so rows with
            // equal times keep a fixed order.
            orderBy.AddOrder(new NHibernate.Criterion.Order("MD.Hora", true));
            orderBy.AddOrder(new NHibernate.Criterion.Order("MD.Id", true));

            int posIni = orderBy.ToString().IndexOf("\r\n") + 2;
            int tam = orderBy.ToString().Length - orderBy.ToString().IndexOf("\r\n") - 2;
            string order = orderBy.ToString().Substring(posIni, tam);
            if (!string.IsNullOrEmpty(where))
            {
                order = " order by " + order.Replace(" and ", ", ");
            }

            // The HQL selects only the detail entities (MD) of the joined headers (MI).
            // string.Format receives no arguments here, so the assembled text must not contain
            // braces.
            var query = string.Format("select MD from MovimientosInventarioFisicoAuditoria MI inner join MI.MovimientosDetalle MD "
                + where
                + order);

            IList temporalMovInvFisicoDet = FindObjectsByQuery(query, 1);


            // Each returned item is cast to the detail type while it is copied into the typed
            // list.
            foreach (MovimientosInventarioFisicoDetalleAuditoria movInvDet in temporalMovInvFisicoDet)
            {
                moviminetosDetalle.Add(movInvDet);
            }

            // The caller always receives a List, empty when nothing matched, never null.
            if (moviminetosDetalle.Count > 0)
            {
                return (List<MovimientosInventarioFisicoDetalleAuditoria>)moviminetosDetalle;
            }
            else
            {
                return new List<MovimientosInventarioFisicoDetalleAuditoria>();
            }
        }

        /// <summary>
        /// Obtiene los movimietos de inventario fisico capturados por id de detalle
        /// </summary>
        /// <param name="idDocumentoDetalle"></param>
        /// <returns></returns>
        public MovimientosInventarioFisicoAuditoria ObtenerMovimientosInventarioFisicoAuditoriaPorIdDocumentoDetalle(long idDocumentoDetalle)
        {
            MovimientosInventarioFisicoAuditoria movimientosInventarioFisico = new MovimientosInventarioFisicoAuditoria();
            MovimientosInventarioFisicoDetalleAuditoria movimientosInventarioFisicoDetalle = new MovimientosInventarioFisicoDetalleAuditoria();
            // Performs two lookups: first the detail row whose IdDocumentoDetalle matches, then
            // the header it belongs to, by Id. If either lookup finds nothing, the empty header
            // created above is returned.
            string cad = string.Format(" from MovimientosInventarioFisicoAuditoriaDetalle mid where mid.IdDocumentoDetalle={0}", idDocumentoDetalle.ToString());
            IList listaQry = base.FindObjectsByQuery(cad, 1);
            if (listaQry.Count > 0)
            {
                movimientosInventarioFisicoDetalle = (MovimientosInventarioFisicoDetalleAuditoria)listaQry[0];
                cad = string.Format(" from MovimientosInventarioFisicoAuditoria mi where mi.Id = {0}", movimientosInventarioFisicoDetalle.MovimientosInventarioFisico.Id);
                listaQry = base.FindObjectsByQuery(cad, 1);
                if (listaQry.Count > 0)
                {
                    movimientosInventarioFisico = (MovimientosInventarioFisicoAuditoria)listaQry[0];
                }
            }
            return movimientosInventarioFisico;
        }


        /// <summary>
        /// Returns flat rows for a verification listing, one object per detail row with 33 named
        /// fields. The caller supplies where (starting with ' where', or empty), orderBy (with its
        /// own 'order by', or empty), the date range and an optional '~'-separated list of line
        /// levels. The method adds the date and line conditions after the caller's where text.
        /// </summary>
        public IList< object> ObtenerMovimientosInventarioFisicoAuditoriaVerificador(string fInicio, string fFin, string @where,  string orderBy, string linea = "")
        {
            StringBuilder cad = new StringBuilder();

            // The condition mid.MovimientoAutomatico = '2' is stripped. When it is the whole where
            // text, the text is emptied; when it follows another condition with 'and', that
            // fragment is removed. Only these exact spellings, with two spaces, are matched.
            if (@where == " where  ( mid.MovimientoAutomatico = '2')")
            {
                @where = string.Empty;
            } else if (!string.IsNullOrEmpty(@where) && @where != " where  ( mid.MovimientoAutomatico = '2')" && @where.IndexOf("and  ( mid.MovimientoAutomatico = '2')") > 0)
            {
                @where = @where.Replace("and  ( mid.MovimientoAutomatico = '2')", "");
            } 

            StringBuilder whereSb = new StringBuilder();
            whereSb.Append(@where);


            // Every join is a left join, so detail rows with no article, line, category or concept
            // still appear, with nulls in those columns. The pro alias is joined but not selected;
            // the caller's where text can refer to it.
            cad.Append("Select e.Id, e.Clave, e.Nombre, s.Clave, s.Nombre, ci.Clave, ci.Nombre,"
                + " mi.Fecha, ces.Clave, ces.Nombre, li.Clave, li.Nombre,li.LineaImpresion, aso.Clave, aso.Nombre ,"
                + " mid.ExistenciaSistema, mid.Costo, mid.ConteoFisico, (mid.ConteoFisico * mid.Costo),"
                + " mid.Diferencia, (mid.Diferencia * mid.Costo), mi.Folio, mi.Aplicado,"
                + " mi.FechaAplicado, mi.HoraAplicado, mi.Observaciones, mi.FechaCancelado, ca.Clave, ca.Nombre,"
                + " mid.Conversion,aso.CodigoEspecialProveedor,"
                + " mid.PendienteporSurtir,"
                + " mid.Id "                
                + "  from MovimientosInventarioFisicoAuditoriaDetalle as mid"
                + " left join mid.MovimientosInventarioFisicoAuditoria as mi"
                + " left join mi.Empresa as e"
                + " left join mi.Sucursal as s"
                + " left join mi.CuentaInventario as ci"
                + " left join mid.ArticuloServicio as aso"
                + " left join mid.ConceptoEntradaSalida as ces"
                + " left join aso.Linea as li"
                 + " left join aso.Categoria as ca"
                + " left join aso.ProveedorAsignado as pro ");

            string lineaWhere = string.Empty;

            if (!string.IsNullOrEmpty(linea))
            {
                // Each '~'-separated position N filters li.LineaNivelN, up to five levels. Empty
                // positions are skipped, extra ones are ignored, and each item is inserted raw
                // inside in (...). Example: '3,4~~7' gives ' and li.LineaNivel1 in (3,4) and
                // li.LineaNivel3 in (7)'.
                string[] lineas = linea.Split('~');

                if (lineas.Length > 0)
                {
                    // cont counts every position, empty ones included, so each level keeps its
                    // place.
                    int cont = 0;
                    foreach (string item in lineas)
                    {
                        cont++;
                        if (!string.IsNullOrEmpty(item))
                        {
                            switch (cont)
                            {
                                case 1:
                                    lineaWhere = lineaWhere + "  and li.LineaNivel1 in  (" + item + ") ";
                                    break;
                                case 2:
                                    lineaWhere = lineaWhere + "  and li.LineaNivel2 in  (" + item + ") ";
                                    break;
                                case 3:
                                    lineaWhere = lineaWhere + "  and li.LineaNivel3 in  (" + item + ") ";
                                    break;
                                case 4:
                                    lineaWhere = lineaWhere + "  and li.LineaNivel4 in  (" + item + ") ";
                                    break;
                                case 5:
                                    lineaWhere = lineaWhere + "  and li.LineaNivel5 in  (" + item + ") ";
                                    break;
                           
                            }
                        }
                    }
                }
            }

            // The date condition needs 'where' when the caller gave no where text, and 'and'
            // otherwise.
            if (whereSb.ToString() == "")
            {
                whereSb.Append(" where ");
            }
            else
            {
                whereSb.Append(" and ");
            }

            // Only an empty fFin leaves the range open at the top; a null fFin takes the two-bound
            // branch. Dates are compared as yyyyMMdd text against style 112, with both ends
            // inclusive.
            if (fFin == "")
            {
                whereSb.Append(" convert(varchar,mi.Fecha,112)>='");
                whereSb.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                whereSb.Append("' ");
            }
            else
            {
                whereSb.Append(" convert(varchar,mi.Fecha,112)>='");
                whereSb.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                whereSb.Append("' and convert(varchar,mi.Fecha,112)<='");
                whereSb.Append(Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                whereSb.Append("'");
            }

            // Each line condition begins with and, so it attaches after the date condition.
            // orderBy is appended unchanged.
            whereSb.Append(" " + lineaWhere);
            cad.Append(whereSb.ToString() + orderBy);


            ArrayList retorno = (ArrayList)FindObjectsByQuery(cad.ToString(), 1);
            // The 33 names follow the select list position by position. Adding, removing or
            // reordering a selected column needs the same change here.
            string[] campos = new string[] { "idEmpresa", "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "CuentaClave", "CuentaNombre", 
            "Fecha","ConcClave", "ConcNombre", "LineaClave", "LineaNombre", "LineaImpresion", "ArtSerClave", "ArtSerNombre", "ExistenciaSistema", "Costo", "ConteoFisico", 
            "ImporteConteoFisico", "Diferencia", "Importe", "Folio", "Aplicado", "FechaAplicado", "HoraAplicado", 
            "Observaciones", "FechaCancelado", "CategoriaClave", "CategoriaNombre", "CantConversion", "CodigoProveedor", "PendienteporSurtir", "Id"};
            // The rows, the field names and the label MoviInvFisico go to Tools.GetDynamicObjects,
            // and its result is returned as is.
            IList<object> regreso = Tools.GetDynamicObjects(retorno, campos, "MoviInvFisico");
            return (IList<object>)regreso;


        }


        /// <summary>
        /// Obtiene los movimientos de inventario fisico capturados por id de empresa y sucursal
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="fecha"></param>
        /// <returns></returns>
        public MovimientosInventarioFisicoAuditoria BuscarMovimientosInventarioFisicoAuditoriaPorEmpresaSucursal(int idEmpresa, int idSucursal, 
            int idCuentaInventario, DateTime fecha, int clave)
        {
            // Folio is matched with In over a one-element array, and the year with Anio, in line
            // with the per-year numbering of
            // ObtenerFolioSiguienteMovimientosInventarioFisicoAuditoria. UniqueResult returns null
            // when nothing matches and throws when more than one header does.
            ICriteria criteria = this._sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisicoAuditoria));
            criteria.Add(NHibernate.Criterion.Restrictions.In("Folio", new long[] { clave }));
            criteria.Add(NHibernate.Criterion.Restrictions.Eq("Empresa.Id", idEmpresa));
            criteria.Add(NHibernate.Criterion.Restrictions.Eq("Sucursal.Id", idSucursal));
            criteria.Add(NHibernate.Criterion.Restrictions.Eq("Anio", fecha.Year));

            return (MovimientosInventarioFisicoAuditoria)criteria.UniqueResult();
        }

        /// <summary>
        /// Obtiene los movimientos de inventario fisico capturados por id de empresa y sucursal
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="fecha"></param>
        /// <returns></returns>
        public long BuscarIdMovimientosInventarioFisicoAuditoriaPorEmpresaSucursal(int idEmpresa, int idSucursal,
            DateTime fecha, int clave, long idArticulo = 0, int orden = 0)
        {
            // This criteria is not run. Its ToString() text becomes the where clause of the HQL
            // below, whose aliases MI and MID match the paths used here. Example: clave 5, company
            // 1 and branch 2 render roughly as 'MI.Folio in (5) and MI.Empresa.Id = 1 and
            // MI.Sucursal.Id = 2 and MI.Anio = ...'.
            ICriteria criteria = this._sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisicoAuditoria));
            criteria.Add(NHibernate.Criterion.Restrictions.In("MI.Folio", new long[] { clave }));
            criteria.Add(NHibernate.Criterion.Restrictions.Eq("MI.Empresa.Id", idEmpresa));
            criteria.Add(NHibernate.Criterion.Restrictions.Eq("MI.Sucursal.Id", idSucursal));
            criteria.Add(NHibernate.Criterion.Restrictions.Eq("MI.Anio", fecha.Year));
            // A value of 0 for idArticulo or orden means that filter is not applied.
            if (idArticulo != 0)
            {
                criteria.Add(NHibernate.Criterion.Restrictions.Eq("MID.ArticuloServicio.Id", idArticulo));
            }
            if (orden != 0)
            {
                criteria.Add(NHibernate.Criterion.Restrictions.Eq("MID.Orden", orden));
            }

            string query = "select MID.Id from MovimientosInventarioFisicoAuditoria MI join " +
                            " MI.MovimientosDetalle MID where " + criteria.ToString();

            int result = 0;
            IList lst = null;
            lst = this._sf.GetCurrentSession().CreateQuery(query).List();
            // The query has no order by, so when several details match, the first Id returned is
            // taken. A result of 0 means none was found.
            if (lst != null && lst.Count > 0)
            {
                result = int.Parse(lst[0].ToString());
            }

            return result;
        }

        /// <summary>
        /// Buscar el details de un documento de movimientos de inventario fisico por sus parametros.
        /// </summary>
        /// <param name="idEmpresa">Identifificador de la empresa.</param>
        /// <param name="idSucursal">Identificador de la sucursal.</param>
        /// <param name="fecha">Fecha en que se realizo.</param>
        /// <param name="clave">Clave del documento (Folio)</param>
        /// <param name="idArticulo">Identificador del articulo.</param>
        /// <param name="orden">Objeto de tipo orden (el cual pudo haber generado los detalles de este documento)</param>
        /// <param name="cancelado">Se encuentra cancelado este documento?</param>
        /// <returns></returns>
        public MovimientosInventarioFisicoDetalleAuditoria BuscarMovimientosInventarioFisicoAuditoriaDetallePorEmpresaSucursal(int idEmpresa, int idSucursal,
            DateTime fecha, int clave, long idArticulo, int orden, bool cancelado)
        {
            // Unlike the search for the detail Id, this criteria is executed: the alias MI joins
            // the parent header. Orden and the article are always filtered, so an orden or
            // idArticulo of 0 is matched literally. UniqueResult gives null when no detail matches
            // and throws when several do.
            ICriteria criteria = this._sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisicoDetalleAuditoria));
            criteria.CreateAlias("MovimientosInventarioFisicoAuditoria", "MI");
            criteria.Add(NHibernate.Criterion.Restrictions.In("MI.Folio", new long[] { clave }));
            criteria.Add(NHibernate.Criterion.Restrictions.Eq("MI.Empresa.Id", idEmpresa));
            criteria.Add(NHibernate.Criterion.Restrictions.Eq("MI.Sucursal.Id", idSucursal));
            criteria.Add(NHibernate.Criterion.Restrictions.Eq("MI.Anio", fecha.Year));
            criteria.Add(NHibernate.Criterion.Restrictions.Eq("Orden", orden));
            criteria.Add(NHibernate.Criterion.Restrictions.Eq("ArticuloServicio.Id", idArticulo));

            return (MovimientosInventarioFisicoDetalleAuditoria)criteria.UniqueResult();
        }

        /// <summary>
        /// Metodo para guardar el movimiento de inventario sin sesion
        /// </summary>
        public MovimientosInventarioFisicoAuditoria SaveStateLess(MovimientosInventarioFisicoAuditoria mov, IStatelessSession SlSession = null)
        {
            // With a stateless session, the entity is inserted directly on it; otherwise the base
            // Save is used. The same instance is returned either way.
            if (SlSession != null)
            {
                SlSession.Insert(mov);
            }
            else
            {
                Save(mov);
            }
            return mov;
        }

        /// <summary>
        /// Metodo para generar los rangos de filtros de entidades
        /// </summary>
        /// <param name="column">Column del Filtro</param>
        /// <param name="rango">Rango de Parametro que se va a Buscar</param>
        /// <param name="criteria">Referencia del objeto para agregar el filtro</param>
        /// <param name="tipoDato">Tipo de dato del filtro</param>
        private void GenerarExpressionRangos(string column, string rango, ICriteria criteria, Type tipoDato)
        {
            // rango is a comma list in which each entry is a single value or 'from-to'. Example:
            // '1-5,8' gives rango1 [1, 8] and rango2 [5, 0], which becomes (between 1 and 5) or (=
            // 8). The text '0' in rango2 marks a single value, so an entry like '3-0' is also
            // treated as equal to 3.
            string[] filtrosRangos = rango.Split(',');
            IList<string> rango1 = new List<string>();
            IList<string> rango2 = new List<string>();
            for (int i = 0; i < filtrosRangos.Length; i++)
            {
                string[] ftroRango = filtrosRangos.GetValue(i).ToString().Split('-');
                // When an entry holds more than one dash, only its first two parts are used.
                if (ftroRango.Length > 1)
                {
                    rango1.Add(ftroRango.GetValue(0).ToString());
                    rango2.Add(ftroRango.GetValue(1).ToString());
                }
                else
                {
                    rango1.Add(ftroRango.GetValue(0).ToString());
                    rango2.Add("0");
                }
            }
            if (rango1.Count > 0)
            {
                // Values are wrapped in single quotes only for string columns, so they read as
                // literals once the criteria is rendered as HQL text; other types stay bare.
                if (tipoDato == typeof(string))
                {
                    for (int f = 0; f < rango1.Count; f++)
                    {
                        rango1[f] = string.Format("'{0}'", rango1[f]);
                        rango2[f] = string.Format("'{0}'", rango2[f]);
                    }
                }
            }
            // Several entries are combined with or; a single entry is added directly to the
            // criteria. Split always returns at least one element, so rango1[0] and rango2[0]
            // exist.
            if (rango1.Count > 1)
            {
                Disjunction rangosDis = Restrictions.Disjunction();
                for (int i = 0; i < rango1.Count; i++)
                {
                    Conjunction rangosCon = Restrictions.Conjunction();
                    // The sentinel is checked both bare and quoted, because values for string
                    // columns were quoted above.
                    if (rango2[i] != "0" && rango2[i] != "'0'")
                    {
                        rangosCon.Add(NHibernate.Criterion.Restrictions.Between(column, rango1[i], rango2[i]));
                    }
                    else
                    {
                        rangosCon.Add(NHibernate.Criterion.Restrictions.Eq(column, rango1[i]));
                    }
                    rangosDis.Add(rangosCon);
                }
                criteria.Add(rangosDis);
            }
            else
            {
                if (rango2[0] != "0" && rango2[0] != "'0'")
                {
                    criteria.Add(NHibernate.Criterion.Restrictions.Between(column, rango1[0], rango2[0]));
                }
                else
                {
                    criteria.Add(NHibernate.Criterion.Restrictions.Eq(column, rango1[0]));
                }
            }
        }

        /// <summary>
        /// Metodo para ejecutar la consulta y traer los resultados especificos
        /// </summary>
        /// <param name="criteria">Criteria</param>
        /// <returns>Lista de movimientos</returns>
        private List<MovimientosInventarioFisicoAuditoria> EjecutarCriterion(ICriteria criteria)
        {
            // Projects eleven properties and rebuilds each header from its row by position, so
            // p[0] to p[10] must keep the order of this projection list.
            IList<IList> results = criteria
           .SetProjection(NHibernate.Criterion.Projections.ProjectionList()
              .Add(NHibernate.Criterion.Projections.Property("Id"))
              .Add(NHibernate.Criterion.Projections.Property("Empresa"))
              .Add(NHibernate.Criterion.Projections.Property("Sucursal"))
              .Add(NHibernate.Criterion.Projections.Property("Folio"))
              .Add(NHibernate.Criterion.Projections.Property("Anio"))
              .Add(NHibernate.Criterion.Projections.Property("Mes"))
              .Add(NHibernate.Criterion.Projections.Property("MovimientosDetalle"))
              .Add(NHibernate.Criterion.Projections.Property("Fecha"))
              .Add(NHibernate.Criterion.Projections.Property("Hora"))
              .Add(NHibernate.Criterion.Projections.Property("FechaCancelado"))
              .Add(NHibernate.Criterion.Projections.Property("FechaAplicado"))
           )
        .List<IList>();

            // Id, Folio, Anio and Mes are parsed from their text form. A null detail collection
            // becomes an empty list, while the nullable dates are cast as they come.
            List<MovimientosInventarioFisicoAuditoria> movimiento = results.Select(p => new MovimientosInventarioFisicoAuditoria()
            {
                Id = int.Parse(p[0].ToString()),
                Empresa = (EmpresaDTO)p[1],
                Sucursal = (SucursalDTO)p[2],
                Folio = int.Parse(p[3].ToString()),
                Anio = int.Parse(p[4].ToString()),
                Mes = int.Parse(p[5].ToString()),
                MovimientosInventarioFisicoDetalle = (IList<MovimientosInventarioFisicoDetalleAuditoria>)(p[6] != null ? (List<MovimientosInventarioFisicoDetalleAuditoria>)p[6] : new List<MovimientosInventarioFisicoDetalleAuditoria>()),
                Fecha = (DateTime)p[7],
                Hora = (DateTime)p[8],
                FechaCancelado = (Nullable<DateTime>)p[9],
                FechaAplicado = (Nullable<DateTime>)p[10]
            }).ToList();

            return movimiento;
        }

        /// <summary>
        /// Finds the Fecha of a detail row with concept key 201 that matches the given filters.
        /// Rows are sorted by company, branch, account and article ascending, then by Fecha, Hora
        /// and Id descending, so the result is the newest date of the first group in that order.
        /// When nothing matches, it returns fechaInicial converted to a date; fechaInicial is not
        /// otherwise used as a filter.
        /// </summary>
        public DateTime ObtenerFechaUltimoInventarioFisico(string fechaInicial, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave)
        {
            ICriteria criteria = this._sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisicoAuditoria));
            // The concept condition is always present, so the rendered where clause below is never
            // empty.
            criteria.Add(NHibernate.Criterion.Restrictions.Eq("MID.ConceptoEntradaSalida.Clave", int.Parse("201")));

            if (!string.IsNullOrEmpty(EmpresaClave))
            {
                GenerarExpressionRangos("MI.Empresa.Id", EmpresaClave, criteria, typeof(int));
            }

            if (!string.IsNullOrEmpty(SucursalClave))
            {
                GenerarExpressionRangos("MI.Sucursal.Id", SucursalClave, criteria, typeof(int));
            }

            if (!string.IsNullOrEmpty(CuentaInventarioClave))
            {
                GenerarExpressionRangos("MID.CuentaInventario.Id", CuentaInventarioClave, criteria, typeof(int));
            }

            if (!string.IsNullOrEmpty(ArticuloClave))
            {
                // The article filter is passed as string, so its values are quoted in the HQL
                // text.
                GenerarExpressionRangos("MID.ArticuloServicio.Id", ArticuloClave, criteria, typeof(string));
            }

            string where = string.Empty;
            if (!string.IsNullOrEmpty(criteria.ToString()))
            {
                where = " where " + criteria.ToString();
            }
            else
            {
                where = string.Empty;
            }

            // The sort text is cut out and reformatted in the same way as in
            // ObtenerListaMovimientosInventarioFisicoAuditoriaPorParametros.
            ICriteria orderBy = this._sf.GetCurrentSession().CreateCriteria(typeof(MovimientosInventarioFisicoAuditoria));
            orderBy.AddOrder(new NHibernate.Criterion.Order("MI.Empresa.Id", true));
            orderBy.AddOrder(new NHibernate.Criterion.Order("MI.Sucursal.Id", true));
            orderBy.AddOrder(new NHibernate.Criterion.Order("MID.CuentaInventario.Id", true));
            orderBy.AddOrder(new NHibernate.Criterion.Order("MID.ArticuloServicio.Id", true));
            orderBy.AddOrder(new NHibernate.Criterion.Order("MID.Fecha", false));
            orderBy.AddOrder(new NHibernate.Criterion.Order("MID.Hora", false));
            orderBy.AddOrder(new NHibernate.Criterion.Order("MID.Id", false));

            int posIni = orderBy.ToString().IndexOf("\r\n") + 2;
            int tam = orderBy.ToString().Length - orderBy.ToString().IndexOf("\r\n") - 2;
            string order = orderBy.ToString().Substring(posIni, tam);
            if (!string.IsNullOrEmpty(order))
            {
                order = " order by " + order.Replace(" and ", ", ");
            }

            var query = string.Format(" Select MID.Fecha from MovimientosInventarioFisicoAuditoriaDetalle MID "
                + "inner join MID.MovimientosInventarioFisicoAuditoria MI "
                + where
                + order);

            IList resultados = base.FindObjectsByQuery(query, 1);

            if (resultados.Count > 0)
            {
                // The first row holds the Fecha to return, unboxed as DateTime.
                return (DateTime)resultados[0];
            }
            else
            {
                return Convert.ToDateTime(fechaInicial);
            }
        }
    }
}

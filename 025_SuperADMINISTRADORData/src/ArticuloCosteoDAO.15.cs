/*
 * Reads inventory costing rows (ArticuloCosteo and ArticuloCosteoFit) for one article, filtered by
 * empresa, sucursal and inventory account, and returns row lists, the latest row, a last cost or a
 * stock balance. The list queries build NHibernate criteria and pass them to one of several
 * EjecutarCriteria helpers, each of which turns the result into objects. The scalar queries build
 * HQL strings and run them directly. Most methods read through the factory's current session.
 * Several take an optional stateless session instead, and the single-row and last-cost lookups
 * flush the current session before they query.
 */
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Clase ArticuloCosteo utilizada para realizar operaciones sobre la BD
    /// </summary>
    public partial class ArticuloCosteoDAO: GenericNHibernateDAO<ArticuloCosteo, long>, IArticuloCosteoDAO
    {
        /// <summary>
        /// Obtener las entradas sobrantes de la sucursal y cta inv del article (esto significa que deben existir cargos y haber estado canceladas sus asociaciones para que considerar un remanente). Utilizado para el costeo Fit
        /// </summary>
        /// <param name="idEmpresa">id de la empresa - Utilizada solo para estadisticas generales, por default un 0 que considera solo la sucursal</param>
        /// <param name="idSucursal">id de la sucursal</param>
        /// <param name="idCuentaInventario">id de la cuenta de inventario - Utilizada solo para estadisticas generales, por default un 0 que considera todas las cuentas</param>
        /// <param name="idArticulo">id del articulo a considerar</param>
        /// <param name="asc">True es ascendente y False es descendente</param>
        /// <returns>ListaArticuloCosteo</returns>
        public List<ArticuloCosteoFit> ObtenerEntradasFit(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, bool asc = true, IStatelessSession SlSession = null)
        {
            ICriteria c = null;

            // With a stateless session the criteria is built on it and nothing is tracked in a
            // first-level cache; otherwise the factory's current session is used.
            if (SlSession == null)
                c = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteoFit));
            else
                c = SlSession.CreateCriteria(typeof(ArticuloCosteoFit));

            // Empresa and sucursal are always filtered, by the plain property names of
            // ArticuloCosteoFit. A zero idEmpresa is compared literally, so it only matches rows
            // stored with empresa 0.
            c.Add(Restrictions.Eq("IdEmpresa", idEmpresa));
            c.Add(Restrictions.Eq("IdSucursal", idSucursal));

            // A zero account adds no filter, so rows from every inventory account of the sucursal
            // are included.
            if (idCuentaInventario != 0)
                c.Add(Restrictions.Eq("IdCuentaInventario", idCuentaInventario));

            c.Add(Restrictions.Eq("Articulo", idArticulo));
            // Keeps two kinds of row: cancelled rows (FechaCancelado set) whose CantidadAbono is
            // below zero, and live rows whose CantidadCargo is at least 1. A live row with cargo
            // 0.5 is dropped, and a cancelled row with abono -3 is kept.
            c.Add(Restrictions.Or(Restrictions.And(Restrictions.Lt("CantidadAbono", decimal.Parse("0")), Restrictions.IsNotNull("FechaCancelado")), Restrictions.And(Restrictions.Ge("CantidadCargo", decimal.Parse("1")), Restrictions.IsNull("FechaCancelado"))));

            // With asc true the rows come oldest first; with false, newest first.
            c.AddOrder(new Order("Fecha", asc));

            // The ordered criteria goes to EjecutarCriteriaFit, which produces the
            // ArticuloCosteoFit list.
            return EjecutarCriteriaFit(c);
        }

        /// <summary>
        /// Applies the same row selection as ObtenerEntradasFit, but against ArticuloCosteo.
        /// Associations are compared through their ".Id" paths and the rows are materialized by
        /// EjecutarCriteria.
        /// </summary>
        public List<ArticuloCosteo> ObtenerComprasyEntradasporCancelacion(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, bool asc = true, IStatelessSession SlSession = null)
        {
            ICriteria c = null;

            if (SlSession == null)
                c = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));
            else
                c = SlSession.CreateCriteria(typeof(ArticuloCosteo));

            // "IdEmpresa.Id" compares the key of the associated entity. The same pattern is used
            // for sucursal, account and article below.
            c.Add(Restrictions.Eq("IdEmpresa.Id", idEmpresa));
            c.Add(Restrictions.Eq("IdSucursal.Id", idSucursal));

            if (idCuentaInventario != 0)
                c.Add(Restrictions.Eq("IdCuentaInventario.Id", idCuentaInventario));

            c.Add(Restrictions.Eq("Articulo.Id", idArticulo));
            // Same disjunction as in ObtenerEntradasFit: cancelled rows with a negative abono, or
            // live rows with a charge of at least 1.
            c.Add(Restrictions.Or(Restrictions.And(Restrictions.Lt("CantidadAbono", decimal.Parse("0")), Restrictions.IsNotNull("FechaCancelado")), Restrictions.And(Restrictions.Ge("CantidadCargo", decimal.Parse("1")), Restrictions.IsNull("FechaCancelado"))));

            c.AddOrder(new Order("Fecha", asc));

            // EjecutarCriteria adds inner-join aliases, so rows with no linked movement detail,
            // line, concept or user do not reach the result.
            return EjecutarCriteria(c);
        }

        /// <summary>
        /// Returns live charge rows only, in date order, as full ArticuloCosteo objects.
        /// </summary>
        public List<ArticuloCosteo> ObtenerCompras(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, bool asc = true, IStatelessSession SlSession = null)
        {
            ICriteria c = null;

            if (SlSession == null)
                c = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));
            else
                c = SlSession.CreateCriteria(typeof(ArticuloCosteo));

            c.Add( Restrictions.Eq("IdEmpresa.Id", idEmpresa) );
            c.Add( Restrictions.Eq("IdSucursal.Id", idSucursal) );

            if (idCuentaInventario != 0)
                c.Add( Restrictions.Eq("IdCuentaInventario.Id", idCuentaInventario) );

            c.Add( Restrictions.Eq("Articulo.Id", idArticulo) );
            // A row qualifies only when it is not cancelled, its abono is exactly 0 and its cargo
            // is at least 1. For example, cargo 5 with abono 0 is kept, but cargo 5 with abono 2
            // is excluded.
            c.Add( Restrictions.IsNull("FechaCancelado") );
            c.Add(Restrictions.Eq("CantidadAbono", decimal.Parse("0")));
            c.Add( Restrictions.Ge("CantidadCargo", decimal.Parse("1")) );

            c.AddOrder(new Order("Fecha", asc));
            return EjecutarCriteria(c);
        }

        /// <summary>
        /// Lists the live rows whose CosteoAfecta points at idCompra, oldest first, always through
        /// the current session.
        /// </summary>
        public List<ArticuloCosteo> ObtenerVentasXCompra(long idCompra)
        {
            List<ArticuloCosteo> res = new List<ArticuloCosteo>();
            ICriteria c = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            c.Add(Restrictions.Eq("CosteoAfecta.Id", idCompra));
            c.Add(Restrictions.IsNull("FechaCancelado"));

            c.AddOrder(new Order("Fecha", true));

            // Mapping is left to EjecutarCriteriaLight.
            return EjecutarCriteriaLight(c);
        }

        /// <summary>
        /// Returns the newest row for the article in the given scope, or null when there are none.
        /// </summary>
        public ArticuloCosteo ObtenerUltimoRegistro(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            ArticuloCosteo res = null;
            List<ArticuloCosteo> list = new List<ArticuloCosteo>();

            // Flushing first writes pending changes of the current session, so a row saved earlier
            // in the same unit of work is visible to this query and can be the one returned.
            _sf.GetCurrentSession().Flush();
            ICriteria c = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            c.Add(Restrictions.Eq("IdEmpresa.Id", idEmpresa));
            c.Add(Restrictions.Eq("IdSucursal.Id", idSucursal));

            if (idCuentaInventario != 0)
                c.Add(Restrictions.Eq("IdCuentaInventario.Id", idCuentaInventario));

            c.Add(Restrictions.Eq("Articulo.Id", idArticulo));

            // Sorting by Fecha descending, then Id descending, breaks ties. Of two rows with the
            // same Fecha, the one with the higher Id wins.
            c.AddOrder( new Order("Fecha", false) );
            c.AddOrder(new Order("Id", false));

            // Only the first row of that ordering is fetched; list.Count stays 0 when nothing
            // matches, and res remains null.
            c.SetFirstResult(0);
            c.SetMaxResults(1);

            list = EjecutarCriteriaSimple(c);
            if (list.Count == 1)
                res = list[0];

            return res;
        }

        /// <summary>
        /// Finds the newest row whose Costo is above zero and returns that row's CostoFinal. It
        /// returns 0 when no such row exists.
        /// </summary>
        public decimal ObtenerUltimoRegistroConCosto(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            ArticuloCosteo res = null;
            List<ArticuloCosteo> list = new List<ArticuloCosteo>();

            _sf.GetCurrentSession().Flush();
            ICriteria c = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            c.Add(Restrictions.Eq("IdEmpresa.Id", idEmpresa));
            c.Add(Restrictions.Eq("IdSucursal.Id", idSucursal));

            if (idCuentaInventario != 0)
                c.Add(Restrictions.Eq("IdCuentaInventario.Id", idCuentaInventario));

            c.Add(Restrictions.Eq("Articulo.Id", idArticulo));
            // The filter is on Costo, while the value returned below is CostoFinal of the same
            // row.
            c.Add(Restrictions.Gt("Costo", decimal.Parse("0.00")));

            c.AddOrder(new Order("Fecha", false));
            c.AddOrder(new Order("Id", false));

            c.SetFirstResult(0);
            c.SetMaxResults(1);

            list = EjecutarCriteriaSimple(c);
            if (list.Count == 1)
                res = list[0];

            if (res != null)
            {
                return res.CostoFinal;
            }
            else
            {
                return decimal.Parse("0");
            }
        }

        /// <summary>
        /// Same as ObtenerUltimoRegistro, but only rows dated at or before fecha count.
        /// </summary>
        public ArticuloCosteo ObtenerUltimoRegistroFecha(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, DateTime fecha)
        {
            ArticuloCosteo res = null;
            List<ArticuloCosteo> list = new List<ArticuloCosteo>();

            _sf.GetCurrentSession().Flush();
            ICriteria c = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            c.Add(Restrictions.Eq("IdEmpresa.Id", idEmpresa));
            c.Add(Restrictions.Eq("IdSucursal.Id", idSucursal));

            if (idCuentaInventario != 0)
                c.Add(Restrictions.Eq("IdCuentaInventario.Id", idCuentaInventario));

            c.Add(Restrictions.Eq("Articulo.Id", idArticulo));
            // Le includes rows exactly at fecha. If fecha carries a time of day, rows later on
            // that day are left out.
            c.Add(Restrictions.Le("Fecha", fecha));

            c.AddOrder(new Order("Fecha", false));
            c.AddOrder(new Order("Id", false));

            c.SetFirstResult(0);
            c.SetMaxResults(1);

            list = EjecutarCriteriaSimple(c);
            if (list.Count == 1)
                res = list[0];

            return res;
        }

        /// <summary>
        /// Returns the Costo of the newest live charge row, first among movements whose concept
        /// Clave is 1 or 201, then from any concept. It returns 0 when both searches find nothing.
        /// </summary>
        public decimal ObtenerUltimoCostoCompra(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, DateTime? aFecha = null)
        {
            _sf.GetCurrentSession().Flush();
            ICriteria c = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));
            string sql = string.Empty;
            string CondicionDeFecha = string.Empty;
            decimal res = decimal.Parse("0");
            IList ilist = null;


            if (aFecha.HasValue)
            {
                // Both sides are compared as yyyyMMdd strings (SQL Server style 112) against the
                // day after aFecha. For an aFecha on day D, every row dated on D passes whatever
                // its time, and rows from D+1 on do not.
                CondicionDeFecha = " convert(varchar,ac.Fecha,112) < '" + aFecha.Value.AddDays(1).ToString("yyyyMMdd") + "' and ";
            }


            // A zero idSucursal drops the branch filter. idCuentaInventario is always compared,
            // even when it is 0.
            if (idSucursal != 0)
            {
                // First pass: only movements whose concept Clave is 1 or 201, with a non-zero
                // charge and no cancellation, newest first.
                sql = string.Format("select ac.Costo from ArticuloCosteo ac " +
                    "inner join  ac.MovimientoInventarioDetalleAfecta MIDA " +
                    "inner join MIDA.ConceptoEntradaSalida CES where " + CondicionDeFecha + "  ( CES.Clave = " + 1 + " or CES.Clave = " + 201 + ") " +
                    "and ac.IdEmpresa.Id= " + idEmpresa + " and ac.IdSucursal.Id = " + idSucursal + " and ac.IdCuentaInventario.Id= " + idCuentaInventario + " and ac.Articulo.Id= " + idArticulo + " and ac.FechaCancelado is null " +
                    "and CantidadCargo!=0 order by ac.Fecha desc");
            }
            else
            {
                sql = string.Format("select ac.Costo from ArticuloCosteo ac " +
                    " inner join  ac.MovimientoInventarioDetalleAfecta MIDA " +
                    "inner join MIDA.ConceptoEntradaSalida CES where  " + CondicionDeFecha + " ( CES.Clave = " + 1 + " or CES.Clave = " + 201 + ") " +
                    "and ac.IdEmpresa.Id= " + idEmpresa + " and ac.IdCuentaInventario.Id= " + idCuentaInventario + " and ac.Articulo.Id= " + idArticulo + " and ac.FechaCancelado is null " +
                    "and CantidadCargo!=0 order by ac.Fecha desc");
            }

            // The first element, the newest cost, is read back by parsing its string form into a
            // decimal.
            ilist = FindObjectsByQuery(sql, 1);
            if (ilist.Count > 0)
            {
                res = decimal.Parse(ilist[0].ToString());
            }
            else
            {

                // Second pass, reached only when the first found nothing: the same query without
                // the concept restriction, so the newest live charge of any concept supplies the
                // cost.
                if (idSucursal != 0)
                {
                    sql = string.Format("select ac.Costo from ArticuloCosteo ac " +
                        "inner join  ac.MovimientoInventarioDetalleAfecta MIDA " +
                        "inner join MIDA.ConceptoEntradaSalida CES where " + CondicionDeFecha + "  " +
                        "ac.IdEmpresa.Id= " + idEmpresa + " and ac.IdSucursal.Id = " + idSucursal + " and ac.IdCuentaInventario.Id= " + idCuentaInventario + " and ac.Articulo.Id= " + idArticulo + " and ac.FechaCancelado is null " +
                        "and CantidadCargo!=0 order by ac.Fecha desc");
                }
                else
                {
                    sql = string.Format("select ac.Costo from ArticuloCosteo ac " +
                        " inner join  ac.MovimientoInventarioDetalleAfecta MIDA " +
                        "inner join MIDA.ConceptoEntradaSalida CES where  " + CondicionDeFecha + "  " +
                        "ac.IdEmpresa.Id= " + idEmpresa + " and ac.IdCuentaInventario.Id= " + idCuentaInventario + " and ac.Articulo.Id= " + idArticulo + " and ac.FechaCancelado is null " +
                        "and CantidadCargo!=0 order by ac.Fecha desc");
                }

                ilist = FindObjectsByQuery(sql, 1);
                if (ilist.Count > 0)
                {
                    res = decimal.Parse(ilist[0].ToString());
                }
            }
            return res;
        }

        /// <summary>
        /// Computes stock as the sum of CantidadCargo minus the sum of CantidadAbono over every
        /// matching row, cancelled ones included.
        /// </summary>
        public decimal ObtenerExistenciaArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, IStatelessSession SlSession =null)
        {
            decimal res = decimal.Parse("0");
            ArticuloCosteo ac = new ArticuloCosteo();

            object c = null;
            string sql = string.Empty;

            // Each block handles one combination of zero and non-zero ids, and a zero id drops its
            // filter. Six combinations are handled.
            if (idEmpresa != 0 && idSucursal != 0 && idCuentaInventario != 0)
            {
                sql = string.Format("select (sum(ac.CantidadCargo)-sum(ac.CantidadAbono)) from ArticuloCosteo ac where ac.IdEmpresa.Id={0} and ac.IdSucursal.Id={1} and ac.IdCuentaInventario.Id={2} and ac.Articulo.Id={3} ",
                idEmpresa, idSucursal, idCuentaInventario, idArticulo);
            }

            if (idEmpresa == 0 && idSucursal != 0 && idCuentaInventario != 0)
            {
                sql = string.Format("select (sum(ac.CantidadCargo)-sum(ac.CantidadAbono)) from ArticuloCosteo ac where  ac.IdSucursal.Id={0} and ac.IdCuentaInventario.Id={1} and ac.Articulo.Id={2} ",
                idSucursal, idCuentaInventario, idArticulo);
            }

            if (idEmpresa == 0 && idSucursal == 0 && idCuentaInventario != 0)
            {
                sql = string.Format("select (sum(ac.CantidadCargo)-sum(ac.CantidadAbono)) from ArticuloCosteo ac where  ac.IdCuentaInventario.Id={0} and ac.Articulo.Id={1} ",
                    idCuentaInventario, idArticulo);
            }

            if (idEmpresa == 0 && idSucursal == 0 && idCuentaInventario == 0)
            {
                sql = string.Format("select (sum(ac.CantidadCargo)-sum(ac.CantidadAbono)) from ArticuloCosteo ac where   ac.Articulo.Id={0} ",
                    idArticulo);
            }

            if (idEmpresa != 0 && idSucursal != 0 && idCuentaInventario == 0)
            {
                // The format gets all four arguments; {3} selects idArticulo, and the unused
                // account argument is ignored.
                sql = string.Format("select (sum(ac.CantidadCargo)-sum(ac.CantidadAbono)) from ArticuloCosteo ac where ac.IdEmpresa.Id={0} and ac.IdSucursal.Id={1}  and ac.Articulo.Id={3} ",
                idEmpresa, idSucursal, idCuentaInventario, idArticulo);
            }

            if (idEmpresa != 0 && idSucursal == 0 && idCuentaInventario == 0)
            {
                sql = string.Format("select (sum(ac.CantidadCargo)-sum(ac.CantidadAbono)) from ArticuloCosteo ac where ac.IdEmpresa.Id={0} and ac.Articulo.Id={3} ",
                idEmpresa, idSucursal, idCuentaInventario, idArticulo);
            }
            // The query runs on the supplied stateless session when there is one, otherwise on the
            // current session, and its single result is read as a decimal.
            if(SlSession==null)
                c = _sf.GetCurrentSession().CreateQuery(sql).UniqueResult<decimal>();
            else
                c = SlSession.CreateQuery(sql).UniqueResult<decimal>();

            // When the result is null, res keeps its initial 0.
            if (c != null)
                res = (decimal)c;

            return res;
        }

        /// <summary>
        /// Returns stock before January first of anio: charges minus abonos of all rows dated
        /// earlier. All four ids are always filtered literally.
        /// </summary>
        public decimal ObtenerExistenciaArticuloInicialAnio(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, int anio)
        {
            decimal res = decimal.Parse("0");
            ArticuloCosteo ac = new ArticuloCosteo();

            // Appending "0101" to the year gives the yyyyMMdd key of January first of that year.
            string FechaInicial = (anio.ToString()) + "0101";

            // Style 112 yields fixed-width yyyymmdd text, so the string comparison orders the same
            // way as the dates.
            string sql = string.Format("select (sum(ac.CantidadCargo)-sum(ac.CantidadAbono)) from ArticuloCosteo ac where ac.IdEmpresa.Id={0} and ac.IdSucursal.Id={1} and ac.IdCuentaInventario.Id={2} and ac.Articulo.Id={3} " +
                " and convert(varchar,ac.Fecha,112)<'" + FechaInicial + "' ",
            idEmpresa, idSucursal, idCuentaInventario, idArticulo);


            // If no rows match, SQL SUM yields null, c stays null and the method returns 0.
            object c = FindObjectByQuery(sql, new string[0], new object[0]);

            if (c != null)
                res = (decimal)c;

            return res;
        }

        /// <summary>
        /// Define las proyecciones que se van a realizar de la consulta ArticuloCosteo 
        /// </summary>
        /// <param name="criteria">consulta pasada</param>
        /// <returns>una lista de tipo ArticuloCosteo</returns>
        private List<ArticuloCosteo> EjecutarCriteria(ICriteria criteria)
        {
            // CreateAlias joins default to inner joins. A row missing any of these associations is
            // excluded from the result.
            criteria.CreateAlias("MovimientoInventarioDetalleAfecta", "MIDA");
            criteria.CreateAlias("MIDA.MovimientoInventario", "MI");
            criteria.CreateAlias("Articulo", "ART");
            criteria.CreateAlias("ART.Linea", "LIN");
            criteria.CreateAlias("MIDA.ConceptoEntradaSalida", "CES");
            criteria.CreateAlias("MIDA.Usuario", "USU");

            // The mapping below reads values by position, so the order of this projection list
            // must stay aligned with the p[...] indexes.
            IList<IList> resultado = criteria.SetProjection(Projections.ProjectionList()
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
              .Add(Projections.Property("MIDA.Id"))
              .Add(Projections.Property("MIDA.ConceptoEntradaSalida"))
              .Add(Projections.Property("MIDA.ComprobanteSerie"))
              .Add(Projections.Property("MIDA.ComprobanteFolio"))
              .Add(Projections.Property("ART.Linea"))
              .Add(Projections.Property("FechaCancelado"))
              .Add(Projections.Property("MIDA.IdComprobanteVentaDetalle"))
              .Add(Projections.Property("MIDA.IdComprobanteCompraDetalle"))
              .Add(Projections.Property("MI.Clave"))
              .Add(Projections.Property("MIDA.PrecioVentaBase"))
              .Add(Projections.Property("MIDA.OrigenDestino"))
              .Add(Projections.Property("MIDA.ObservacionOrigenDestino"))
              .Add(Projections.Property("MIDA.OrigenDestinoClave"))
              .Add(Projections.Property("MIDA.Referencia"))
              .Add(Projections.Property("MIDA.FechaCancelado"))
              .Add(Projections.Property("CES.Id"))
              .Add(Projections.Property("CES.Clave"))
              .Add(Projections.Property("CES.Nombre"))
              .Add(Projections.Property("USU.Id"))
              .Add(Projections.Property("USU.Clave"))
              .Add(Projections.Property("USU.Nombre"))
              ).List<IList>();

            // Each projected array becomes a new ArticuloCosteo. LineaClave is parsed from the
            // first space-separated token of LineaImpresion, so "12 Tools" gives 12, and a
            // non-numeric first token makes int.Parse throw. Nullable movement fields fall back to
            // "", 0 or a new OrigenDestino. The concept and user are built from positions 27–32,
            // and the row's own FechaCancelado is taken from position 17.
            List<ArticuloCosteo> res = resultado.Select( 
                p=> 
                    new ArticuloCosteo()
                    {
                        Id = long.Parse(p[0].ToString()),
                        IdEmpresa = (EmpresaDTO)p[1],EmpresaClave = ((EmpresaDTO)p[1]).Clave,
                        IdSucursal = (SucursalDTO)p[2],SucursalClave = ((SucursalDTO)p[2]).Clave,
                        IdCuentaInventario = (CuentaInventarioDTO)p[3],CuentaInventarioClave = ((CuentaInventarioDTO)p[3]).Clave,
                        Articulo = (ArticuloDTO)p[4],ArticuloClave = ((ArticuloDTO)p[4]).Clave,
                        LineaClave = int.Parse(((Linea)p[16]).LineaImpresion.Split(' ')[0].ToString()),SubLineaClave = ((Linea)p[16]).LineaImpresion,
                        CantidadCargo = decimal.Parse(p[5].ToString()),
                        CantidadAbono = decimal.Parse(p[6].ToString()),
                        Costo = decimal.Parse(p[7].ToString()),
                        Fecha = (DateTime)p[8],
                        Existencia = decimal.Parse(p[9].ToString()),
                        CostoFinal = decimal.Parse(p[10].ToString()),
                        CosteoAfecta = p[11]==null?null:(ArticuloCosteoDTO)p[11],
                        MovimientoInventarioDetalleAfecta = new MovimientoInventarioDetalleDTO(){Id = (long)p[12],
                        ConceptoEntradaSalida = new ConceptoEntradaSalida(){Id=(int)p[27],Clave=(int)p[28],Nombre=(string)p[29]},
                        Usuario = new UsuarioDTO() { Id = (int)p[30], Clave = (int)p[31], Nombre = (string)p[32] },
                        ComprobanteSerie = p[14]==null?"":p[14].ToString(),
                        ComprobanteFolio = (long)p[15],
                        IdComprobanteVentaDetalle = p[18]==null?0:(long)p[18],
                        IdComprobanteCompraDetalle = p[19]==null?0:(long)p[19],
                        MovimientoInventario = new MovimientoInventario(){Clave = p[20]==null?0:(int)p[20]},
                        PrecioVentaBase = p[21]==null?decimal.Parse("0"):(decimal)p[21],
                        OrigenDestino = p[22]==null?new OrigenDestino():(OrigenDestino)p[22],
                        ObservacionOrigenDestino = p[23]==null ? "" : p[23].ToString(),
                        OrigenDestinoClave = p[24] == null ? 0 : (int)p[24],
                        Referencia = p[25] == null ? "" : p[25].ToString(),
                        FechaCancelado = (DateTime?)p[26]
                        },
                        FechaCancelado = (DateTime?)p[17]
                    }).ToList();
            // The list is built from projected values only, so these objects are not tracked by
            // the session.
            return res;
        }
    }
}

/*
 * Reads and writes FaltanteySurtido headers and their MovimientosDetalle lines through NHibernate,
 * using the session from _sf.GetCurrentSession() or, for key lookup and insert, an optional
 * stateless session from OpenStatelessSession. Lookups are built as HQL strings or as ICriteria.
 * Several methods never execute a criteria: they add restrictions to it, often through
 * GenerarExpressionRangos, and paste its ToString() text into HQL that declares the aliases MI and
 * MD or MID, so every restriction must be added before that text is read. Report methods select
 * fixed column lists and pass the rows, with a parallel array of names, to
 * Tools.GetDynamicObjects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NHibernate.Criterion;
using NHibernate;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Utils;
using System.Text;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for FaltanteySurtido entities with int keys, built on the generic NHibernate
    /// base; it declares no fields of its own, so each method works only from its arguments, the
    /// base members and the sessions it opens or receives.
    /// </summary>
    public class FaltanteySurtidoDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<FaltanteySurtido, int>, SuperADMINISTRADOR.Core.DataInterfaces.IFaltanteySurtidoDAO
    {
        /// <summary>
        /// Passes the string unchanged to the base constructor; nothing else is set up here.
        /// </summary>
        public FaltanteySurtidoDAO(string sf) : base(sf) {  }

        public FaltanteySurtido ObtenerVistaActualMes(string anio, string mes)
        {
            return new FaltanteySurtido();
        }

        /// <summary>
        /// Returns a new stateless session without keeping a reference to it, so the caller must
        /// dispose it; it can be passed to ObtenerClaveSiguienteFaltanteySurtido and SaveStateLess
        /// so the key read and the insert run in the same stateless session.
        /// </summary>
        public IStatelessSession OpenStatelessSession()
        {
            return _sf.OpenStatelessSession();
        }

        /// <summary>
        /// Obtiene los Movimientos de Inventario relacionados con un comprobante (Comprobante de Venta) 
        /// </summary>
        /// <returns>Lista de FaltanteySurtido, o null si no hay resultados</returns>
        public IList<FaltanteySurtido> ObtenerFaltanteySurtidoPorComprobanteVenta(long idVenta)
        {
            IList resultado = null;
            // The joins reach the sale through each detail line, and distinct stops a header with
            // several lines from the same sale from appearing more than once. idVenta is a long,
            // so the concatenated text holds only digits and an optional sign.
            string sql = "select distinct m from FaltanteySurtido m inner join m.MovimientosDetalle det inner join det.ComprobanteVentaDetalle ccd where ccd.Venta.Id = " + idVenta;
            resultado = _sf.GetCurrentSession().CreateQuery(sql).List();

            // An empty result yields null, not an empty list, so callers must test for null before
            // iterating.
            if (resultado.Count > 0)
            {

                return resultado.Cast<FaltanteySurtido>().ToList();
            }

            return null;
        }

        /// <summary>
        /// Obtiene la clave del MovimientoInventario relacionados con un comprobante (Comprobante de Venta) 
        /// </summary>
        /// <returns>int</returns>
        public int ObtenerIdFaltanteySurtidoPorComprobanteVenta(long idVenta)
        {
            // Only the id column is read. There is no order by, so when the sale touches several
            // headers, the id the database returns first is used.
            string sql = "select distinct m.id from FaltanteySurtido m inner join m.MovimientosDetalle det where det.ComprobanteVentaDetalle.Venta.Id = " + idVenta; ;
            IList resultado = _sf.GetCurrentSession().CreateQuery(sql).List();

            if (resultado.Count > 0)
            {
                // The unboxing cast needs the id to come back as an int, which matches the class's
                // int key; the 0 below means no header is linked to the sale.
                return (int)resultado[0];
            }

            return 0;
        }

        /// <summary>
        /// Obtiene la clave del MovimientoInventario relacionados con un comprobante de compra
        /// </summary>
        /// <param name="idCompra">Clave del comrpobante de compra</param>
        /// <returns>Entero que represnta la clave del movimiento de inventario</returns>
        public int ObtenerIdFaltanteySurtidoPorComprobanteCompra(long idCompra)
        {
            // Same lookup as for sales, but the path goes through ComprobanteCompraDetalle to the
            // purchase; 0 is returned when nothing matches.
            string sql = "select distinct m.id from FaltanteySurtido m inner join m.MovimientosDetalle det where det.ComprobanteCompraDetalle.Compra.Id = " + idCompra; ;
            IList resultado = _sf.GetCurrentSession().CreateQuery(sql).List();

            if (resultado.Count > 0)
            {
                return (int)resultado[0];
            }

            return 0;
        }

        /// <summary>
        /// Obtiene los Movimientos de Inventario relacionados con un comprobante de compra
        /// </summary>
        /// <param name="idCompra">Clave del comrpobante de compra</param>
        /// <returns>Lista de Movimientos de Inventario</returns>
        public IList<FaltanteySurtido> ObtenerFaltanteySurtidoPorComprobanteCompra(long idCompra)
        {
            IList resultado = null;
            // Without distinct, a header appears in the list once for each of its detail lines
            // that points to the purchase; an empty result again yields null.
            string sql = "select m from FaltanteySurtido m inner join m.MovimientosDetalle det inner join det.ComprobanteCompraDetalle ccd where ccd.Compra.Id = " + idCompra;
            resultado = _sf.GetCurrentSession().CreateQuery(sql).List();

            if (resultado.Count > 0)
            {
                return resultado.Cast<FaltanteySurtido>().ToList();
            }

            return null;
        }

        /// <summary>
        /// Obtiene la sigueinte clave de un movimiento de inventario para la empresa, sucursal y tipo de póliza determinados.
        /// Así sea entrada ó salida.
        /// Resumen de los parámetros iniciaEnumeracion:
        /// 1: Enumeracion inicia por mes
        /// 2: Enumeracion inicia por año
        /// Cualquier otro valor: la enumeración inicia por empresa y sucursal
        /// </summary>
        /// <param name="idEmpresa">Identificador de Empresa</param>
        /// <param name="idSucursal">Identificador de Sucursal</param>
        /// <param name="idTipoPoliza">Identificador único del Tipo de Póliza</param>
        /// <param name="fecha">Fecha del Movmimiento de Inventario</param>
        /// <param name="iniciaEnumeracion"></param>
        /// <returns>Un entero con la siguiente clave del Movimiento de Inventario</returns>
        public int ObtenerClaveSiguienteFaltanteySurtido(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int iniciaEnumeracion, NHibernate.IStatelessSession SlSession = null)
        {
            string sql = string.Empty;

            // The switch picks the numbering scope: 1 restricts to the year and month of fecha, 2
            // to its year, and 3 or any other value only to company, branch and policy type. Each
            // query sorts Clave in descending order, so the first row is the highest key in scope.
            switch (iniciaEnumeracion)
            {
                case 1:
                    sql = string.Format("Select m.Clave from FaltanteySurtido m where m.Empresa.Id = {0} and m.Sucursal.Id = {1} and m.TipoPoliza.Id = {2} and m.Anio = {3} and m.Mes = {4} order by m.Clave desc", idEmpresa, idSucursal, idTipoPoliza, fecha.Year, fecha.Month);
                    break;
                case 2:
                    sql = string.Format("Select m.Clave from FaltanteySurtido m where m.Empresa.Id = {0} and m.Sucursal.Id = {1} and m.TipoPoliza.Id = {2} and m.Anio = {3}  order by m.Clave desc", idEmpresa, idSucursal, idTipoPoliza, fecha.Year);
                    break;
                case 3:
                    sql = string.Format("Select m.Clave from FaltanteySurtido m where m.Empresa.Id = {0} and m.Sucursal.Id = {1} and m.TipoPoliza.Id = {2} order by m.Clave desc", idEmpresa, idSucursal, idTipoPoliza);
                    break;
                default:
                    sql = string.Format("Select m.Clave from FaltanteySurtido m where m.Empresa.Id = {0} and m.Sucursal.Id = {1} and m.TipoPoliza.Id = {2} order by m.Clave desc", idEmpresa, idSucursal, idTipoPoliza);
                    break;
            }

            ArrayList list = null;
            // With no stateless session the current session is used; passing one lets the read run
            // in the stateless session the caller also gives to SaveStateLess. SetMaxResults(1)
            // reads only the highest key, and the cast assumes List() returns an ArrayList.
            if (SlSession == null)
            {
                list = (ArrayList)_sf.GetCurrentSession().CreateQuery(sql).SetMaxResults(1).List();
            }
            else
            {
                list =(ArrayList) SlSession.CreateQuery(sql).SetMaxResults(1).List();
            }

            // An empty scope starts numbering at 1.
            if (list.Count == 0)
            {
                return 1;
            }


            // Otherwise the next key is the highest plus one: a highest Clave of 17 yields 18. The
            // unboxing cast needs Clave to map to int.
            return ((int)list[0] + 1);
        }
        /// <summary>
        /// Matches company, branch, policy type and the year and month of fecha. With several
        /// matches the first in list order wins; with none, a new empty instance is returned
        /// instead of null.
        /// </summary>
        public FaltanteySurtido ObtenerFaltanteySurtido(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha)
        {
            IList<FaltanteySurtido> list = _sf.GetCurrentSession().CreateCriteria(typeof(FaltanteySurtido))
                        .Add(NHibernate.Criterion.Restrictions.Eq("Empresa.Id", idEmpresa))
                        .Add(NHibernate.Criterion.Restrictions.Eq("Sucursal.Id", idSucursal))
                        .Add(NHibernate.Criterion.Restrictions.Eq("TipoPoliza.Id", idTipoPoliza))
                        .Add(NHibernate.Criterion.Restrictions.Eq("Anio", fecha.Year))
                        .Add(NHibernate.Criterion.Restrictions.Eq("Mes", fecha.Month))
                        .List<FaltanteySurtido>();

            if (list.Count > 0)
            {
                return list[0];
            }

            return new FaltanteySurtido();
        }

        public List<FaltanteySurtidoDetalle> ObtenerListaFaltanteySurtidoPorParametros(string fechaInicial, string fechaFinal, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave, string linea, string subLinea)
        {
            IList<FaltanteySurtidoDetalle> movimientos = new List<FaltanteySurtidoDetalle>();
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(FaltanteySurtido));

            #region criteria del query

            // Both dates are parsed by Convert.ToDateTime under the current culture and rewritten
            // as yyyyMMdd text, the same shape SQL Server's convert style 112 gives MI.Fecha
            // below, so string comparison follows date order. A null string parses to
            // DateTime.MinValue, and text that is not a date throws.
            DateTime fechaFin = Convert.ToDateTime(fechaInicial);         
            fechaInicial = fechaFin.ToString("yyyyMMdd");
            fechaFinal = Convert.ToDateTime(fechaFinal).ToString("yyyyMMdd");


            // Each filter string is parsed into restrictions on criteria, which is never executed:
            // only its text is used, inside HQL where MI is the header and MD its detail line. An
            // empty or null filter adds nothing.
            if (!string.IsNullOrEmpty(EmpresaClave))
                GenerarExpressionRangos("MI.Empresa.Id", EmpresaClave, criteria, typeof(int));

            if (!string.IsNullOrEmpty(SucursalClave))
                GenerarExpressionRangos("MI.Sucursal.Id", SucursalClave, criteria, typeof(int));

            if (!string.IsNullOrEmpty(CuentaInventarioClave))
                GenerarExpressionRangos("MD.CuentaInventario.Id", CuentaInventarioClave, criteria, typeof(int));

            if (!string.IsNullOrEmpty(ArticuloClave))
                GenerarExpressionRangos("MD.ArticuloServicio.Id", ArticuloClave, criteria, typeof(long));

            // linea and subLinea both restrict MD.ArticuloServicio.Linea.Clave, so when both are
            // given a row has to satisfy both.
            if (!string.IsNullOrEmpty(linea))
                GenerarExpressionRangos("MD.ArticuloServicio.Linea.Clave", linea, criteria, typeof(long));

            if (!string.IsNullOrEmpty(subLinea))
                GenerarExpressionRangos("MD.ArticuloServicio.Linea.Clave", subLinea, criteria, typeof(long));

            string sCriteria = string.Empty;
            // Rows with concept key 201 are left out and both date bounds are inclusive; the
            // criteria text is appended with and only when it is not empty.
            if (!string.IsNullOrEmpty(criteria.ToString()))
                sCriteria = " where  MD.ConceptoEntradaSalida.Clave != 201 and  convert(varchar,MI.Fecha,112) >= '" + fechaInicial + "' and  convert(varchar,MI.Fecha,112) <= '"+fechaFinal+"'  and " + criteria.ToString();
            else
                sCriteria = " where MD.ConceptoEntradaSalida.Clave != 201 and  convert(varchar,MI.Fecha,112) >= '" + fechaInicial + "' and  convert(varchar,MI.Fecha,112) <= '" + fechaFinal + "' ";
            #endregion
            #region Ordenamiento

            //Ordenamiento por default, porque no se indicó ninguno en el método
      
            ICriteria hql = _sf.GetCurrentSession().CreateCriteria(typeof(FaltanteySurtido));
            // This second criteria holds only orderings; its rendered text supplies the order by
            // list.
            hql.AddOrder(new NHibernate.Criterion.Order("MI.Empresa.Id", true));
            hql.AddOrder(new NHibernate.Criterion.Order("MI.Sucursal.Id", true));
            hql.AddOrder(new NHibernate.Criterion.Order("MD.CuentaInventario.Id", true));
            hql.AddOrder(new NHibernate.Criterion.Order("MD.ArticuloServicio.Id", true));
            hql.AddOrder(new NHibernate.Criterion.Order("MD.Hora", true));
            hql.AddOrder(new NHibernate.Criterion.Order("MD.Id", true));

            // Everything after the first CR LF of the rendered text is taken as the ordering part,
            // and its ' and ' separators become commas. With no CR LF, IndexOf returns -1, so
            // indexSelect is 1 and longitud is Length - 1: the whole text minus its first
            // character.
            int indexSelect = hql.ToString().IndexOf("\r\n") + 2;
            int longitud = hql.ToString().Length - hql.ToString().IndexOf("\r\n") - 2;
            string orderby = hql.ToString().Substring(indexSelect, longitud);
            // sCriteria gets a non-empty where clause on both branches above, so the order by
            // prefix is added every time.
            if (!string.IsNullOrEmpty(sCriteria))
            {
                orderby = " order by " + orderby.Replace(" and ", ", ");
            }

            #endregion

            // Selecting MD returns detail lines rather than headers; every element must be a
            // FaltanteySurtidoDetalle for the cast in the loop to succeed.
            string sql = string.Format("select MD from FaltanteySurtido MI inner join MI.MovimientosDetalle MD " + sCriteria + orderby);
            IList list = base.FindObjectsByQuery(sql, 1);

            foreach (FaltanteySurtidoDetalle moviInv in list)
            {
                movimientos.Add(moviInv);
            }

            // Both branches return a list, so the caller never receives null.
            if (movimientos.Count > 0)
            {
                return (List<FaltanteySurtidoDetalle>)movimientos;
            }

            return new List<FaltanteySurtidoDetalle>();
        }

        /// <summary>
        /// Finds the first detail line whose IdDocumentoDetalle equals the argument, then loads its
        /// header by id in a second query. If either query finds nothing, the empty
        /// FaltanteySurtido created at the start is returned instead of null.
        /// </summary>
        public FaltanteySurtido ObtenerFaltanteySurtidoPorIdDocumentoDetalle(long idDocumentoDetalle)
        {
            FaltanteySurtido mov = new FaltanteySurtido();

            FaltanteySurtidoDetalle detalle = new FaltanteySurtidoDetalle();
            string sql = string.Format(" from FaltanteySurtidoDetalle mid where mid.IdDocumentoDetalle={0}", idDocumentoDetalle.ToString());
            IList list = base.FindObjectsByQuery(sql, 1);


            if (list.Count > 0)
            {
                detalle = (FaltanteySurtidoDetalle)list[0];

                sql = string.Format(" from FaltanteySurtido mi where mi.Id = {0}", detalle.FaltanteySurtido.Id);
                list = base.FindObjectsByQuery(sql, 1);
                if (list.Count > 0)
                {
                    mov = (FaltanteySurtido)list[0];
                }
            }

            return mov;
        }

        /// <summary>
        /// Consulta los movimientos de inventario para el verificador, de los que puede buscar informacion segun una fecha
        /// </summary>
        /// <param name="fInicio">Fecha de inicio con la cual se desea realizar la consulta</param>
        /// <param name="fFin">Fecha de fin hasta donde de desea que se realice la consulta</param>
        /// <param name="where">criterios de busqueda</param>
        /// <param name="orderBy">ordenamiento de la consulta</param>
        /// <returns>Una lista de objetos dinámicos con los movimientos</returns>
        public IList<Object> ObtenerMovimientosInventarioVerificador(string fInicio, string fFin, string where, string orderBy)
        {
            StringBuilder hql = new StringBuilder();
            // The automatic-movement filter is removed before use. A where that holds only that
            // filter is emptied, and when the filter follows another condition its 'and' text is
            // replaced with nothing. The match is on exact text, double spaces included, and
            // IndexOf must be above 0, so a where that begins with that 'and' text is left as is.
            if (where == " where  ( mid.MovimientoAutomatico = '2')")
            {
                where = string.Empty;
            }
            else if (!string.IsNullOrEmpty(where) && where != " where  ( mid.MovimientoAutomatico = '2')" && where.IndexOf("and  ( mid.MovimientoAutomatico = '2')") > 0)
            {
                where = where.Replace("and  ( mid.MovimientoAutomatico = '2')", "");
            }
            StringBuilder sCriteria = new StringBuilder();
            sCriteria.Append(where);
            // Left joins keep detail lines whose header, company, branch, policy type, account,
            // article, concept or line is missing; those columns come back null. The 26th column
            // is ImporteCargo plus ImporteAbono.
            hql.Append("Select e.Clave, e.Nombre, s.Clave, s.Nombre, tp.Clave, tp.Nombre, mi.Fecha, ci.Clave, ci.Nombre, ces.Clave, ces.Nombre, li.Clave, li.Nombre,li.LineaImpresion, aso.Clave, aso.Nombre, mid.ComprobanteFolio, ");
            hql.Append("mid.ComprobanteSerie, mid.CantidadVenta, mid.CostoUnitarioVenta, mid.CargoAbono, mid.CantidadDos, mid.ImporteAbono,");
            hql.Append("mid.ImporteCargo, mi.Clave, (mid.ImporteCargo + mid.ImporteAbono),mi.Observaciones ");
            hql.Append("  from FaltanteySurtidoDetalleDTO as mid left join mid.FaltanteySurtido as mi left join mi.Empresa as e left join mi.Sucursal as s left join mi.TipoPoliza as tp left join mid.CuentaInventario as ci left join mid.ArticuloServicio as aso left join mid.ConceptoEntradaSalida as ces left join aso.Linea as li ");

              // An empty where gets its own ' where '. Otherwise the date test is joined with '
              // and ', so a non-empty where must already start with ' where '.
              if (sCriteria.ToString() == "")
                  sCriteria.Append(" where ");
              else
                  sCriteria.Append(" and ");

                  // Only an empty fFin gives the open-ended range with just the lower bound; null
                  // or any other value takes the inclusive two-bound branch. Dates are written as
                  // yyyyMMdd so they compare with convert style 112.
                  if (fFin == "")
                  {
                      sCriteria.Append(" convert(varchar,mi.Fecha,112)>='");
                      sCriteria.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                      sCriteria.Append("' ");
                  }
                  else
                  {
                      sCriteria.Append(" convert(varchar,mi.Fecha,112)>='");
                      sCriteria.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                      sCriteria.Append("' and convert(varchar,mi.Fecha,112)<='");
                      sCriteria.Append(Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                      sCriteria.Append("'");
                  }
               
            // orderBy is appended as given, so it must carry its own ' order by ' or be empty.
            hql.Append(sCriteria.ToString() + orderBy);
            ArrayList resultados = (ArrayList)FindObjectsByQuery(hql.ToString(),1);

            #region atributos del hql
            // The 27 names match the 27 selected columns one for one, in order, and Importe names
            // the summed column. Adding, removing or moving a column in the select needs the same
            // change here.
            string[] atributos = new string[] { "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre",
                        "TipoPolizaTipo", "TipoPolizaNombre", "Fecha", "CuenClave", "CuenNombre", "ConcClave", "ConcNombre", 
                        "LineaClave", "LineaNombre", "LineaImpresion", "ArtSerClave", "ArtSerNombre", "DocuNumero", "DocuSerie", "Cantidad", 
                        "CostoUnitario", "CargoAbono", "CantidadDos", "ImporteAbono", "ImporteCargo", "miClave", "Importe", "Observaciones"};

            #endregion
            dynamic objetoResultado = Tools.GetDynamicObjects(resultados, atributos, "MoviInv");

            return objetoResultado;
        }

        /// <summary>
        /// Consulta las comisiones de las ventas, de las que puede buscar informacion segun una fecha
        /// </summary>
        /// <param name="fInicio">Fecha de inicio con la cual se desea realizar la consulta</param>
        /// <param name="fFin">Fecha de fin hasta donde de desea que se realice la consulta</param>
        /// <param name="where">criterios de busqueda</param>
        /// <param name="orderBy">ordenamiento de la consulta</param>
        /// <returns>Una lista de objetos dinámicos con las comisiones</returns>
        public IList<Object> ObtenerMovimientosComisionistas(string fInicio, string fFin, string where, string orderBy)
        {

            List<object> lstResultado = new List<object>();
            #region Query
            StringBuilder hql = new StringBuilder();
            StringBuilder sCriteria = new StringBuilder();
            Venta venta = new SuperADMINISTRADOR.Core.Venta();
            VentaDetalle vd = new SuperADMINISTRADOR.Core.VentaDetalle();
            VentaComision vc = new SuperADMINISTRADOR.Core.VentaComision();
            MovimientoCXC mcxc = new MovimientoCXC();
            MovimientoCXCDetalle mcxcd = new MovimientoCXCDetalle();

            // select distinct with CAST(... AS date) drops the time from the emission date, so
            // rows that differ only by time collapse into one. The five entities are listed with
            // commas and joined by the equalities added to sCriteria below.
            hql.Append("select distinct v.Empresa.Clave, v.Empresa.Nombre, v.Sucursal.Clave, v.Sucursal.Nombre, vd.CuentaInventario.Clave, vd.CuentaInventario.Nombre, v.Cliente.Clave, v.Cliente.Nombre, mcxc.Clave, mcxc.TipoPoliza.Clave, CAST(v.FechaEmision AS date), mcxcd.ConceptoCargoAbonoCXC.Clave,  mcxcd.ConceptoCargoAbonoCXC.Nombre,  v.Serie, v.Folio, v.DocumentoAfectaCxcSerie, v.DocumentoAfectaCxcFolio, vc.Usuario.Clave, vc.Usuario.Nombre, vc.Linea.Clave, vc.Linea.LineaImpresion, vc.TipoComision, vc.Base, vc.Importe, vc.Porcentaje ");
            hql.Append("from	VentaComision as vc, ");
            hql.Append("VentaDetalle as vd, ");
            hql.Append("Venta as v, ");
            hql.Append("MovimientoCXCDetalle as mcxcd, ");
            hql.Append("MovimientoCXC as mcxc ");

            // A caller's where must start with ' where '; the fixed join conditions follow it
            // after ' and '.
            if (where != "")
                sCriteria.Append(where + " and ");
            else
                sCriteria.Append(" where ");

            // These equalities tie each commission to its sale line, the line to its sale, the
            // sale to its receivable detail and the detail to its movement. vc.Importe > 0 keeps
            // only commissions with a positive amount.
            sCriteria.Append(" vd.Id = vc.Detalle.Id and v.Id = vd.Venta.Id and mcxcd.Venta.Id = v.Id and mcxc.Id = mcxcd.MovimientoCXC.Id and vc.Importe > 0 and (v.Serie is not null or v.Serie is null) and (v.DocumentoAfectaCxcSerie is not null or v.DocumentoAfectaCxcSerie is null) ");

            // The date range is on the sale's emission date: only the lower bound when fFin is
            // empty, otherwise an inclusive range in parentheses.
            if (fFin == "")
            {
                sCriteria.Append(" and convert(varchar,v.FechaEmision,112)>='");
                sCriteria.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                sCriteria.Append("' ");
            }
            else
            {

                sCriteria.Append(" and ( convert(varchar,v.FechaEmision,112)>='");
                sCriteria.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                sCriteria.Append("' and convert(varchar,v.FechaEmision,112)<='");
                sCriteria.Append(Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                sCriteria.Append("' )");
            }

            hql.Append(sCriteria.ToString() + orderBy);

            #endregion
            ArrayList resultados = (ArrayList)FindObjectsByQuery(hql.ToString(), 1);

            #region atributos del hql
            // 25 names for the 25 selected columns, in the same order; LineaNombre receives
            // LineaImpresion and ImporteVenta receives vc.Base.
            string[] atributos = new string[] { "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "CuentaClave", "CuentaNombre", "ClienteClave", "ClienteNombre",
			                "Poliza", "TipoPoliza", "Fecha", "Con", "ConceptoESNombre", "DocuSerie", "Documento", "DocuAfecSerie", "DocumentoAfecta", "ComisionistaClave",
			                "ComisionistaNombre", "LineaClave", "LineaNombre", "tipoComision", "ImporteVenta", "ImporteComision", "PorcComision"};

            #endregion

            dynamic objetoResultado = Tools.GetDynamicObjects(resultados, atributos, "Comisionista");
            // The cast needs GetDynamicObjects to return a List<object>; any other type fails here
            // at run time.
            lstResultado = (List<object>)objetoResultado;

            return lstResultado;
        }

        /// <summary>
        /// Consulta las comisiones devengadas de los documentos de venta pagados, de las que puede buscar informacion segun una fecha
        /// </summary>
        /// <param name="fInicio">Fecha de inicio con la cual se desea realizar la consulta</param>
        /// <param name="fFin">Fecha de fin hasta donde de desea que se realice la consulta</param>
        /// <param name="where">criterios de busqueda</param>
        /// <param name="orderBy">ordenamiento de la consulta</param>
        /// <returns>Una lista de objetos dinámicos con las comisiones</returns>
        public IList<Object> ObtenerMovimientosComisionistasDevengados(string fInicio, string fFin, string where, string orderBy)
        {
            List<object> lstResultado = new List<object>();
            #region Query
            StringBuilder hql = new StringBuilder();
            StringBuilder sCriteria = new StringBuilder();

            // 27 columns over paid sale documents. Commission values come from
            // DocumentoVentaComision, and account and concept come from the inventory detail line
            // linked to the same sale line.
            hql.Append("select distinct dv.CodiEmpresa.Clave, dv.CodiEmpresa.Nombre, dv.CodiSucursal.Clave, dv.CodiSucursal.Nombre, mid.CuentaInventario.Clave, mid.CuentaInventario.Nombre, dv.Cliente.Clave, dv.Cliente.Nombre, dv.PoliNumero, dv.PoliTipo.Tipo, CAST(mcxc.Fecha AS date), mid.ConceptoEntradaSalida.Clave,  mid.ConceptoEntradaSalida.Nombre,  dv.DocuSerie, dv.Clave, dv.DocuAfecSerie, dv.DocuAfecNumero, dvc.Comisionista.Clave, dvc.Comisionista.Nombre, dvc.Linea.Clave, dvc.Linea.LineaImpresion, dvc.TipoComision, dvc.ImporteVentaArticulo, dvc.PorcentajeSubtotal, dvc.Subtotal, dvc.ImporteComision, dvc.PorcentajeComision ");
            hql.Append("from	MovimientoCXCDetalle as mcxcd, ");
            hql.Append("MovimientoCXC as mcxc, ");
            hql.Append("DocumentoVenta as dv, ");
            hql.Append("DocumentoVentaDetalle as dvd, ");
            hql.Append("DocumentoVentaComision as dvc, ");
            hql.Append("FaltanteySurtidoDetalle as mid ");


            if (where != "")
                sCriteria.Append(where + " and ");
            else
                sCriteria.Append(" where ");

            // Only credit lines (CargoAbono 'A') of receivable movements on documents whose Saldo
            // is 0 are joined, so a commission counts once its document is paid. The date test
            // below is on the receivable movement's date, not the sale date.
            sCriteria.Append("mcxcd.MovimientoCXC.Id = mcxc.Id and dv.Id = mcxcd.Documento.Id and dvd.DocuVenta.Id = dv.Id and dvc.Articulo.Id = dvd.Id and mid.IdDocumentoDetalle.Id = dvd.Id and mcxcd.CargoAbono = 'A' and dv.Saldo = 0 ");

            if (fFin == "")
            {
                sCriteria.Append(" and convert(varchar,mcxc.Fecha,112)>='");
                sCriteria.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                sCriteria.Append("' ");
            }
            else
            {

                sCriteria.Append(" and ( convert(varchar,mcxc.Fecha,112)>='");
                sCriteria.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                sCriteria.Append("' and convert(varchar,mcxc.Fecha,112)<='");
                sCriteria.Append(Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                sCriteria.Append("' )");
            }

            hql.Append(sCriteria.ToString() + orderBy);

            #endregion
            ArrayList resultados = (ArrayList)FindObjectsByQuery(hql.ToString(), 1);

            #region atributos del hql
            // The names match the 27 selected columns in order, including the subtotal percentage
            // and subtotal between sale amount and commission.
            string[] atributos = new string[] { "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "CuentaClave", "CuentaNombre", "ClienteClave", "ClienteNombre",
			                "Poliza", "TipoPoliza", "Fecha", "Con", "ConceptoESNombre", "DocuSerie", "Documento", "DocuAfecSerie", "DocumentoAfecta", "ComisionistaClave",
			                "ComisionistaNombre", "LineaClave", "LineaNombre", "tipoComision","ImporteVenta", "PorcSubTotal", "SubTotal", "ImporteComision", "PorcComision"};

            #endregion

            dynamic objetoResultado = Tools.GetDynamicObjects(resultados, atributos, "Comisionista");
            // Each row's Fecha is passed through Tools.ConvertirFechaSinHora and written back, so
            // the dynamic result must be enumerable and have settable Fecha members.
            foreach (var res in objetoResultado)
            {
                res.Fecha = Tools.ConvertirFechaSinHora(res.Fecha);
            }
            lstResultado = (List<object>)objetoResultado;

            return lstResultado;
        }

        /// <summary>
        /// Recupera las columnas necesarias para generar la refacturación, estos datos deben ser recueprados en el mismo orden en el que se solicitan las clases
        /// </summary>
        /// <returns>La consulta de FaltanteySurtidoDetalle </returns>
        public IList<FaltanteySurtidoDetalle> ObtenerMovimientosInventarioDetalleParaRefacturacion()
        {
            // There is no filter, so every detail line in the table is loaded, sorted by company,
            // branch, article and then account.
            string sql = "from FaltanteySurtidoDetalle as detalle order by detalle.FaltanteySurtido.Empresa.Id asc, detalle.FaltanteySurtido.Sucursal.Id asc, detalle.ArticuloServicio.Id asc, detalle.CuentaInventario.Id asc";

            return FindObjectsByQuery(sql,1).Cast<FaltanteySurtidoDetalle>().ToList();
        }

        public IList<Object> ObtenerRelacionesAnaliticasComisionistas(string fInicio, string fFin, string where, string orderBy)
        {

            List<object> lstResultado = new List<object>();
            #region Query
            StringBuilder hql = new StringBuilder();
            StringBuilder sCriteria = new StringBuilder();

            FaltanteySurtido mi = new FaltanteySurtido();
            FaltanteySurtidoDetalle mid = new FaltanteySurtidoDetalle();
            TipoPoliza tp = new TipoPoliza();
            Linea li = new Linea(); 

            // 21 columns join header, detail line, commission, sale line, sale document and policy
            // type. The commission reaches the inventory line through IdDocumentoDetalle, and the
            // atributos array below names the same 21 columns in order.
            hql.Append("select mi.Empresa.Clave, mi.Empresa.Nombre, mi.Sucursal.Clave, mi.Sucursal.Nombre, mid.CuentaInventario.Clave, mid.CuentaInventario.Nombre, mid.ConceptoEntradaSalida.Clave, mid.ConceptoEntradaSalida.Nombre, dvc.Comisionista.Clave, dvc.Comisionista.Nombre, dvc.Comisionista.Grupo.Clave,dvc.Comisionista.Grupo.Nombre,mi.Clave, tp.Tipo, mi.Fecha, dv.Clave, dv.DocuAfecNumero, dvc.TipoComision, dvc.Subtotal, dvc.ImporteComision, dvc.PorcentajeComision ");
            hql.Append("from FaltanteySurtido as mi, ");
            hql.Append("FaltanteySurtidoDetalle as mid, ");
            hql.Append("DocumentoVentaComision as dvc, ");
            hql.Append("DocumentoVentaDetalle as dvd, ");
            hql.Append("DocumentoVenta as dv, ");
            hql.Append("TipoPoliza as tp ");
            

            if (where != "")
                sCriteria.Append(where + " and ");
            else
                sCriteria.Append(" where ");

            sCriteria.Append("mid.FaltanteySurtido.Id = mi.Id and dvc.Articulo.Id = mid.IdDocumentoDetalle.Id and mid.IdDocumentoDetalle.Id = dvd.Id and dvc.Articulo.Id = dvd.Id and dvd.DocuVenta.Id = dv.Id and tp.Id = mi.TipoPoliza.Id ");

            // Quotes are doubled so a ' in the value stays inside the literal, and null becomes an
            // empty string. The filter is on mi.Mes, not on a date: with fInicio '3' and fFin '5'
            // the text is mi.Mes >='3' and mi.Mes <='5'.
            string mesInicio = (fInicio ?? string.Empty).Replace("'", "''");
            string mesFin = (fFin ?? string.Empty).Replace("'", "''");
            // Only an empty fFin gives a single-month equality; a null fFin takes the range branch
            // with an empty upper bound.
            if (fFin == "")
            {
                sCriteria.Append(" and mi.Mes ='" + mesInicio + "'");
            }
            else
            {
                sCriteria.Append(" and mi.Mes >='" + mesInicio + "' and mi.Mes <='" + mesFin + "' ");
            }

            hql.Append(sCriteria.ToString() + orderBy);

            #endregion
            ArrayList resultados = (ArrayList)FindObjectsByQuery(hql.ToString(), 1);

            #region atributos del hql
            string[] atributos = new string[] { "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "CuentaClave", "CuentaNombre", "ConceptoESClave", "ConceptoESNombre", 
			                "ComisionistaClave", "ComisionistaNombre", "GrupoClave", "GrupoNombre", "Poliza", "TipoPoliza", "Fecha", "Documento", "DocumentoAfecta", "tipoComision","SubTotal", "ImporteComision", "PorcentajeComision"};

            #endregion

            dynamic objetoResultado = Tools.GetDynamicObjects(resultados, atributos, "Comisionista");
            lstResultado = (List<object>)objetoResultado;

            return lstResultado;
        }

        public FaltanteySurtido BuscarFaltanteySurtidoPorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int clave, int iniciaEnumeracion = 0)
        {
            // Clave, company, branch and policy type are always restricted; In with a one-element
            // array acts as Clave equal to clave.
            ICriteria hql = _sf.GetCurrentSession().CreateCriteria(typeof(FaltanteySurtido));
            hql.Add(NHibernate.Criterion.Restrictions.In("Clave", new long[] { clave }));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("Empresa.Id", idEmpresa));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("Sucursal.Id", idSucursal));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("TipoPoliza.Id", idTipoPoliza));
            // Cases 1, 2 and 3 each add the year and month of fecha; any other value, including
            // the default 0, adds no date restriction.
            switch (iniciaEnumeracion)
            {
                case 1:
                    hql.Add(NHibernate.Criterion.Restrictions.Eq("Anio", fecha.Year));
                    hql.Add(NHibernate.Criterion.Restrictions.Eq("Mes", fecha.Month));
                    break;
                case 2:
                    hql.Add(NHibernate.Criterion.Restrictions.Eq("Anio", fecha.Year));
                    hql.Add(NHibernate.Criterion.Restrictions.Eq("Mes", fecha.Month));
                    break;
                case 3:
                    hql.Add(NHibernate.Criterion.Restrictions.Eq("Anio", fecha.Year));
                    hql.Add(NHibernate.Criterion.Restrictions.Eq("Mes", fecha.Month));
                    break;
            }
            // Only headers with Importe of 0 or more match;
            // BuscarFaltanteySurtidoDetallePorEmpresaSucursal uses Importe below 0 for its
            // cancelled case.
            hql.Add(NHibernate.Criterion.Restrictions.Ge("Importe", decimal.Parse("0")));
            // UniqueResult gives null when nothing matches and throws when more than one header
            // does.
            return (FaltanteySurtido)hql.UniqueResult();
        }

        public long BuscarIdFaltanteySurtidoPorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int clave, long idArticulo = 0, int orden = 0, int iniciaEnumeracion = 0)
        {
            // This criteria is never executed. Its text is pasted after 'where' in the HQL below,
            // where MI is the header and MID its detail line, so every restriction names one of
            // those aliases.
            ICriteria hql = _sf.GetCurrentSession().CreateCriteria(typeof(FaltanteySurtido));
            hql.Add(NHibernate.Criterion.Restrictions.In("MI.Clave", new long[] { clave }));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Empresa.Id", idEmpresa));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Sucursal.Id", idSucursal));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.TipoPoliza.Id", idTipoPoliza));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Anio", fecha.Year));
            // The year is always matched; the month only when iniciaEnumeracion is 1.
            if (iniciaEnumeracion == 1)
            {
                hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Mes", fecha.Month));
            }

            // A value of 0 for idArticulo or orden means that filter is not applied.
            if (idArticulo != 0)
            {
                hql.Add(NHibernate.Criterion.Restrictions.Eq("MID.ArticuloServicio.Id", idArticulo));
            }

            if (orden != 0)
            {
                hql.Add(NHibernate.Criterion.Restrictions.Eq("MID.Orden", orden));
            }

            hql.Add(NHibernate.Criterion.Restrictions.Ge("MI.Importe", decimal.Parse("0")));
            // Only the first detail id found is used; there is no order by, so which one comes
            // first depends on the database.
            string query = "select MID.Id from FaltanteySurtido MI join  MI.MovimientosDetalle MID where " + hql.ToString();
            int id = 0;
            IList result = null;

            result = _sf.GetCurrentSession().CreateQuery(query).List();

            if(result != null && result.Count > 0){
                // The id is parsed from its text as an int and widened to the long return value; 0
                // means no detail line matched.
                id = int.Parse(result[0].ToString());
            }
            return id;

        }

        public FaltanteySurtidoDetalle BuscarFaltanteySurtidoDetallePorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int clave, long idArticulo, int orden, bool cancelado)
        {
            // Here the criteria is executed. CreateAlias joins each detail line to its header as
            // MI, and the year and month of fecha are both always required.
            ICriteria hql = _sf.GetCurrentSession().CreateCriteria(typeof(FaltanteySurtidoDetalle));
            hql.CreateAlias("FaltanteySurtido", "MI");
            hql.Add(NHibernate.Criterion.Restrictions.In("MI.Clave", new long[] { clave }));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Empresa.Id", idEmpresa));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Sucursal.Id", idSucursal));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.TipoPoliza.Id", idTipoPoliza));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Anio", fecha.Year));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("MI.Mes", fecha.Month));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("Orden", orden));
            hql.Add(NHibernate.Criterion.Restrictions.Eq("ArticuloServicio.Id", idArticulo));
            // cancelado selects headers with negative Importe; otherwise Importe must be 0 or
            // more.
            if (cancelado)
            {
                hql.Add(NHibernate.Criterion.Restrictions.Lt("MI.Importe", decimal.Parse("0")));
            }
            else
            {
                hql.Add(NHibernate.Criterion.Restrictions.Ge("MI.Importe", decimal.Parse("0")));
            }


            // UniqueResult gives null when no line matches and throws when more than one does.
            return (FaltanteySurtidoDetalle)hql.UniqueResult();
        }

        public FaltanteySurtido SaveStateLess(FaltanteySurtido mov, NHibernate.IStatelessSession SlSession = null)
        {
            // With a stateless session the insert goes straight to the database, outside any
            // session cache and without cascading, so detail lines are not inserted with the
            // header. Otherwise the base Save is used. The same instance is returned either way.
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

        #region Metodos Privados

        /// <summary>
        /// Genera los criterion para realizar busquedas con un solo criterio o con un rango de criterios.
        /// </summary>
        /// <param name="column">Cadena que representa a la columna que se desea filtrar</param>
        /// <param name="rango">Cadena que contiene los criterios por el cual se filtrará</param>
        /// <param name="criteria">Instancia en contexto del tipo ICriteria</param>
        /// <param name="tipoDato">tipo de dato al cual perteneces la columna</param>
        private void GenerarExpressionRangos(string column, string rango, ICriteria criteria, Type tipoDato)
        {
            // Each comma-separated piece is split on '-': 'a-b' becomes Between a and b, and a
            // lone value becomes Eq. For '1,5-9' the lists are [1,5] and [0,9], giving Eq 1 OR
            // Between 5 and 9. Pieces are not trimmed, and for a piece with more dashes only the
            // first two parts are used.
            string[] rangos = rango.Split(',');
            IList<string> rangoInicial = new List<string>();
            IList<string> rangoFinal = new List<string>();

            for (int i = 0; i < rangos.Length; i++)
            {
                string[] rangosFinales = rangos.GetValue(i).ToString().Split('-');
                if (rangosFinales.Length > 1)
                {
                    rangoInicial.Add(rangosFinales.GetValue(0).ToString());
                    rangoFinal.Add(rangosFinales.GetValue(1).ToString());
                }
                else
                {
                    rangoInicial.Add(rangosFinales.GetValue(0).ToString());
                    // '0' marks a piece with no upper bound, so a piece written as '3-0' also
                    // becomes Eq 3.
                    rangoFinal.Add("0");
                }
            }

            // Quotes are added only for string columns. Every caller in this class passes int or
            // long, so values reach the restrictions as unquoted strings.
            if (rangoInicial.Count > 0 && tipoDato == typeof(string))
            {
                for (int i = 0; i < rangoInicial.Count; i++)
                {
                    rangoInicial[i] = string.Format("'{0}'", rangoInicial[i]);
                    rangoFinal[i] = string.Format("'{0}'", rangoFinal[i]);
                }
            }

            // Several pieces go into one Disjunction, so they are ORed with each other but ANDed
            // with the criteria's other restrictions; a single piece is added directly.
            if (rangoInicial.Count > 1)
            {
                NHibernate.Criterion.Disjunction orCriteria = NHibernate.Criterion.Restrictions.Disjunction();
                for (int i = 0; i < rangoInicial.Count; i++)
                {
                    NHibernate.Criterion.Conjunction andCriteria = NHibernate.Criterion.Restrictions.Conjunction();
                    if (rangoFinal[i] != "0" && rangoFinal[i] != "'0'") //Con Rango
                        andCriteria.Add(NHibernate.Criterion.Restrictions.Between(column, rangoInicial[i], rangoFinal[i]));
                    else //sin rango
                        andCriteria.Add(NHibernate.Criterion.Restrictions.Eq(column, rangoInicial[i]));

                    orCriteria.Add(andCriteria);
                }
                criteria.Add(orCriteria);
            }
            else
            {
                // Split returns at least one element, so index 0 exists even when rango has no
                // comma.
                if (rangoFinal[0] != "0" && rangoFinal[0] != "'0'") //Con Rango
                    criteria.Add(NHibernate.Criterion.Restrictions.Between(column, rangoInicial[0], rangoFinal[0]));
                else //sin rango
                    criteria.Add(NHibernate.Criterion.Restrictions.Eq(column, rangoInicial[0]));
            }
        }

        /// <summary>
        /// Ejecuta un Criteria para recuperar todos los datos a nivel HQL, solo de algunas columnas de la tabla con la finalidad de agilizar la velocidad de la consulta.
        /// </summary>
        /// <param name="criteria">Instancia del criteria a ejecutar</param>
        /// <returns>Devuelve una lista de objetos del tipo FaltanteySurtido</returns>
        private List<FaltanteySurtido> EjecutarCriterion(ICriteria criteria)
        {
            IList<IList> result = criteria.SetProjection(NHibernate.Criterion.Projections.ProjectionList()
                                                                            .Add(NHibernate.Criterion.Projections.Property("Id"))
                                                                            .Add(NHibernate.Criterion.Projections.Property("Empresa"))
                                                                            .Add(NHibernate.Criterion.Projections.Property("Sucursal"))
                                                                            .Add(NHibernate.Criterion.Projections.Property("TipoPoliza"))
                                                                            .Add(NHibernate.Criterion.Projections.Property("Clave"))
                                                                            .Add(NHibernate.Criterion.Projections.Property("MovimientosDetalle"))
                                                                            .Add(NHibernate.Criterion.Projections.Property("Fecha"))
                                                                            .Add(NHibernate.Criterion.Projections.Property("Hora"))
                                                                            .Add(NHibernate.Criterion.Projections.Property("FechaCancelado"))
                                                                            .Add(NHibernate.Criterion.Projections.Property("Importe"))
                                        ).List<IList>();

            List<FaltanteySurtido> lista = result.Select(p => new FaltanteySurtido
            {
                Id = int.Parse(p[0].ToString()),
                Empresa = (EmpresaDTO)p[1],
                Sucursal = (SucursalDTO)p[2],
                CategoriaArticulo = (CategoriaArticulo)p[3],
                Clave = int.Parse(p[4].ToString()),
                MovimientosDetalle = p[7] != null ? (List<FaltanteySurtidoDetalle>)p[7] : new List<FaltanteySurtidoDetalle>(),
                Fecha = (DateTime)p[8],
                Hora = (DateTime)p[9],
                FechaCancelado = (DateTime?)p[10]
            }).ToList();

            return lista;
        }

        /// <summary>
        /// Consulta la fecha del último inventario físico por empresa, sucursal, cuentaInventario y articulo partiendo de la fecha inicial proporcionada.
        /// </summary>
        /// <param name="fechaInicial">Fecha inicial en donde se considera hacer la búsqueda hacia atrás del inventario físico</param>
        /// <param name="EmpresaClave">Cadena separada por comas y guiones que representa los identificadores de una o varias Empresas</param>
        /// <param name="SucursalClave">Cadena separada por comas y guiones que representa los identificadores de una o varias Sucursales</param>
        /// <param name="CuentaInventarioClave">Cadena separada por comas y guiones que representa los identificadores de una o varias CuentaInventario</param>
        /// <param name="ArticuloClave">Cadena separada por comas y guiones que representa los identificadores de una o varios ArticulosServicios</param>
        /// <returns>Devuelve la fecha del último inventario físico existente en la tabla basado en los criterios de búsqueda.</returns>
        public DateTime ObtenerFechaUltimoInventarioFisico(string fechaInicial, string EmpresaClave, string SucursalClave, string CuentaInventarioClave, string ArticuloClave)
        {
            // Searches detail lines with concept key 201, narrowed by the same range strings as
            // ObtenerListaFaltanteySurtidoPorParametros; the criteria is never executed and
            // supplies only its text.
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(FaltanteySurtido));

            #region criteria del query

            criteria.Add(NHibernate.Criterion.Restrictions.Eq("MID.ConceptoEntradaSalida.Clave", int.Parse("201"))); //Siempre será por cada Inventario Físico

            if (!string.IsNullOrEmpty(EmpresaClave))
                GenerarExpressionRangos("MI.Empresa.Id", EmpresaClave, criteria, typeof(int));

            if (!string.IsNullOrEmpty(SucursalClave))
                GenerarExpressionRangos("MI.Sucursal.Id", SucursalClave, criteria, typeof(int));

            if (!string.IsNullOrEmpty(CuentaInventarioClave))
                GenerarExpressionRangos("MID.CuentaInventario.Id", CuentaInventarioClave, criteria, typeof(int));

            if (!string.IsNullOrEmpty(ArticuloClave))
                GenerarExpressionRangos("MID.ArticuloServicio.Id", ArticuloClave, criteria, typeof(int));

            string sCriteria = string.Empty;
            if (!string.IsNullOrEmpty(criteria.ToString()))
                sCriteria = " where " + criteria.ToString();
            else
                sCriteria = string.Empty;
            #endregion
            #region Ordenamiento

            //Ordenamiento por default: Empresa, Sucursal, CuentaInventario, Artículo, Fecha, Hora, Id
            ICriteria hql = _sf.GetCurrentSession().CreateCriteria(typeof(FaltanteySurtido));
            // Company, branch, account and article are sorted ascending, while Fecha, Hora and Id
            // are sorted descending, so the newest line comes first within each group.
            hql.AddOrder(new NHibernate.Criterion.Order("MI.Empresa.Id", true));
            hql.AddOrder(new NHibernate.Criterion.Order("MI.Sucursal.Id", true));
            hql.AddOrder(new NHibernate.Criterion.Order("MID.CuentaInventario.Id", true));
            hql.AddOrder(new NHibernate.Criterion.Order("MID.ArticuloServicio.Id", true));
            hql.AddOrder(new NHibernate.Criterion.Order("MID.Fecha", false));
            hql.AddOrder(new NHibernate.Criterion.Order("MID.Hora", false));
            hql.AddOrder(new NHibernate.Criterion.Order("MID.Id", false));

            // The ordering text is cut from the rendered criteria in the same way as in
            // ObtenerListaFaltanteySurtidoPorParametros.
            int indexSelect = hql.ToString().IndexOf("\r\n") + 2;
            int longitud = hql.ToString().Length - hql.ToString().IndexOf("\r\n") - 2;
            string orderby = hql.ToString().Substring(indexSelect, longitud);
            if (!string.IsNullOrEmpty(orderby))
            {
                orderby = " order by " + orderby.Replace(" and ", ", ");
            }

            #endregion

            string sql = string.Format(" Select MID.Fecha from FaltanteySurtidoDetalle MID inner join MID.FaltanteySurtido MI " + sCriteria + orderby);
            // Only the first row is read: the newest line of the first company, branch, account
            // and article group in ascending order.
            IList listFechaMaxima = FindObjectsByQuery(sql,1);

            if (listFechaMaxima.Count > 0)
                return (DateTime)listFechaMaxima[0];

            // fechaInicial does not filter the query; it is parsed and returned only when no line
            // matches.
            return Convert.ToDateTime(fechaInicial);
        }

        /// <summary>
        /// Deletes the shortage's movements (a shortage has no costing rows) so that the header can be removed after
        /// them; true once they are gone.
        /// </summary>
        public bool EliminarRegistrosFaltanteySurtidoyCosteo(FaltanteySurtido mi)
        {
            // The bulk delete runs directly in the database on every detail line whose header id
            // is mi.Id, without loading those lines through the session.
            _sf.GetCurrentSession().CreateQuery("delete FaltanteySurtidoDetalle d where d.FaltanteySurtido.Id = :id")
                .SetInt32("id", mi.Id).ExecuteUpdate();
            // Clearing the loaded collection keeps mi in step with the rows just deleted. An error
            // from ExecuteUpdate propagates, so returning true means the delete ran.
            mi.MovimientosDetalle.Clear();
            return true;
        }

        #endregion


    }
}

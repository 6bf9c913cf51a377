/*
 * Reads inventory lots (LotesdeInventario) and their movement details through the NHibernate
 * session that the GenericNHibernateDAO base makes available as _sf.
 * ObtenerLotesInventarioVerificador builds an HQL report query, runs it and turns the rows into
 * named dynamic objects. ObtenerLotesInventarioVerificadorSQL only builds the matching plain SQL
 * text, and ObtenerLotesInventarioVerificadorDesdeArrayList names rows of that SQL's shape. The
 * other methods look lots up by movement detail, identifier, id, or by company, branch, account
 * and article filters. One of them recomputes balances net of in-process production movements and
 * inserts a header row for each article and account group. Queries are assembled by string
 * concatenation, so the order and spacing of each appended fragment decides whether the text is
 * valid.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelleLio.Base;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for LotesdeInventario keyed by int; adds report and lookup queries on top of the
    /// GenericNHibernateDAO base, all run through _sf.GetCurrentSession().
    /// </summary>
    public class LotesdeInventarioDAO : GenericNHibernateDAO<LotesdeInventario, int>, ILotesdeInventarioDAO
    {
        /// <summary>
        /// Passes sf unchanged to the base constructor; this class keeps no state of its own.
        /// </summary>
        public LotesdeInventarioDAO(string sf) : base(sf)
        {
        }

        /// <summary>
        /// Returns one row per LotesMovimientosDetalle, together with its lot, movement, company,
        /// branch, account, article, line, customer, supplier and user. where must be empty or
        /// begin with its own where keyword. fInicio is required and parsed with
        /// Convert.ToDateTime, while fFin may be empty for an open end. orderBy is appended
        /// verbatim. The dates filter the movement date, or the lot's expiry date when
        /// fechasCaducidad is true.
        /// </summary>
        public IList<Object> ObtenerLotesInventarioVerificador(string fInicio, string fFin, string where, string orderBy, bool fechasCaducidad = false, enumTipoSaldoLotes tipoSaldo = enumTipoSaldoLotes.Todos) 
        {
            StringBuilder select = new StringBuilder();


            string csaldo = "";
            switch (tipoSaldo)
            { 
                case enumTipoSaldoLotes.ConSaldo:
                    csaldo = " and  ( lot.Saldo > 0)";
                    break;
                case enumTipoSaldoLotes.SinSaldo:
                    csaldo = " and  ( lot.Saldo = 0) ";
                    break;
                case enumTipoSaldoLotes.EnRojo:
                    csaldo = " and  ( lot.Saldo < 0) ";
                    break;
                case enumTipoSaldoLotes.Todos:
                    csaldo = "";
                    break;
            }

            where += csaldo;

            StringBuilder sbFiltro;

            sbFiltro = new StringBuilder();
            sbFiltro.Append(@where);

            // Left joins keep a movement detail even when its lot, movement, sale or purchase link
            // is missing. coalesce turns missing customer, supplier, user and document values into
            // 0 or empty text. The column order here is fixed by the names array below.
            select.Append(" Select e.Clave, e.Nombre, s.Clave, s.Nombre, tp.Clave, tp.Nombre, mi.Fecha, ci.Clave, ci.Nombre, ces.Clave, ces.Nombre, li.Clave, li.Nombre,li.LineaImpresion, aso.Clave, aso.Nombre, lot.Identificador, coalesce(lot.Numero,0),lot.FechaRegistro,lot.FechaCaducidad," +
            "coalesce(lot.FechaUltimoMovimiento,''), lot.CantidadOriginal, lot.CantidadEnEntradas,lot.CantidadEnSalidas,lot.Saldo,lot.CantidadUltimoMovimiento, lod.Fecha, lod.Cantidad,lod.Existencia," +
            "coalesce(mid.ComprobanteFolio,0),  coalesce(mid.ComprobanteSerie,''), mid.CantidadVenta, mid.CostoUnitarioVenta, mid.CargoAbono, mid.CantidadDos, coalesce(cli.Clave,0), coalesce(cli.Nombre,''),coalesce(prv.Clave,0), coalesce(prv.Nombre,'')," +
            "coalesce(usu.Clave,0), coalesce(usu.Nombre,''),lot.Descripcion,mi.Clave,lod.Cantidad,lod.Cantidad,lot.id,lod.id from LotesMovimientosDetalle as lod " +
            "left join lod.Lote lot left join lod.MovimientoInventarioDetalle as mid left join mid.MovimientoInventario as mi left join lot.Empresa as e left join lot.Sucursal as s left join mi.TipoPoliza as tp left join mid.CuentaInventario as ci left join lot.Articulo as aso left join mid.Usuario as usu left join " +
            "mid.ConceptoEntradaSalida as ces left join aso.Linea as li left join mid.ComprobanteVentaDetalle as vd left join vd.Venta as ve left join ve.Cliente as cli left join mid.ComprobanteCompraDetalle as cd left join cd.Compra as co left join co.Proveedor as prv ");

            // An empty filter means the date condition opens the where clause; otherwise it is
            // chained with and. A non-empty where is placed straight after the joins, which is why
            // it must carry its own where.
            if (sbFiltro.ToString() == "")
            {
                sbFiltro.Append(" where ");
            }
            else
            {
                sbFiltro.Append(" and ");
            }

            // SQL Server's convert with style 112 gives yyyymmdd text, and the bound is formatted
            // the same way with ToString("yyyyMMdd"). The text comparison therefore orders like
            // the dates and ignores time of day. An empty fInicio makes Convert.ToDateTime throw
            // FormatException.
            if (fechasCaducidad)
            {
                // With an empty fFin only the lower bound applies; when fFin is given, both bounds
                // are inclusive.
                if (fFin == "")
                {
                    sbFiltro.Append(" convert(varchar,lot.FechaCaducidad,112)>='");
                    sbFiltro.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                    sbFiltro.Append("' ");
                }
                else
                {
                    sbFiltro.Append(" convert(varchar,lot.FechaCaducidad,112)>='");
                    sbFiltro.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                    sbFiltro.Append("' and convert(varchar,lot.FechaCaducidad,112)<='");
                    sbFiltro.Append(Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                    sbFiltro.Append("'");
                }
            }
            else 
            {  
                // Without fechasCaducidad the range applies to lod.Fecha, the movement detail's
                // own date.
                if (fFin == "")
                {
                    sbFiltro.Append(" convert(varchar,lod.Fecha,112)>='");
                    sbFiltro.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                    sbFiltro.Append("' ");
                }
                else
                {
                    sbFiltro.Append(" convert(varchar,lod.Fecha,112)>='");
                    sbFiltro.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                    sbFiltro.Append("' and convert(varchar,lod.Fecha,112)<='");
                    sbFiltro.Append(Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                    sbFiltro.Append("'");
                }
            }
            // orderBy is appended as-is after the filter, so it must either include its own order
            // by keyword or be empty.
            select.Append(sbFiltro.ToString() + orderBy);



            // The result is cast to ArrayList; any other list type returned by FindObjectsByQuery
            // would throw InvalidCastException here.
            var valores = (ArrayList)FindObjectsByQuery(select.ToString());

            // These 47 names line up, position for position, with the 47 columns of the select
            // above; keep both in step when adding or moving a column.
            string[] nombres = new string[] { "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "TipoPolizaTipo", "TipoPolizaNombre", "Fecha", "CuenClave", "CuenNombre", 
            "ConcClave", "ConcNombre", "LineaClave", "LineaNombre", "LineaImpresion", "ArtSerClave", "ArtSerNombre", 
            "lotIdentificador", "lotNumero", "lotFechaRegistro", "lotFechaCaducidad", "lotFechaUltimoMovimiento", "lotCantidadOriginal", "lotCantidadEnEntradas",
            "lotCantidadEnSalidas","lotSaldo", "lotCantidadUltimoMovimiento","lodFecha", "lodCantidad","lodExistencia",
            "DocuNumero", "DocuSerie", "Cantidad", "CostoUnitario", "CargoAbono", "CantidadDos","cliClave", "cliNombre","prvClave", "prvNombre","usuClave","usuNombre", "lotDescripcion", "movInvClave","EntradasLote","SalidasLote","lotID","lodID"};

            // The rows and names go to Tools.GetDynamicObjects with the loteInvMov label, and its
            // result is returned unchanged.
            return Tools.GetDynamicObjects(valores, nombres, "loteInvMov");
        }
        /// <summary>
        /// Builds a plain SQL version of the report over the tbl tables and returns the text
        /// without running it. It selects 49 columns, adding the detail's own serie, folio,
        /// esEntradaSalida and idConcepto, and uses the detail's folio and serie when no movement
        /// detail is linked. Unlike the HQL version, the date range without fechasCaducidad applies
        /// to lot.FechaRegistro. There is no tipoSaldo parameter: the balance choice arrives inside
        /// where as placeholder text.
        /// </summary>
        public string ObtenerLotesInventarioVerificadorSQL(string fInicio, string fFin, string where, string orderBy, bool fechasCaducidad = false)
        {
            StringBuilder select = new StringBuilder();

            // Rewrites placeholder conditions such as ( lot.Saldo = 'ConSaldo') into real
            // comparisons on Saldo. IndexOf > 0 requires the text to appear after position 0. Only
            // the first matching placeholder in the else-if chain is rewritten; for example, and
            // ( lot.Saldo = 'SinSaldo') becomes and  ( lot.Saldo = 0).
            if (where.IndexOf("lot.Saldo") > 0)
            {
                if (where.Trim() == "where  ( lot.Saldo = 'Todos')")
                {
                    where = string.Empty;
                }
                else if (!string.IsNullOrEmpty(where) && where != " where ( lot.Saldo = 'Todos') ")
                {
                    if (where.Trim().IndexOf("and  ( lot.Saldo = 'Todos')") > 0)
                    {
                        where = where.Replace("and  ( lot.Saldo = 'Todos')", "");
                    }
                    else if (where.Trim().IndexOf(" ( lot.Saldo = 'ConSaldo')") > 0)
                    {
                        where = where.Replace(" ( lot.Saldo = 'ConSaldo')", " ( lot.Saldo > 0)");
                    }
                    else if (where.Trim().IndexOf(" ( lot.Saldo = 'SinSaldo')") > 0)
                    {
                        where = where.Replace(" ( lot.Saldo = 'SinSaldo')", " ( lot.Saldo = 0)");
                    }
                    else if (where.Trim().IndexOf(" ( lot.Saldo = 'EnRojo')") > 0)
                    {
                        where = where.Replace(" ( lot.Saldo = 'EnRojo')", " ( lot.Saldo < 0)");
                    
                    }
                    
                    
                }
            }
            StringBuilder sbFiltro;

            sbFiltro = new StringBuilder();
            sbFiltro.Append(@where);

            // isnull and coalesce supply defaults when the optional joins find nothing. A missing
            // tp.Clave yields 'D', and a missing movement detail folio or serie falls back to the
            // value stored on lod.
            select.Append(" Select e.Clave, e.Nombre, s.Clave, s.Nombre, isnull(tp.Clave,'D'), isnull(tp.Nombre,''), coalesce(mi.Fecha,null ), ci.Clave, ci.Nombre, isnull(ces.Clave,0), isnull(ces.Nombre,''), li.Clave, li.Nombre,li.LineaImpresion, aso.Clave, aso.Nombre, lot.Identificador, " +
                          " coalesce(lot.Numero,0),lot.FechaRegistro,lot.FechaCaducidad,coalesce(lot.FechaUltimoMovimiento,''), lot.CantidadOriginal, " +
                          " lot.CantidadEnEntradas,lot.CantidadEnSalidas,lot.Saldo,lot.CantidadUltimoMovimiento, lod.Fecha, " +
                          "lod.Cantidad,lod.Existencia, isnull(mid.ComprobanteFolio,lod.ComprobanteFolio), isnull(mid.ComprobanteSerie,lod.ComprobanteSerie), isnull(mid.CantidadVenta,0), " +
                          "isnull(mid.CostoUnitarioVenta,0), isnull(mid.CargoAbono,''), isnull(mid.CantidadDos,0), " +
                          " coalesce(cli.Clave,0), coalesce(cli.Nombre,''),coalesce(prv.Clave,0), coalesce(prv.Nombre,''),coalesce(usu.Clave,0), " +
                          " coalesce(usu.Nombre,''),lot.Descripcion,mi.Clave,lod.Cantidad,lod.Cantidad,lod.comprobanteSerie,lod.comprobanteFolio,lod.esEntradaSalida,lod.idConcepto  ");

            select.Append(" from tblLotesMovimientosDetalle as lod  ");
            // The joins follow explicit foreign keys such as lod.idLote and
            // mid.idMovimientoInventarioDetalle, and the article's line comes from tblNiveles.
            select.Append(" left join tblLotesdeInventario lot on lot.id = lod.idLote left join tblMovimientosInventariosDetalle as mid " +
            "on mid.id = lod.idMovimientoInventarioDetalle left join tblMovimientosInventarios as mi " +
            " on mi.id = mid.idMovimiento left join tblEmpresas as e on e.id = lot.idEmpresa " +
            "left join tblSucursales as s on  s.id = lot.idSucursal left join tblTiposPolizas as tp on tp.id = mi.idTipoPoliza " +
            "left join tblCuentasInventario as ci on ci.id = lot.idCuentaInventario left join tblArticulos as aso on aso.id = lot.idArticulo " +
            "left join tblUsuarios as usu on usu.id = mid.idPersona left join tblConceptoEntradaSalida as ces on ces.id = mid.idConceptoEntradaSalida " +
            "left join tblNiveles  li on li.id = aso.idLinea left join tblDocumentosVentasEmitidosDetalle as vd " +
            "on vd.id = mid.idComprobanteVentaDetalle left join tblDocumentosVentasEmitidos as ve on  ve.id = vd.idDocumentoVentaEmitido " +
            "left join tblClientes as cli on cli.id = ve.idCliente left join tblDocumentosComprasEmitidosDetalle as cd " +
            "on cd.id = mid.idComprobanteCompraDetalle left join tblDocumentosComprasEmitidos as co " +
            "on co.id = cd.idDocumentoCompraEmitido left join tblProveedores as prv on prv.id = co.idProveedor  ");


            // Same joining rule as the HQL version: an empty filter opens with where, otherwise
            // the date condition is chained with and.
            if (sbFiltro.ToString() == "")
            {
                sbFiltro.Append(" where ");
            }
            else
            {
                sbFiltro.Append(" and ");
            }

            if (fechasCaducidad)
            {
                if (fFin == "")
                {
                    sbFiltro.Append(" convert(varchar,lot.FechaCaducidad,112)>='");
                    sbFiltro.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                    sbFiltro.Append("' ");
                }
                else
                {
                    sbFiltro.Append(" convert(varchar,lot.FechaCaducidad,112)>='");
                    sbFiltro.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                    sbFiltro.Append("' and convert(varchar,lot.FechaCaducidad,112)<='");
                    sbFiltro.Append(Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                    sbFiltro.Append("'");
                }
            }
            else
            {
                // Here the open or closed range applies to the lot's registration date, not to the
                // movement date used by the HQL report.
                if (fFin == "")
                {
                    sbFiltro.Append(" convert(varchar,lot.FechaRegistro,112)>='");
                    sbFiltro.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                    sbFiltro.Append("' ");
                }
                else
                {
                    sbFiltro.Append(" convert(varchar,lot.FechaRegistro,112)>='");
                    sbFiltro.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                    sbFiltro.Append("' and convert(varchar,lot.FechaRegistro,112)<='");
                    sbFiltro.Append(Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                    sbFiltro.Append("'");
                }
            }

            select.Append(sbFiltro.ToString() + orderBy);
            // Only the text is returned; running it and naming its rows is left to the caller, for
            // example through ObtenerLotesInventarioVerificadorDesdeArrayList.
            return select.ToString();
        }
        /// <summary>
        /// Names rows shaped like the output of ObtenerLotesInventarioVerificadorSQL. Its 49 names
        /// line up by position with that query's 49 columns, and the last four are the detail's
        /// serie, folio, entry/exit flag and concept id.
        /// </summary>
        public IList<Object> ObtenerLotesInventarioVerificadorDesdeArrayList(ArrayList lista ) 
        {
            string[] nombres = new string[] { "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "TipoPolizaTipo", "TipoPolizaNombre", "Fecha", "CuenClave", "CuenNombre", 
            "ConcClave", "ConcNombre", "LineaClave", "LineaNombre", "LineaImpresion", "ArtSerClave", "ArtSerNombre", 
            "lotIdentificador", "lotNumero", "lotFechaRegistro", "lotFechaCaducidad", "lotFechaUltimoMovimiento", "lotCantidadOriginal", "lotCantidadEnEntradas",
            "lotCantidadEnSalidas","lotSaldo", "lotCantidadUltimoMovimiento","lodFecha", "lodCantidad","lodExistencia",
            "DocuNumero", "DocuSerie", "Cantidad", "CostoUnitario", "CargoAbono", "CantidadDos","cliClave", "cliNombre","prvClave", "prvNombre","usuClave","usuNombre", "lotDescripcion", "movInvClave","EntradasLote","SalidasLote","SerieComprobante","FolioComprobante","EsEntradaSalida","IdConcepto"};

            return Tools.GetDynamicObjects(lista, nombres, "loteInvMov");
            
        }
        /// <summary>
        /// Returns every LotesMovimientosDetalle linked to the movement detail with id idMID, or
        /// null (not an empty list) when none exist. Because the id is a long, its text is never
        /// empty and the filter is always present.
        /// </summary>
        public List<LotesMovimientosDetalle> ObtenerLotesporIdMovimientoInventarioDetalle(long idMID)
        {
            var lista = (IList)null;
            var strSentence = string.Empty;
            var filtroWhere = string.Empty;
            var idMIDStr = idMID.ToString().Trim();
            if (!String.IsNullOrEmpty(idMIDStr))
            {
                filtroWhere = "mid.id = " + idMIDStr;
            }
            // The inner join drops details that have no MovimientoInventarioDetalle.
            strSentence = string.Format("select d from LotesMovimientosDetalle d inner join d.MovimientoInventarioDetalle mid where {0} ", filtroWhere);
            lista = _sf.GetCurrentSession().CreateQuery(strSentence).List();
            if (lista.Count > 0)
            {
                return lista.Cast<LotesMovimientosDetalle>().ToList<LotesMovimientosDetalle>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns lots that match each filter whose value is non-zero (non-empty for
        /// claveArticulo), ordered by OrdenPresentar. Returns null when nothing matches or the
        /// query fails. tipoSaldo 1 means all, 2 positive, 3 zero and 4 negative balance; any other
        /// value behaves like 1.
        /// </summary>
        public List<LotesdeInventario> ObtenerLotesDisponiblesPorEmpresaSucursalCuentaArticulo(int idEmpresa, int idSucursal, int claveCuentaInventario, string claveArticulo, int tipoSaldo, enumOrdenadoLotesDisponibles OrdenPresentar = enumOrdenadoLotesDisponibles.LoteMasViejo)
        { 
            var strSentence = string.Empty;
            string strRegla = string.Empty;
            string strEmpresa = string.Empty;
            string strSucursal = string.Empty;
            string strCuentaInventario = string.Empty;
            string strArticuloE = string.Empty;
            // Default order, overwritten by the switch below for each listed OrdenPresentar value.
            string strOrderBy = "order by l.FechaCaducidad, l.Identificador";
            switch (tipoSaldo)
            { 
                //1.Todos,2.ConSaldo,3.SinSaldo,4.EnRojo
                case 1:
                    strRegla = " ";
                    break;
                case 2:
                    strRegla = " l.Saldo > 0 and ";
                    break;
                case 3:
                    strRegla = " l.Saldo == 0 and ";
                    break;
                case 4:
                    strRegla = " l.Saldo < 0 and ";
                    break;
            }
            // LoteMasViejo sorts by expiry date descending, LoteMasNuevo by expiry date ascending,
            // UltimoMovimiento by registration date and Clave by identifier. The identifier or the
            // registration date breaks ties.
            switch (OrdenPresentar)
            { 
                case enumOrdenadoLotesDisponibles.LoteMasViejo:
                    strOrderBy = "order by l.FechaCaducidad desc, l.Identificador";
                    break;
                case enumOrdenadoLotesDisponibles.LoteMasNuevo:
                    strOrderBy = "order by l.FechaCaducidad, l.Identificador";
                    break;
                case enumOrdenadoLotesDisponibles.UltimoMovimiento:
                    strOrderBy = "order by l.FechaRegistro, l.Identificador";
                    break;
                case enumOrdenadoLotesDisponibles.Clave:
                    strOrderBy = "order by l.Identificador, l.FechaRegistro";
                    break;
            }
            // Each filter fragment ends with AND so the next fragment can follow; the article
            // condition comes last and has none.
            if (idEmpresa != 0)
            {
                strEmpresa = "l.Empresa.Id = " + idEmpresa.ToString() + " AND " ;
            }
            if (idSucursal != 0)
            {
                strSucursal = "l.Sucursal.Id = " + idSucursal.ToString() + " AND ";
            }
            if (claveCuentaInventario != 0)
            {
                // The number is matched against either the account's Clave or its Id. A value
                // equal to one account's key and another account's id therefore selects lots of
                // both.
                strCuentaInventario = "( l.CuentaInventario.Clave = " + claveCuentaInventario.ToString()  + " OR l.CuentaInventario.Id = " + claveCuentaInventario.ToString() + " ) AND ";
            }
            if (!string.IsNullOrEmpty(claveArticulo))
            {
                // The article key is bound as a parameter rather than concatenated; its value is
                // set on the query below only when this fragment was added.
                strArticuloE = "l.Articulo.Clave = :claveArticulo";
            }
            // Fragments go in this order: balance rule, company, branch, account, article, then
            // order by. Example: tipoSaldo 2, idEmpresa 3 and a claveArticulo give where l.Saldo >
            // 0 and l.Empresa.Id = 3 AND l.Articulo.Clave = :claveArticulo followed by the order
            // by, extra spaces aside.
            strSentence = string.Format("select l from LotesdeInventario l where {0} {1} {2} {3} {4} " + strOrderBy ,strRegla, strEmpresa,strSucursal,strCuentaInventario,strArticuloE);            
            var lista = new List<LotesdeInventario>();
            try
            {
                var query = _sf.GetCurrentSession().CreateQuery(strSentence);
                if (!string.IsNullOrEmpty(claveArticulo))
                {
                    query.SetString("claveArticulo", claveArticulo);
                }
                lista = query.List<LotesdeInventario>().ToList<LotesdeInventario>();
            }
            catch (Exception)
            {
                lista = new List<LotesdeInventario>();
            }
            if (lista.Count > 0)
            {
                return lista.Cast<LotesdeInventario>().ToList<LotesdeInventario>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns lots for the comma-separated company and branch ids, limited to the article and
        /// inventory account pairs in articulosCuentas and to the chosen balance sign. Each lot's
        /// Saldo is recomputed net of in-process production quantities. The list is sorted by
        /// article key and then account key, with a header lot inserted before each group. Returns
        /// an empty list, never null, when nothing matches.
        /// </summary>
        public List<LotesdeInventario> ObtenerLotesPorEmpresaSucursalCuentaArticulo(string idEmpresa, string idSucursal, List<ProduccionInsumos> articulosCuentas, enumTipoSaldoLotes tipoSaldo)
        {
            var lista = (IList)null;
            var strSentence = string.Empty;
            string strRegla = string.Empty;
            string strEmpresa = string.Empty;
            string strSucursal = string.Empty;
            string strArticuloCuentaInventario = string.Empty;
            StringBuilder filtroCompleto = new StringBuilder();

            // Builds one OR-joined group of (article, account) pairs; an empty list adds no pair
            // filter at all.
            if (articulosCuentas.Count > 0)
            {
                filtroCompleto.Append("( ");
                foreach (ProduccionInsumos pi in articulosCuentas)
                {
                    filtroCompleto.AppendFormat(" (l.Articulo = {0} and l.CuentaInventario.id = {1} ) OR", pi.ArticuloServicio.Id, pi.CuentaInventario.Id);
                }
                // TrimEnd removes the trailing R and then the O of the last OR before the group is
                // closed. Example with two pairs: ( (l.Articulo = 5 and l.CuentaInventario.id = 2
                // ) OR (l.Articulo = 8 and l.CuentaInventario.id = 4 ) ).
                string filtroC = filtroCompleto.ToString().TrimEnd('R');
                strArticuloCuentaInventario = filtroC.TrimEnd('O') + " )";
            }
            
            switch (tipoSaldo)
            { 
                //1.Todos,2.ConSaldo,3.SinSaldo,4.EnRojo
                case enumTipoSaldoLotes.Todos:
                    strRegla = " 1 = 1 and";
                    break;
                case enumTipoSaldoLotes.ConSaldo:
                    strRegla = " l.Saldo > 0 and ";
                    break;
                case enumTipoSaldoLotes.SinSaldo:
                    strRegla = " l.Saldo = 0 and ";
                    break;
                case enumTipoSaldoLotes.EnRojo:
                    strRegla = " l.Saldo < 0 and ";
                    break;
            }
            // Company and branch ids are bound as parameter lists, parsed from the comma-separated
            // text by ConvertirListaIds.
            if (!string.IsNullOrEmpty(idEmpresa))
            {
                strEmpresa = "l.Empresa.id  in (:idsEmpresa) AND ";
            }
            if (!string.IsNullOrEmpty(idSucursal))
            {
                strSucursal = "l.Sucursal.id in (:idsSucursal) AND ";
            }
            strSentence = string.Format("select l from LotesdeInventario l where {0} {1} {2} {3} ", strRegla, strEmpresa, strSucursal, strArticuloCuentaInventario);





            // Trims a trailing uppercase AND, which is left when the company or branch fragment
            // comes last, by removing trailing D, then N, then A characters. When the pair group
            // is present the text ends with ) and nothing is removed.
            var fixedStrSentence = strSentence.Trim().TrimEnd('D').TrimEnd('N').TrimEnd('A');
            strSentence = fixedStrSentence;

            var consulta = _sf.GetCurrentSession().CreateQuery(strSentence);
            // Parameter lists are set only for the fragments that were added, which keeps the
            // parameter names and the query text in step.
            if (!string.IsNullOrEmpty(idEmpresa))
            {
                consulta.SetParameterList("idsEmpresa", ConvertirListaIds(idEmpresa));
            }
            if (!string.IsNullOrEmpty(idSucursal))
            {
                consulta.SetParameterList("idsSucursal", ConvertirListaIds(idSucursal));
            }
            lista = consulta.List();
            if (lista.Count > 0)
            {
                var codigoArticuloActual = string.Empty;
                var cuentaInventarioActual = 0;
                List<LotesdeInventario> resultado = new List<LotesdeInventario>();
                // Sorting by article key and then account key makes each article and account pair
                // contiguous, which the header logic below relies on. lista is reassigned inside
                // the loop, but listaC reads from the separate list created by ToList, so the loop
                // is unaffected.
                var listaC =  lista.Cast<LotesdeInventario>().ToList<LotesdeInventario>().OrderBy(p => p.Articulo.Clave).ThenBy(p => p.CuentaInventario.Clave);

                foreach (LotesdeInventario listaOrdenada in listaC)
                {
                     //realizar el descuento aqui
                    strSentence =  string.Format("select a from LotesMovimientosDetalleEnProceso a inner join a.ProduccionComponentesDetalle ppd where  a.Lote.Id = {0} ", listaOrdenada.Id);
                    // One query per lot fetches its in-process movements that are tied to a
                    // ProduccionComponentesDetalle; the inner join drops the rest.
                    lista = _sf.GetCurrentSession().CreateQuery(strSentence).List();
                    if (lista.Count > 0)
                    {
                        decimal sumaSaldosTempranos = lista.Cast<LotesMovimientosDetalleEnProceso>().ToList<LotesMovimientosDetalleEnProceso>().Sum(p => p.Cantidad);
                        // Saldo becomes original plus entries minus exits minus in-process
                        // quantities, for example 100 + 20 - 30 - 15 = 75. Lots without in-process
                        // movements keep their stored Saldo. The change is made on the object
                        // returned by the session.
                        listaOrdenada.Saldo = listaOrdenada.CantidadOriginal + listaOrdenada.CantidadEnEntradas - listaOrdenada.CantidadEnSalidas - sumaSaldosTempranos;
                    }

                    // A header row starts each group: a fresh LotesdeInventario whose
                    // Identificador is the article key, two spaces and the article name, with
                    // FechaRegistro set to now and no Id. For lots A/1, A/1, A/2, B/1 the result
                    // is header, lot, lot, header, lot, header, lot.
                    if (resultado.Count ==0 || listaOrdenada.Articulo.Clave != codigoArticuloActual || listaOrdenada.CuentaInventario.Clave != cuentaInventarioActual)
                    {
                        resultado.Add(new LotesdeInventario()
                        {
                            Identificador = listaOrdenada.Articulo.Clave +"  " + listaOrdenada.Articulo.Nombre,
                            FechaRegistro =  DateTime.Now
                        });
                        codigoArticuloActual = listaOrdenada.Articulo.Clave;
                        cuentaInventarioActual = listaOrdenada.CuentaInventario.Clave;
                    }
                    resultado.Add(listaOrdenada);
                }
                return resultado;
            }
            else
            {
                return new List<LotesdeInventario>();
            }
        }



        /// <summary>
        /// Splits a comma-separated id list, trims each part and skips empty ones, so "3, 5,,7"
        /// gives 3, 5, 7. A non-numeric part makes int.Parse throw FormatException.
        /// </summary>
        private static List<int> ConvertirListaIds(string ids)
        {
            return ids.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).Select(s => int.Parse(s)).ToList();
        }

        /// <summary>
        /// Finds lots whose Identificador equals the bound parameter; returns them as a list, or
        /// null when none match.
        /// </summary>
        public List<LotesdeInventario> BuscarLotedeInventarioporIdentificador(string identificador)
        {
            var lista = (IList)null;
            var strSentence = string.Empty;
            strSentence = "select l from LotesdeInventario l where l.Identificador = :identificador";
            
            lista = _sf.GetCurrentSession().CreateQuery(strSentence).SetString("identificador", identificador).List();
            if (lista.Count > 0)
            {
                return lista.Cast<LotesdeInventario>().ToList<LotesdeInventario>();
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the lot with the given id as a one-element list, or null when there is none. The
        /// id is written into the query text inside quotes.
        /// </summary>
        public List<LotesdeInventario> BuscarLotedeInventarioporId(int id)
        {
            var lista = (IList)null;
            var strSentence = string.Empty;
            strSentence = string.Format("select l from LotesdeInventario l where l.Id  = '{0}'", id);
            lista = _sf.GetCurrentSession().CreateQuery(strSentence).List();
            if (lista.Count > 0)
            {
                return lista.Cast<LotesdeInventario>().ToList<LotesdeInventario>();
            }
            else
            {
                return null;
            }
        }
    }
}

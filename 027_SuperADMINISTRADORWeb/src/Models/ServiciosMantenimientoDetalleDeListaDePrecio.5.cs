/*
 * Reads price-list detail data with hand-built SQL that runs inside the transaction currently open
 * for the session's database. ObtenerListasDePreciosYCostos crosses comma-separated company and
 * branch keys and runs one query per pair. Each query adds costing, last-purchase and stock
 * subqueries to every price row, and the result columns are mapped by position into report
 * objects. obtenerPreciodeListayFecha picks the branch's price list, falls back to the company's,
 * and returns the latest price as pipe-delimited text, with tax or cost added when asked.
 * BuscarArticuloEnListaPrecio and BuscarDetalleEnListaPrecio look up the detail rows of a given
 * list; the second narrows them by up to five level codes cut from the level's print line. Every
 * query method resolves its services from the Spring context on each call, and two helpers
 * normalize numeric keys and build zero-padding formats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using Spring.Context;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMantenimientoDetalleDeListaDePrecio : ServiciosBarraBotones<SuperADMINISTRADOR.Core.MantenimientoDetalleDeListaDePrecio, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMantenimientoDetalleDeListaDePrecio, IGenericServices<SuperADMINISTRADOR.Core.MantenimientoDetalleDeListaDePrecio, int>
    {
        /// <summary>
        /// Session state whose currentDataBase selects which database's current transaction each
        /// query in this class joins; it is read at call time, not cached per method.
        /// </summary>
        SessionManager sm = new SessionManager();
        /// <summary>
        /// Runs one query per company/branch pair, so clavesEmp "1,2" with clavesSuc "3,4" runs
        /// four queries and appends every row of each to the same list. Price columns depend only
        /// on where and orderby, while the cost and stock subqueries change with the pair, so an
        /// article can appear once per pair. where is appended right after the last join and must
        /// carry its own where keyword. orderby must be a non-empty column list because ",
        /// fechaModificacion desc" is added after it.
        /// </summary>
        public ListarptClaseListaDePrecio ObtenerListasDePreciosYCostos(string where, string orderby, string clavesEmp, string clavesSuc, string clavesCuenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosArticuloCosteo serviciosArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");

            // Queries run inside this transaction, so they see its uncommitted changes.
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosCuentaInventario cuInvServ = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");
            ListarptClaseListaDePrecio listaLstaDePrecio = new ListarptClaseListaDePrecio();
            IServiciosArticuloCosteo _serviciosArticuloCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            DataTable dtListasDePrecios;
            string sqlPreciosYCostos = string.Empty;
            // The account key is normalized once, and ClaveNumerica throws on non-integer input
            // and strips padding, so " 05" becomes "5".
            string claveCuenta = ClaveNumerica(clavesCuenta);
            // An empty clavesEmp still splits into one empty element, so the outer loop runs once
            // with a blank key; the same holds for clavesSuc.
            for (int artEm = 0; artEm < clavesEmp.Split(',').Count(); artEm++)
            {
                for (int artSu = 0; artSu < clavesSuc.Split(',').Count(); artSu++)
                {
                    string filtroEmpre = "";
                    string filtroSuc = "";
                    string filtroCuentaInv = "";
                    string fitroCostos = "";
                    // Without an inventory account the costing type keeps the enum's zero default,
                    // and that value decides below which cost subquery is built.
                    enumTipoCosteoArticulo costeo = new enumTipoCosteoArticulo();
                    string claveEmp = ClaveNumerica(clavesEmp.Split(',')[artEm]);
                    string claveSuc = ClaveNumerica(clavesSuc.Split(',')[artSu]);
                    // These company and branch filters feed only the Promedio/UEPS cost subquery;
                    // the other cost subquery and the stock subquery embed the keys directly.
                    if (!string.IsNullOrEmpty(clavesEmp))
                    { filtroEmpre = " and  ac.IdEmpresa in (select id from tblEmpresas where clave in(" + claveEmp + ")) "; }
                    if (!string.IsNullOrEmpty(clavesSuc))
                    { filtroSuc = " and ac.IdSucursal in (select id from tblSucursales as suc where suc.idEmpresa in (" + claveEmp + ") and suc.clave in (" + claveSuc + "))  "; }
                    // An account of "0" counts as none here, so there is no account filter and no
                    // costing lookup. The costing type is read from the raw clavesCuenta, which
                    // must parse as int.
                    if (!string.IsNullOrEmpty(clavesCuenta) && clavesCuenta != "0")
                    { filtroCuentaInv = " and ac.IdCuentaInventario = " + claveCuenta; costeo = cuInvServ.ObtenerCosteoCuentaInventario(int.Parse(clavesCuenta)); }
                    // Promedio and UEPS take CostoFinal from the newest costing row with a nonzero
                    // charge, ordered by date and then id. The other branch takes Costo from the
                    // newest such row, ordered by date only. Both skip cancelled rows.
                    if (costeo == enumTipoCosteoArticulo.Promedio || costeo == enumTipoCosteoArticulo.UEPS)
                    {
                        fitroCostos = " (select top 1 ac.CostoFinal from tblArticuloCosteo ac  where 1 = 1 " + filtroEmpre + filtroSuc
                           + filtroCuentaInv + " and ac.idArticuloServicio = a.id and ac.FechaCancelado is null and CantidadCargo!=0 order by ac.Fecha desc, ac.id desc ) CostoPromedio, ";
                    }
                    else
                    {
                        // This subquery adds the account condition whenever clavesCuenta is
                        // non-empty, so here "0" is applied as an account id.
                        fitroCostos = " (select top 1 ac.Costo from tblArticuloCosteo ac  where  ac.IdEmpresa in (select id from tblEmpresas where clave in(" + claveEmp + ")) and ac.IdSucursal in (select id from tblSucursales as suc where suc.idEmpresa in (" + claveEmp + ") and suc.clave in (" + claveSuc + ")) " + (!string.IsNullOrEmpty(clavesCuenta) ? " and ac.IdCuentaInventario= " + claveCuenta : " ") + " and ac.idArticuloServicio = a.id and ac.FechaCancelado is null and CantidadCargo!=0 order by ac.Fecha desc ) CostoPEPS, ";
                    }

                    // The mapping below reads these positions: 0–1 article key and name, 2 price,
                    // 6 detail id, 7–8 list key and name, 9 modification date, 10 the cost
                    // subquery, 11–12 last purchase cost and date, 13 stock as charges minus
                    // credits, 14 unit abbreviation, 15 weight, 16–18 divisor, lock percentage and
                    // replacement cost, 19 currency name. The last-purchase subqueries filter by
                    // article only, so they take the newest emission across all companies and
                    // branches.
                    sqlPreciosYCostos = string.Format("select a.Clave,a.Nombre,precio,imp.tasa,um.nombre,um.abreviacion,mdlp.id,lp.Clave,lp.Nombre,mdlp.fechaModificacion, "
                    + fitroCostos +
                    " (select top 1 cd.costo from tblDocumentosComprasEmitidosDetalle as cd inner join tblDocumentosComprasEmitidos as c on cd.idDocumentoCompraEmitido = c.id inner join tblArticulos as ai on ai.id = cd.idArticulo inner join tblEmpresas as emp on emp.id = c.idEmpresa inner join tblSucursales as suc on suc.id = c.idSucursal where ai.id = a.id order by fechaEmision desc ) CostoUltCompra, (select top 1 c.fechaEmision from tblDocumentosComprasEmitidosDetalle as cd inner join tblDocumentosComprasEmitidos as c on cd.idDocumentoCompraEmitido = c.id inner join tblArticulos as aic on aic.id = cd.idArticulo inner join tblEmpresas as emp on emp.id = c.idEmpresa inner join tblSucursales as suc on suc.id = c.idSucursal where aic.id = a.id order by fechaEmision desc ) fechaCompra, (select (sum(ac.CantidadCargo)-sum(ac.CantidadAbono)) from tblArticuloCosteo ac where ac.IdEmpresa in (select id from tblEmpresas where clave in(" + claveEmp + "))  and ac.IdSucursal in (select id from tblSucursales as suc where suc.idEmpresa in (" + claveEmp + ") and suc.clave in(" + claveSuc + ")) " + (!string.IsNullOrEmpty(clavesCuenta) ? " and ac.IdCuentaInventario= " + claveCuenta : " ") + " and ac.idArticuloServicio  = a.id) Existencia  "
                    + ",uni.abreviacion"
                    + " , a.pesoEnKilos , mdlp.divisor,mdlp.candadoPorcentaje, mdlp.costo CostoRepo, mon.nombre " +
                    " from tblMantenimientoDetalleDeListaDePrecio as mdlp " +
                    " inner join tblArticulos as a on a.id = mdlp.idArticulo " +
                    " inner join tblMonedas as mon on mon.id = a.idMonedaDelPrecio " +
                    " left join tblProveedores as p on p.id = a.proveedorAsignado " +
                    " inner join tblNiveles as n on a.idLinea = n.id" +
                    " inner join tblCategoriasArticulos as ca on ca.id = a.idCategoria" +
                    " inner join tblUnidadesMedida as um on um.id = a.idUnidadMedidaUno" +
                    " inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio " +
                    " left join tblImpuestosVentasCompras as imp on imp.id = lp.impuesto" +
                    " left join tblUnidadesMedida as uni on uni.id = a.idUnidadMedidaUno ");
                    // where is concatenated after string.Format has run, so braces in it are not
                    // read as placeholders.
                    sqlPreciosYCostos += where;
                    sqlPreciosYCostos += @" order by " + orderby + ", fechaModificacion desc";

                    // A pair that returns no rows adds nothing to the list.
                    dtListasDePrecios = serviciosBaseDatos.ObtenerDataTable(sqlTran, sqlPreciosYCostos);

                    if (dtListasDePrecios.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtListasDePrecios.Rows)
                        {
                            SuperADMINISTRADOR.Core.rptClaseListaDePrecio rpt = new rptClaseListaDePrecio();
                            rpt.Id = int.Parse(dr[6].ToString());
                            rpt.ArticuloClave = dr[0].ToString();
                            rpt.ArticuloNombre = dr[1].ToString();
                            // Price and weight are rounded to two decimals by formatting with
                            // "#,##0.00" and parsing back in the current culture, so 1234.567
                            // becomes the text 1,234.57 and then 1234.57.
                            rpt.Precio = decimal.Parse(decimal.Parse(dr[2].ToString()).ToString("#,##0.00"));
                            rpt.FechaModificacion = DateTime.Parse(dr[9].ToString());
                            // Database nulls come back as empty strings from ToString. In that
                            // case costs, stock, divisor and lock fall back to 0, the last
                            // purchase date to null and the unit to "NoDef".
                            rpt.CostoPromedio = dr[10].ToString() == "" ? 0 : decimal.Parse(decimal.Parse(dr[10].ToString()).ToString("#,##0.00"));
                            rpt.ListaClave = dr[7].ToString();
                            rpt.ListaNombre = dr[8].ToString();
                            rpt.CostoUltimaCompra = dr[11].ToString() == "" ? 0 : decimal.Parse(dr[11].ToString());
                            if (dr[12].ToString() == "")
                            { rpt.FechaUltimaCompra = null; }
                            else
                            { rpt.FechaUltimaCompra = DateTime.Parse(dr[12].ToString()); }
                            rpt.Existencia = dr[13].ToString() == "" ? 0 : decimal.Parse(dr[13].ToString());
                            rpt.UnidadMedida = dr[14].ToString() == "" ? ("NoDef") : dr[14].ToString();
                            rpt.PesoEnKilos = decimal.Parse(decimal.Parse(dr[15].ToString()).ToString("#,##0.00"));
                            rpt.Divisor = dr[16].ToString() == "" ? 0 : decimal.Parse(dr[16].ToString());
                            rpt.Candado = dr[17].ToString() == "" ? 0 : decimal.Parse(dr[17].ToString());
                            rpt.Costo = dr[18].ToString() == "" ? 0 : decimal.Parse(dr[18].ToString());
                            rpt.Moneda = dr[19].ToString() == "" ? "" : dr[19].ToString();
                            listaLstaDePrecio.Add(rpt);
                        }
                    }
                }
            }

            // An empty list is returned when no pair yields rows.
            return listaLstaDePrecio;
        }
        /// <summary>
        /// Returns "price|date" from the newest detail row of the article in the branch's price
        /// list, or in the company's list when the branch has none. With costo, the detail's cost
        /// is appended as a third field. With precioNeto, the price gains the list's tax rate only
        /// if the article has a transferred VAT attached, so price 100 at rate 16 gives 116.00. An
        /// empty string means no row matched; when neither the branch nor the company has a list,
        /// the query filters on list id 0.
        /// </summary>
        public string obtenerPreciodeListayFecha(int idEmpresaSesion, int idSucursalSesion, int idCliente, long idArticulo, bool precioNeto = false, bool costo = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosEmpresa empresaServ = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosSucursal sucursalServ = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosCliente clienteServ = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            IServiciosArticuloServicio artServ = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");

            DataTable dtPreciosYFecha;
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string sqlLista = string.Empty;
            string CadenaPrecioYFecha = "";
            int idListaPrecio = 0;
            int idLstaPrecioSucursal = 0;
            int idLstaPrecioEmpresa = 0;

            // Counts VAT taxes reached through the article's tax list, and any count above zero
            // enables the tax in the net price. The cast requires the scalar to come back as an
            // int.
            bool tieneImpto = (int)serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select count(impvc.id) from tblArticulos art inner join tblArticuloImpuestosAplicables impa on impa.id = art.idImpuestoLista inner join tblImpuestosVentasCompras impvc on impvc.id = impa.IdIVATrasladado where art.id=" + idArticulo) > 0;

            // The branch list wins, and the company list is read only when the branch yields 0;
            // isnull maps a null list to 0.
            int valor = (int)serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(idListaDePrecio,0) from tblSucursales with(nolock) where id = " + idSucursalSesion);
            if (valor > 0)
            {
                idLstaPrecioSucursal = valor;
                idListaPrecio = idLstaPrecioSucursal;
            }

            if (idLstaPrecioSucursal == 0)
            {
                valor = (int)serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(idListaDePrecio,0) from tblEmpresas with(nolock) where id = " + idEmpresaSesion);
                if (valor > 0)
                {
                    idLstaPrecioEmpresa = valor;
                    idListaPrecio = idLstaPrecioEmpresa;
                }
            }

            // The inner join to the tax table means a list without a matching tax yields no row
            // and so an empty result. Ordering by modification date picks the latest price
            // revision.
            sqlLista = string.Format("select top 1 precio, fechaModificacion, imp.tasa, costo from tblMantenimientoDetalleDeListaDePrecio as mdlp inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio inner join tblImpuestosVentasCompras as imp on imp.id = lp.impuesto where lp.id = {0} and mdlp.idArticulo = {1} order by fechaModificacion desc", idListaPrecio, idArticulo);
            dtPreciosYFecha = serviciosBaseDatos.ObtenerDataTable(sqlTran, sqlLista);

            if (dtPreciosYFecha.Rows.Count > 0)
            {
                // Result columns: 0 price, 1 modification date, 2 tax rate, 3 cost.
                if (costo)
                {
                    // In the cost form the price is always formatted with "#,##0.00" and may
                    // contain group separators, while the date and cost are appended as their raw
                    // ToString text.
                    CadenaPrecioYFecha = (decimal.Parse(dtPreciosYFecha.Rows[0][0].ToString()) + (precioNeto ? (!tieneImpto ? 0 : decimal.Parse(dtPreciosYFecha.Rows[0][0].ToString()) * (decimal.Parse(dtPreciosYFecha.Rows[0][2].ToString()) / 100)) : 0)).ToString("#,##0.00") + "|" + dtPreciosYFecha.Rows[0][1].ToString() + "|" + dtPreciosYFecha.Rows[0][3].ToString();
                }
                else
                {
                    // Only the net form is formatted; the plain form returns the stored price text
                    // as is, so the number format depends on precioNeto.
                    if (precioNeto)
                    { CadenaPrecioYFecha = (decimal.Parse(dtPreciosYFecha.Rows[0][0].ToString()) + (!tieneImpto ? 0 : decimal.Parse(dtPreciosYFecha.Rows[0][0].ToString()) * (decimal.Parse(dtPreciosYFecha.Rows[0][2].ToString()) / 100))).ToString("#,##0.00") + "|" + dtPreciosYFecha.Rows[0][1].ToString(); }
                    else
                    { CadenaPrecioYFecha = dtPreciosYFecha.Rows[0][0].ToString() + "|" + dtPreciosYFecha.Rows[0][1].ToString(); }
                }
            }

            return CadenaPrecioYFecha;
        }
        /// <summary>
        /// Returns the id of the detail row that pairs the list with the article, or 0 when there
        /// is none. With several matches the last row read wins, and the query has no order by.
        /// </summary>
        public int BuscarArticuloEnListaPrecio(int idListaPrecio, long ArticuloId)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            DataTable dtArticulo;
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            int idMantenimientoDetalleListaPrecio = 0;
            string sqlDatosMantDetLP = "select mlpd.id from tblMantenimientoDetalleDeListaDePrecio as mlpd where mlpd.idListaDePrecio = " + idListaPrecio + " and mlpd.idArticulo = " + ArticuloId;

            dtArticulo = serviciosBaseDatos.ObtenerDataTable(sqlTran, sqlDatosMantDetLP);

            if (dtArticulo.Rows.Count > 0)
            {
                foreach (DataRow dr in dtArticulo.Rows)
                {
                    idMantenimientoDetalleListaPrecio = int.Parse(dr[0].ToString());
                }
            }

            return idMantenimientoDetalleListaPrecio;

        }
        /// <summary>
        /// Returns the detail rows of one price list, narrowed by the caller's where and by up to
        /// five level codes l1–l5. The level layout comes from the estructura text of
        /// tblEstructurasNivel with tipo 1, whose space-separated segments give each level's width.
        /// Each supplied level adds a SUBSTRING test on the level's lineaImpresion, with the code
        /// zero-padded to that width. where is inserted after the list filter, so it must begin
        /// with and.
        /// </summary>
        public System.Collections.Generic.IList<SuperADMINISTRADOR.Core.MantenimientoDetalleDeListaDePrecio> BuscarDetalleEnListaPrecio(int idListaPrecio, string where, string l1, string l2, string l3, string l4, string l5)
        {
            System.Collections.Generic.IList<SuperADMINISTRADOR.Core.MantenimientoDetalleDeListaDePrecio> retorno = new List<MantenimientoDetalleDeListaDePrecio>();

            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            DataTable dtDetallesMantLista;
            SqlTransaction sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int contadorLineasARecuperar = 0;
            string sqlDatosMantDetLP = "select estructura from tblEstructurasNivel where tipo = 1 ";
            dtDetallesMantLista = serviciosBaseDatos.ObtenerDataTable(sqlTran, sqlDatosMantDetLP);

            string fmt = "";
            string fmtAux = "";
            int aux1, aux2;
            if (dtDetallesMantLista.Rows.Count > 0)
            {
                // If several structure rows exist, the last one read is used; with none, fmt stays
                // empty.
                foreach (DataRow dr in dtDetallesMantLista.Rows)
                {
                    fmt = dr[0].ToString();
                }
            }
            // Segment lengths are the level widths, and a level parameter needs at least as many
            // segments as its number or the indexing throws. Level codes must parse as int.
            string[] fmtSeparado = fmt.Split(' ');
            if (!string.IsNullOrEmpty(l1))
            {
                // Example: the structure "XX XXX XXXX" gives widths 2, 3 and 4, so l1 "7" becomes
                // the test SUBSTRING(n.lineaImpresion,1,2) = '07'.
                contadorLineasARecuperar = fmtSeparado[0].Length;
                fmtAux = CadenaDeCeros(contadorLineasARecuperar);
                where += @" and (SUBSTRING(n.lineaImpresion,1," + contadorLineasARecuperar + ")) = '" + int.Parse(l1).ToString(fmtAux) + "' ";
            }
            if (!string.IsNullOrEmpty(l2))
            {
                // Start positions assume one separator character between segments, so with widths
                // 2 and 3 level 2 starts at 2+2 = 4. aux2 = 2+1+3 = 6 is passed as SUBSTRING's
                // third argument, which SQL Server takes as a length. The code is padded to 3
                // digits, so "5" becomes "005".
                aux1 = (fmtSeparado[0].Length + 2);
                aux2 = (fmtSeparado[0].Length + 1) + (fmtSeparado[1].Length);
                fmtAux = CadenaDeCeros(fmtSeparado[1].Length);
                where += @" and (SUBSTRING(n.lineaImpresion," + aux1 + "," + aux2 + ")) = '" + int.Parse(l2).ToString(fmtAux) + "' ";
            }
            if (!string.IsNullOrEmpty(l3))
            {
                // With widths 2, 3 and 4, level 3 starts at (2+1)+3+2 = 8 and passes (2+1)+(3+1)+4
                // = 11 as the third argument.
                aux1 = (fmtSeparado[0].Length + 1) + (fmtSeparado[1].Length) + 2;
                aux2 = (fmtSeparado[0].Length + 1) + (fmtSeparado[1].Length + 1) + (fmtSeparado[2].Length);
                fmtAux = CadenaDeCeros(fmtSeparado[2].Length);
                where += @" and (SUBSTRING(n.lineaImpresion," + aux1 + "," + aux2 + ")) = '" + int.Parse(l3).ToString(fmtAux) + "' ";
            }
            if (!string.IsNullOrEmpty(l4))
            {
                // Each further level adds the previous segment's width plus one to both values,
                // and pads to its own segment's width.
                aux1 = (fmtSeparado[0].Length + 1) + (fmtSeparado[1].Length + 1) + (fmtSeparado[2].Length) + 2;
                aux2 = (fmtSeparado[0].Length + 1) + (fmtSeparado[1].Length + 1) + (fmtSeparado[2].Length + 1) + (fmtSeparado[3].Length);
                fmtAux = CadenaDeCeros(fmtSeparado[3].Length);
                where += @" and (SUBSTRING(n.lineaImpresion," + aux1 + "," + aux2 + ")) = '" + int.Parse(l4).ToString(fmtAux) + "' ";
            }
            if (!string.IsNullOrEmpty(l5))
            {
                // Level 5 reads all five segments, so the structure must have at least five.
                aux1 = (fmtSeparado[0].Length + 1) + (fmtSeparado[1].Length + 1) + (fmtSeparado[2].Length + 1) + (fmtSeparado[3].Length) + 2;
                aux2 = (fmtSeparado[0].Length + 1) + (fmtSeparado[1].Length + 1) + (fmtSeparado[2].Length + 1) + (fmtSeparado[3].Length + 1) + (fmtSeparado[4].Length);
                fmtAux = CadenaDeCeros(fmtSeparado[4].Length);
                where += @" and (SUBSTRING(n.lineaImpresion," + aux1 + "," + aux2 + ")) = '" + int.Parse(l5).ToString(fmtAux) + "' ";
            }

            sqlDatosMantDetLP = string.Empty;
            // The mapping below reads these positions: 0 detail id, 1–2 company id and key, 3–4
            // branch id and key, 5–7 article id, key and name, 8 cost, 9 price, 10 date, 11 edited
            // flag, 12–20 conversions 1–3 as unit id, type id and type key triplets, 21 profit
            // percentage, 22–25 conversion values 1–4, 26–28 the conversion 4 triplet, 29 list
            // key. isnull turns missing joins into 0, so Convert.ToInt32 never meets DBNull.
            // NOLOCK reads may see uncommitted rows from other transactions.
            sqlDatosMantDetLP = string.Format(" select mdlp.id,e.id,e.Clave,s.id,s.clave,a.id,a.clave,a.nombre,mdlp.costo,mdlp.precio,mdlp.fechaModificacion,mdlp.editado " +
                ",isnull(a.idConversion1,0),isnull(conTipo1.id,0),isnull(conTipo1.clave,0),isnull(a.idConversion2,0),isnull(conTipo2.id,0),isnull(conTipo2.clave,0),isnull(a.idConversion3,0),isnull(conTipo3.id,0),isnull(conTipo3.clave,0),isnull(a.porcentageUtilidad,'0'),isnull(a.valorConversion1,0),isnull(a.valorConversion2,0),isnull(a.valorConversion3,0),isnull(a.valorConversion4,0),isnull(a.idConversion4,0),isnull(conTipo4.id,0),isnull(conTipo4.clave,0),isnull(lp.clave,0) " +//26, 27 ,28, 29
                " from tblMantenimientoDetalleDeListaDePrecio mdlp WITH (NOLOCK) " +
                " inner join tblEmpresas as e WITH (NOLOCK) on  mdlp.idEmpresa = e.id " +
                " inner join tblSucursales as s WITH (NOLOCK) on s.id = mdlp.idSucursal " +
                " inner join tblArticulos as a WITH (NOLOCK) on a.id = mdlp.idArticulo " +
                " inner join tblNiveles as n WITH (NOLOCK) on a.idLinea = n.id " +
                " inner join tblLineas linea WITH (NOLOCK) on linea.idNivel = a.idLinea " +
                " left join tblProveedores as p WITH (NOLOCK) on p.id  = a.proveedorAsignado " +
                " left join tblCategoriasArticulos as ca WITH (NOLOCK) on ca.id  = a.idCategoria " +
                " left join tblMonedas as m WITH (NOLOCK) on m.id  = a.idMonedaDelPrecio " +
                " left join tblUnidadesMedida con1 WITH (NOLOCK) on con1.id = a.idConversion1 " +
                " left join tblTiposUnidadesMedida conTipo1 WITH (NOLOCK) on conTipo1.id = con1.idTipo " +
                " left join tblUnidadesMedida con2 WITH (NOLOCK) on con2.id = a.idConversion2 " +
                " left join tblTiposUnidadesMedida conTipo2 WITH (NOLOCK) on conTipo2.id = con2.idTipo " +
                " left join tblUnidadesMedida con3 WITH (NOLOCK) on con3.id = a.idConversion3 " +
                " left join tblTiposUnidadesMedida conTipo3 WITH (NOLOCK) on conTipo3.id = con3.idTipo " +
                " left join tblUnidadesMedida con4 WITH (NOLOCK) on con4.id = a.idConversion4 " +
                " left join tblTiposUnidadesMedida conTipo4 WITH (NOLOCK) on conTipo4.id = con4.idTipo " +
                " left join tblListaDePrecios as lp WITH (NOLOCK)  on lp.id = mdlp.idListaDePrecio " +
                " where mdlp.idListaDePrecio = {0} {1}", idListaPrecio, where);

            dtDetallesMantLista = serviciosBaseDatos.ObtenerDataTable(sqlTran, sqlDatosMantDetLP);
            if (dtDetallesMantLista.Rows.Count > 0)
            {
                foreach (DataRow dr in dtDetallesMantLista.Rows)
                {
                    SuperADMINISTRADOR.Core.MantenimientoDetalleDeListaDePrecio mdlp = new MantenimientoDetalleDeListaDePrecio();
                    mdlp.Id = int.Parse(dr[0].ToString());
                    mdlp.Empresa = new EmpresaDTO();
                    mdlp.Empresa.Id = int.Parse(dr[1].ToString());
                    // Company and branch keys are parsed as int, so a non-numeric key throws.
                    mdlp.Empresa.Clave = int.Parse(dr[2].ToString());
                    mdlp.Sucursal = new SucursalDTO();
                    mdlp.Sucursal.Id = int.Parse(dr[3].ToString());
                    mdlp.Sucursal.Clave = int.Parse(dr[4].ToString());
                    mdlp.Articulo = new ArticuloDTO();
                    mdlp.Articulo.Id = int.Parse(dr[5].ToString());
                    mdlp.Articulo.Clave = dr[6].ToString();
                    mdlp.Articulo.Nombre = dr[7].ToString();
                    int idCon1 = Convert.ToInt32(dr[12]);
                    int idCon2 = Convert.ToInt32(dr[15]);
                    int idCon3 = Convert.ToInt32(dr[18]);
                    int idCon4 = Convert.ToInt32(dr[26]);
                    int idTipoCon1 = Convert.ToInt32(dr[13]);
                    int idTipoCon2 = Convert.ToInt32(dr[16]);
                    int idTipoCon3 = Convert.ToInt32(dr[19]);
                    int idTipoCon4 = Convert.ToInt32(dr[27]);
                    int idClaveTipoCon1 = Convert.ToInt32(dr[14]);
                    int idClaveTipoCon2 = Convert.ToInt32(dr[17]);
                    int idClaveTipoCon3 = Convert.ToInt32(dr[20]);
                    int idClaveTipoCon4 = Convert.ToInt32(dr[28]);
                    // A conversion unit is created only for a positive id, and its type only when
                    // the type key is positive. The conversion value is always copied and is 0
                    // when absent.
                    if (idCon1 > 0)
                    {
                        mdlp.Articulo.Conversion1 = new UnidadMedida { Id = idCon1 };
                        if (idClaveTipoCon1 > 0)
                            mdlp.Articulo.Conversion1.Tipo = new TipoUnidadMedida { Id = idTipoCon1, Clave = idClaveTipoCon1 };
                    }
                    mdlp.Articulo.ValorConversion1 = Convert.ToDecimal(dr[22]);
                    if (idCon2 > 0)
                    {
                        mdlp.Articulo.Conversion2 = new UnidadMedida { Id = idCon2 };
                        if (idClaveTipoCon2 > 0)
                            mdlp.Articulo.Conversion2.Tipo = new TipoUnidadMedida { Id = idTipoCon2, Clave = idClaveTipoCon2 };
                    }
                    mdlp.Articulo.ValorConversion2 = Convert.ToDecimal(dr[23]);
                    if (idCon3 > 0)
                    {
                        mdlp.Articulo.Conversion3 = new UnidadMedida { Id = idCon3 };
                        if (idClaveTipoCon3 > 0)
                            mdlp.Articulo.Conversion3.Tipo = new TipoUnidadMedida { Id = idTipoCon3, Clave = idClaveTipoCon3 };
                    }
                    mdlp.Articulo.ValorConversion3 = Convert.ToDecimal(dr[24]);
                    if (idCon4 > 0)
                    {
                        mdlp.Articulo.Conversion4 = new UnidadMedida { Id = idCon4 };
                        if (idClaveTipoCon4 > 0)
                            mdlp.Articulo.Conversion4.Tipo = new TipoUnidadMedida { Id = idTipoCon4, Clave = idClaveTipoCon4 };
                    }
                    mdlp.Articulo.ValorConversion4 = Convert.ToDecimal(dr[25]);
                    mdlp.Articulo.PorcentajeUtilidad = dr[21].ToString();
                    // An empty cost or price becomes 0.
                    mdlp.Costo = dr[8].ToString() == "" ? 0 : decimal.Parse(dr[8].ToString());
                    mdlp.Precio = dr[9].ToString() == "" ? 0 : decimal.Parse(dr[9].ToString());
                    mdlp.FechaModificacion = DateTime.Parse(dr[10].ToString());
                    // Editado keeps its default when the column is null; otherwise the bit's
                    // "True" or "False" text is parsed.
                    if (!string.IsNullOrEmpty(dr[11].ToString()))
                        mdlp.Editado = Boolean.Parse(dr[11].ToString());
                    // The list key comes from a left join wrapped in isnull, so an unmatched list
                    // gives "0".
                    mdlp.ClaveLista = dr[29].ToString();
                    retorno.Add(mdlp);
                }
            }

            return retorno;
        }
        /// <summary>
        /// Normalizes a numeric key to its plain invariant integer text, so " 0012 " becomes "12".
        /// Null, empty or whitespace input is returned unchanged. Any other input that is not an
        /// integer in long range throws FormatException or OverflowException.
        /// </summary>
        private static string ClaveNumerica(string valor)
        {
            if (string.IsNullOrWhiteSpace(valor))
                return valor;
            return long.Parse(valor.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds a string of numCeros zeros for use as a custom numeric format: 3 gives "000", so
        /// 5.ToString("000") is "005". A count of zero or less gives an empty string.
        /// </summary>
        public string CadenaDeCeros(int numCeros)
        {
            string cadena = "";
            for (int j = 0; j < numCeros; j++)
            {
                cadena += "0";
            }
            return cadena;
        }
    }
}

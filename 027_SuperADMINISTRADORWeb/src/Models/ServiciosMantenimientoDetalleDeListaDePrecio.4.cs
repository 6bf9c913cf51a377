/*
 * Reads price-list detail rows for articles from SQL Server with hand-built query text, turns each
 * result row into a report item and returns the items as a list. It also deletes the detail rows
 * of given lists and finds articles that have no detail row. Every reader gets its services from
 * the Spring application context and runs its query in the transaction that NHibernateHelper
 * returns for the current database. Every reader also parses a boolean from the ninth
 * pipe-separated field of the user's special options. The two price readers share one column
 * layout read by index up to position 66, so the select lists and the index reads must change
 * together.
 */
using System;
using System.Linq;
using System.Web;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base;
using VelleLio.Base.View;
using System.Data.SqlClient;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMantenimientoDetalleDeListaDePrecio : ServiciosBarraBotones<SuperADMINISTRADOR.Core.MantenimientoDetalleDeListaDePrecio, Int32>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMantenimientoDetalleDeListaDePrecio
    {
        /// <summary>
        /// Returns one report item per price-list detail row. Each item carries a price split into
        /// net, a fixed 16 percent tax and total, plus stock, weight, lock percentage, divisor and
        /// cost. Adjacent rows with the same list key and article key collapse into the first of
        /// them.
        /// </summary>
        public SuperADMINISTRADOR.Core.ListarptClaseListaDePrecio ObtenerListasDePreciosCostoCandado(string where, string orderby, string clavesEmp, string clavesSuc, string clavesCuenta, string mostrarIva)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos baseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SuperADMINISTRADOR.Core.ListarptClaseListaDePrecio listapt = new SuperADMINISTRADOR.Core.ListarptClaseListaDePrecio();

            IServiciosUsuario usuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            String opcionesUsuario = usuario.ObtenerOpcionesEspecialesUsuario(Int32.Parse(sm.idUsuario));
            // Options come back as one pipe-separated string, and index 8 must hold True or False:
            // other text makes Boolean.Parse throw, and fewer than nine fields throws an index
            // error.
            Boolean manejoCostoUEPS = Boolean.Parse(opcionesUsuario.Split('|')[8]);
            string query = string.Empty;
            // This literal is the default for column 61, so when any of the three key lists is
            // empty every item gets Existencia 0.
            string selectTotalArticulo = "0,";
            string selectValorPromedioArticulo = "0,";
            if (!string.IsNullOrEmpty(clavesEmp) && !string.IsNullOrEmpty(clavesSuc) && !string.IsNullOrEmpty(clavesCuenta))
            {
                // With company, branch and inventory-account keys all given, column 61 becomes a
                // correlated subquery: quantity charged minus quantity credited in
                // tblArticuloCosteo for this article, limited to the listed companies and branches
                // and to the one account. For example, charges of 10 and 4 with credits of 3 give
                // 11. When there are no costing rows the sums are NULL, so the column is DBNull
                // and Existencia is left unset below.
                selectTotalArticulo = " (select (sum(ac.CantidadCargo)-sum(ac.CantidadAbono)) from tblArticuloCosteo ac where ac.IdEmpresa in (select id from tblEmpresas where clave in("+clavesEmp+"))  and ac.IdSucursal in (select id from tblSucursales as suc where suc.idEmpresa in ("+clavesEmp+") and suc.clave in(" + clavesSuc + ")) and idCuentaInventario = " + clavesCuenta + " and ac.idArticuloServicio  = a.id), ";
            }

            // {0} receives either the subquery or the literal 0, and both end in a comma so the
            // select list stays valid. Columns 0-8 hold the article, price, tax rate, unit and
            // list fields. Columns 9-48 hold the article's level (n, li) and three ancestor levels
            // (pa/lipa, pa1/lipa1, pa2/lipa2), with ISNULL defaults so missing levels read as 0 or
            // empty. Columns 49-53 hold category, type and currency, 54 the list's category
            // utility and 55 the article utility. Columns 56-60 hold the price names, 61 stock, 62
            // the tax-included flag, and 63-66 weight, lock, divisor and cost.
            query = string.Format(@"select a.Clave,a.Nombre,precio,imp.tasa,um.nombre,um.abreviacion,mdlp.id,lp.Clave,lp.Nombre, 
                                                    ISNULL(n.id,0), ISNULL(n.clave,0), ISNULL(n.numeroNivel,0), ISNULL(n.lineaImpresion,''), ISNULL(n.nombre,''),
                                                    ISNULL(li.idNivel,0), ISNULL(li.idPadreNivel,0), ISNULL(li.idClaseLinea,0), ISNULL(li.idCentroCosto,0), ISNULL(li.SubCuenta,''),
                                                    ISNULL(pa.id,0), ISNULL(pa.clave,0), ISNULL(pa.numeroNivel,0), ISNULL(pa.lineaImpresion,''), ISNULL(pa.nombre,''),
                                                    ISNULL(lipa.idNivel,0), ISNULL(lipa.idPadreNivel,0), ISNULL(lipa.idClaseLinea,0), ISNULL(lipa.idCentroCosto,0), ISNULL(lipa.SubCuenta,''),
                                                    ISNULL (pa1.id,0), ISNULL(pa1.clave,0), ISNULL(pa1.numeroNivel,0), ISNULL(pa1.lineaImpresion,''), ISNULL(pa1.nombre,''),
                                                    ISNULL(lipa1.idNivel,0), ISNULL(lipa1.idPadreNivel,0), ISNULL(lipa1.idClaseLinea,0), ISNULL(lipa1.idCentroCosto,0), ISNULL(lipa1.SubCuenta,''),
                                                    ISNULL(pa2.id,0), ISNULL(pa2.clave,0), ISNULL(pa2.numeroNivel,0), ISNULL(pa2.lineaImpresion,''), ISNULL(pa2.nombre,''),
                                                    ISNULL(lipa2.idNivel,0), ISNULL(lipa2.idPadreNivel,0), ISNULL(lipa2.idClaseLinea,0), ISNULL(lipa2.idCentroCosto,0), ISNULL(lipa2.SubCuenta,''),  ca.Clave, ca.Nombre, ta.Clave, 
                                                    ta.Nombre,  m.nombrePlural,(select lpcu2.utilidad from tblListaDePreciosCategoriaUtilidad as lpcu2 inner join tblListaDePrecios as lp2 on lp2.id = lpcu2.idListaPrecio where lp2.id = lp.id and lpcu2.idCategoria = ca.id) , 
                                                    a.porcentageUtilidad, 
                                                    lp.nombrePrecio1, lp.nombrePrecio2, lp.nombrePrecio3, lp.nombrePrecio4, lp.nombrePrecio5, {0} 
                                                    impL.IVATrasladadoIncluidoPrecio, 
                                                    ISNULL(a.pesoEnKilos,0), 
                                                    ISNULL(mdlp.candadoPorcentaje,0), 
                                                    ISNULL(mdlp.divisor,0), 
                                                    ISNULL(mdlp.costo,0) 
                                                    from tblMantenimientoDetalleDeListaDePrecio as mdlp 
                                                    inner join tblArticulos as a on a.id = mdlp.idArticulo 
                                                    left join tblMonedas as m on m.id = a.idMonedaDelPrecio 
                                                    inner join tblCategoriasArticulos as ca on ca.id = a.idCategoria 
                                                    inner join tblUnidadesMedida as um on um.id = a.idUnidadMedidaUno 
                                                    inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio 
                                                    left join tblImpuestosVentasCompras as imp on imp.id = lp.impuesto 
                                                    left join tblArticuloImpuestosAplicables as impL on impL.id = a.idImpuestoLista 
                                                    left join tblNiveles n on n.id = a.idLinea 
                                                    left join tblLineas li on li.idNivel = n.id 
                                                    left join tblNiveles pa on pa.id = li.idPadreNivel 
                                                    left join tblLineas lipa on lipa.idNivel = pa.id
                                                    left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel 
                                                    left join tblLineas lipa1 on lipa1.idNivel = pa1.id
                                                    left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel 
                                                    left join tblLineas lipa2 on lipa2.idNivel = pa2.id 
                                                    left join tblTiposArticulo ta on ta.id = a.idTipo 
                                                    left join tblProveedores as p on p.id = a.proveedorAsignado ", selectTotalArticulo);

            // The where text is appended right after the last join, so it must be empty or start
            // with the where keyword and use the aliases above.
            query += where;

            // orderby must be non-empty because a comma follows it. fechaModificacion desc, as the
            // last key, puts the most recently changed of otherwise equal rows first, and that row
            // is the one the de-duplication below keeps.
            query = query + " order by " + orderby + ", mdlp.fechaModificacion desc";

            DataTable dt = baseDatos.ObtenerDataTable(tran, query);
            if (dt.Rows.Count > 0)
            {
                // These hold the previous row's list and article keys, so adjacent repeats of the
                // same pair can be dropped.
                string temporalLista = "";
                string temporalArticulo = "";
                foreach (DataRow row in dt.Rows)
                {
                    SuperADMINISTRADOR.Core.rptClaseListaDePrecio xobj = new SuperADMINISTRADOR.Core.rptClaseListaDePrecio();
                    xobj.ArticuloClave = row[0].ToString();
                    xobj.ArticuloNombre = row[1].ToString();
                    // Parsing, formatting with two decimals and parsing back rounds the stored
                    // price to cents; for example, 1234.567 becomes 1234.57.
                    xobj.Precio = Decimal.Parse(Decimal.Parse(row[2].ToString()).ToString("#,##0.00"));
                    // The unit comes from column 5, the unit abbreviation, not the full unit name
                    // in column 4.
                    xobj.UnidadMedida = row[5].ToString();
                    xobj.Id = Int32.Parse(row[6].ToString());
                    xobj.ListaClave = row[7].ToString();
                    xobj.ListaNombre = row[8].ToString();
                    // A NULL flag arrives as DBNull, whose text is empty. IvaIncluido is therefore
                    // assigned only when the article's applicable-tax row exists and holds a
                    // value.
                    if (row[62] != null)
                        if (!String.IsNullOrEmpty(row[62].ToString()))
                            xobj.IvaIncluido = Boolean.Parse(row[62].ToString());
                    // A price that includes tax is split back out at a fixed 16 percent: 116.00
                    // gives Precio 100.00, Iva 16.00 and Total 116.00.
                    if (xobj.IvaIncluido)
                    {
                        xobj.Total = xobj.Precio;
                        xobj.Precio = xobj.Total / Decimal.Parse("1.16");
                        xobj.Iva = xobj.Precio * Decimal.Parse("0.16");
                    }
                    else
                    {
                        // For a net price, 100.00 gives Iva 16.00 and Total 116.00.
                        xobj.Iva = xobj.Precio * Decimal.Parse("0.16");
                        xobj.Total = xobj.Precio + xobj.Iva;
                    }
                    // The line key and name come from the parent level (pa, columns 20 and 23).
                    // The print line and its name come from the article's own level (n, columns 12
                    // and 13). A missing parent gives key 0 and an empty name.
                    xobj.LineaClave = Int32.Parse(row[20].ToString());
                    xobj.LineaNombre = row[23].ToString();
                    xobj.LineaImpresion = row[12].ToString();
                    xobj.LineaImpresionNombre = row[13].ToString();
                    xobj.CategoriaClave = Int32.Parse(row[49].ToString());
                    xobj.CategoriaNombre = row[50].ToString();
                    xobj.Moneda = row[53].ToString();
                    // Existencia stays unset when column 61 is DBNull.
                    if (!String.IsNullOrEmpty(row[61].ToString()))
                        xobj.Existencia = Decimal.Parse(row[61].ToString());
                    // Weight, lock percentage and divisor are ISNULL-defaulted to 0 in SQL, so
                    // these parses always receive a number.
                    xobj.PesoEnKilos = Decimal.Parse(row[63].ToString());
                    xobj.Candado = Decimal.Parse(row[64].ToString());
                    xobj.Divisor = Decimal.Parse(row[65].ToString());
                    // Cost is rounded to cents the same way as the price.
                    xobj.Costo = Decimal.Parse(Decimal.Parse(row[66].ToString()).ToString("#,##0.00"));
                    // Only consecutive rows are compared. The sequence (L1,A1), (L1,A1), (L1,A2),
                    // (L1,A1) yields three items, so full de-duplication depends on orderby
                    // keeping each list and article together.
                    if (temporalLista != xobj.ListaClave || temporalArticulo != xobj.ArticuloClave)
                        listapt.Add(xobj);
                    // The keys are updated for skipped rows too, so a run of any length reduces to
                    // its first row.
                    temporalArticulo = xobj.ArticuloClave;
                    temporalLista = xobj.ListaClave;
                }
            }
            return listapt;
        }
        /// <summary>
        /// Deletes every price-list detail row whose list id appears in idslistas, a
        /// comma-separated id text pasted into the statement, then records the removal in the log.
        /// The delete receives the connection string and a null transaction rather than the
        /// readers' current transaction. If the delete throws, no log entry is written.
        /// </summary>
        public void EliminarArticulosListas(String idslistas)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos baseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            baseDatos.ExecuteNonQuery(sm.cadenaConexion, "delete tblMantenimientoDetalleDeListaDePrecio where idListaDePrecio in(" + idslistas + ")", (SqlTransaction)null);
            IServiciosBitacora bitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            // These company, branch and user ids and names identify the change in the log entry,
            // and the ids must parse as integers.
            int idempresa = int.Parse(sm.idEmpresa.ToString());
            int idsucursal = int.Parse(sm.idSucursal.ToString());
            int idusuario = int.Parse(sm.idUsuario.ToString());
            String nombreEmpresa = sm.nombreEmpresa.ToString();
            String nombreSucursal = sm.nombreSucursal.ToString();
            String nombreUsuario = sm.nombreUsuario.ToString();
            // The entry is typed Baja, and its text carries the raw id list as given.
            VelleLio.Infraestructure.Core.Bitacora datos = new VelleLio.Infraestructure.Core.Bitacora(idempresa, nombreEmpresa, idsucursal, nombreSucursal, idusuario, nombreUsuario, "Eliminar Artículos Listas Precios", EnumTipoMovimiento.Baja, "Se dieron de baja todos los Artículos de las listas ids:" + idslistas);
            bitacora.GrabarBitacora(datos, sm.cadenaConexion.ToString(), true);
        }
        /// <summary>
        /// Runs the same query as the cost-and-lock reader, except that column 66 is the rate of
        /// the article's transferred-tax entry (imptras) instead of the stored cost. With
        /// manejoPrecioPorUtilidad false, items get prices split by that rate and adjacent repeats
        /// are dropped. With it true, every row becomes an item whose five prices are derived from
        /// the base price and utility factors, with no tax split.
        /// </summary>
        public SuperADMINISTRADOR.Core.ListarptClaseListaDePrecio ObtenerListasDePrecios(string where, string orderby, Boolean manejoPrecioPorUtilidad, string clavesEmp, string clavesSuc, string clavesCuenta, string mostrarIva)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos baseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction miTransaccionSQL = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SuperADMINISTRADOR.Core.ListarptClaseListaDePrecio listapt = new SuperADMINISTRADOR.Core.ListarptClaseListaDePrecio();
            IServiciosUsuario usuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            String opcionesUsuario = usuario.ObtenerOpcionesEspecialesUsuario(Int32.Parse(sm.idUsuario));
            // The flag must read True or False in the ninth field, and it reaches the items only
            // in the utility branch.
            Boolean manejoCostoUEPS = Boolean.Parse(opcionesUsuario.Split('|')[8]);

            string query = string.Empty;

            string selectTotalArticulo = "0,";
            // The same stock-subquery rule as in the cost-and-lock reader applies: all three key
            // lists are needed, otherwise the stock is 0.
            if (!string.IsNullOrEmpty(clavesEmp) && !string.IsNullOrEmpty(clavesSuc) && !string.IsNullOrEmpty(clavesCuenta))
            {
                selectTotalArticulo = " (select (sum(ac.CantidadCargo)-sum(ac.CantidadAbono)) from tblArticuloCosteo ac where ac.IdEmpresa in (select id from tblEmpresas where clave in(" + clavesEmp + "))  and ac.IdSucursal in (select id from tblSucursales as suc where suc.idEmpresa in (" +clavesEmp+ ") and suc.clave in(" + clavesSuc + ")) and idCuentaInventario = " + clavesCuenta + " and ac.idArticuloServicio  = a.id), ";
            }

            // Column 66 is imptras.tasa, a percentage reached through the article's applicable-tax
            // row. It is NULL when the article has no such row or that row names no transferred
            // tax.
            query = string.Format(@"select a.Clave,a.Nombre,precio,imp.tasa,um.nombre,um.abreviacion,mdlp.id,lp.Clave,lp.Nombre, 
                                                    ISNULL(n.id,0), ISNULL(n.clave,0), ISNULL(n.numeroNivel,0), ISNULL(n.lineaImpresion,''), ISNULL(n.nombre,''),
                                                    ISNULL(li.idNivel,0), ISNULL(li.idPadreNivel,0), ISNULL(li.idClaseLinea,0), ISNULL(li.idCentroCosto,0), ISNULL(li.SubCuenta,''),
                                                    ISNULL(pa.id,0), ISNULL(pa.clave,0), ISNULL(pa.numeroNivel,0), ISNULL(pa.lineaImpresion,''), ISNULL(pa.nombre,''),
                                                    ISNULL(lipa.idNivel,0), ISNULL(lipa.idPadreNivel,0), ISNULL(lipa.idClaseLinea,0), ISNULL(lipa.idCentroCosto,0), ISNULL(lipa.SubCuenta,''),
                                                    ISNULL (pa1.id,0), ISNULL(pa1.clave,0), ISNULL(pa1.numeroNivel,0), ISNULL(pa1.lineaImpresion,''), ISNULL(pa1.nombre,''),
                                                    ISNULL(lipa1.idNivel,0), ISNULL(lipa1.idPadreNivel,0), ISNULL(lipa1.idClaseLinea,0), ISNULL(lipa1.idCentroCosto,0), ISNULL(lipa1.SubCuenta,''),
                                                    ISNULL(pa2.id,0), ISNULL(pa2.clave,0), ISNULL(pa2.numeroNivel,0), ISNULL(pa2.lineaImpresion,''), ISNULL(pa2.nombre,''),
                                                    ISNULL(lipa2.idNivel,0), ISNULL(lipa2.idPadreNivel,0), ISNULL(lipa2.idClaseLinea,0), ISNULL(lipa2.idCentroCosto,0), ISNULL(lipa2.SubCuenta,''),  ca.Clave, ca.Nombre, ta.Clave, 
                                                    ta.Nombre,  m.nombrePlural,(select lpcu2.utilidad from tblListaDePreciosCategoriaUtilidad as lpcu2 inner join tblListaDePrecios as lp2 on lp2.id = lpcu2.idListaPrecio where lp2.id = lp.id and lpcu2.idCategoria = ca.id) , 
                                                    a.porcentageUtilidad, 
                                                    lp.nombrePrecio1, lp.nombrePrecio2, lp.nombrePrecio3, lp.nombrePrecio4, lp.nombrePrecio5, {0}
                                                    impL.IVATrasladadoIncluidoPrecio, 
                                                    ISNULL(a.pesoEnKilos,0), 
                                                    ISNULL(mdlp.candadoPorcentaje,0), 
                                                    ISNULL(mdlp.divisor,0), 
                                                    imptras.tasa 
                                                    from tblMantenimientoDetalleDeListaDePrecio as mdlp 
                                                    inner join tblArticulos as a on a.id = mdlp.idArticulo 
                                                    left join tblMonedas as m on m.id = a.idMonedaDelPrecio 
                                                    inner join tblCategoriasArticulos as ca on ca.id = a.idCategoria 
                                                    inner join tblUnidadesMedida as um on um.id = a.idUnidadMedidaUno 
                                                    inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio 
                                                    left join tblImpuestosVentasCompras as imp on imp.id = lp.impuesto 
                                                    left join tblArticuloImpuestosAplicables as impL on impL.id = a.idImpuestoLista 
                                                    left join tblNiveles n on n.id = a.idLinea 
                                                    left join tblLineas li on li.idNivel = n.id 
                                                    left join tblNiveles pa on pa.id = li.idPadreNivel 
                                                    left join tblLineas lipa on lipa.idNivel = pa.id
                                                    left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel 
                                                    left join tblLineas lipa1 on lipa1.idNivel = pa1.id
                                                    left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel 
                                                    left join tblLineas lipa2 on lipa2.idNivel = pa2.id 
                                                    left join tblTiposArticulo ta on ta.id = a.idTipo 
                                                    left join tblProveedores as p on p.id = a.proveedorAsignado 
                                                    left join tblImpuestosVentasCompras as imptras on imptras.id = impL.IdIVATrasladado ",selectTotalArticulo);

            query += where;
            // orderby must be non-empty, and the latest modification breaks ties among equal rows.
            query = query + " order by " + orderby + ", mdlp.fechaModificacion desc";
            DataTable dt = baseDatos.ObtenerDataTable(miTransaccionSQL, query);


            // This is the tax-split branch, which also drops adjacent repeats.
            if (manejoPrecioPorUtilidad == false)
            {
                if (dt.Rows.Count > 0)
                {
                    string temporalLista = "";
                    string temporalArticulo = "";
                    foreach (DataRow row in dt.Rows)
                    {
                        SuperADMINISTRADOR.Core.rptClaseListaDePrecio xobj = new SuperADMINISTRADOR.Core.rptClaseListaDePrecio();
                        xobj.ArticuloClave = row[0].ToString();
                        xobj.ArticuloNombre = row[1].ToString();
                        xobj.Precio = Decimal.Parse(Decimal.Parse(row[2].ToString()).ToString("#,##0.00"));
                        xobj.UnidadMedida = row[5].ToString();
                        xobj.Id = Int32.Parse(row[6].ToString());
                        xobj.ListaClave = row[7].ToString();
                        xobj.ListaNombre = row[8].ToString();
                        if (row[62] != null)
                            if (!String.IsNullOrEmpty(row[62].ToString()))
                                xobj.IvaIncluido = Boolean.Parse(row[62].ToString());
                        // The rate stays 0 when column 66 is DBNull, which turns both splits below
                        // into zero-tax cases.
                        decimal tasaIva = 0;
                        if (row[66] != null)
                        {
                            if (!String.IsNullOrEmpty(row[66].ToString()))
                            {
                                tasaIva = Decimal.Parse(row[66].ToString());
                            }
                        }
                        // With the price including tax, the rate is backed out. Rate 16 and 116.00
                        // give Precio 100.00 and Iva 16.00, and rate 8 and 108.00 give 100.00 and
                        // 8.00. A rate of 0 leaves Precio equal to Total and Iva at 0.
                        if (xobj.IvaIncluido)
                        {
                            xobj.Total = xobj.Precio;
                            if (tasaIva > 0)
                            {
                                xobj.Precio = xobj.Total / ((tasaIva/100) + 1);
                                xobj.Iva = xobj.Precio * (tasaIva / 100);
                            }
                            else
                            {
                                xobj.Precio = xobj.Total;
                                xobj.Iva = 0;
                            }
                        }
                        else
                        {
                            // For a net price, rate 16 and 100.00 give Iva 16.00 and Total 116.00,
                            // while rate 0 gives Iva 0 and a Total equal to Precio.
                            xobj.Iva = xobj.Precio * (tasaIva / 100);
                            xobj.Total = xobj.Precio + xobj.Iva;
                        }
                        xobj.LineaClave = Int32.Parse(row[20].ToString());
                        xobj.LineaNombre = row[23].ToString();
                        xobj.LineaImpresion = row[12].ToString();
                        xobj.LineaImpresionNombre = row[13].ToString();
                        xobj.CategoriaClave = Int32.Parse(row[49].ToString());
                        xobj.CategoriaNombre = row[50].ToString();
                        xobj.Moneda = row[53].ToString();
                        if (!String.IsNullOrEmpty(row[61].ToString()))
                            xobj.Existencia = Decimal.Parse(row[61].ToString());
                        // The same adjacent-repeat rule as in the cost-and-lock reader applies,
                        // keyed on list key and article key.
                        if (temporalLista != xobj.ListaClave || temporalArticulo != xobj.ArticuloClave)
                            listapt.Add(xobj);
                        temporalArticulo = xobj.ArticuloClave;
                        temporalLista = xobj.ListaClave;
                        xobj.PesoEnKilos = Decimal.Parse(row[63].ToString());
                        xobj.Candado = Decimal.Parse(row[64].ToString());
                        xobj.Divisor = Decimal.Parse(row[65].ToString());
                    }
                }
            }
            else
            {
                // In the utility branch there is no de-duplication and no tax split, and every row
                // becomes an item.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // The article's own utility text (column 55) takes priority. When it is
                        // empty, the list's utility for the article's category (column 54) is
                        // used. When both are NULL, the text is empty and no prices are computed.
                        string listasPorUtilidad = "";
                        if (row[55].ToString() != "")
                        {
                            listasPorUtilidad = row[55].ToString();
                        }
                        else
                        {
                            listasPorUtilidad = row[54].ToString();
                        }
                        SuperADMINISTRADOR.Core.rptClaseListaDePrecio xobj = new SuperADMINISTRADOR.Core.rptClaseListaDePrecio();
                        // Only this branch passes the user option on to the item.
                        xobj.NomanejaCosto = manejoCostoUEPS;
                        xobj.ArticuloClave = row[0].ToString();
                        xobj.ArticuloNombre = row[1].ToString();
                        xobj.UnidadMedida = row[5].ToString();
                        xobj.Id = Int32.Parse(row[6].ToString());
                        xobj.ListaClave = row[7].ToString();
                        xobj.ListaNombre = row[8].ToString();
                        xobj.LineaClave = Int32.Parse(row[20].ToString());
                        xobj.LineaNombre = row[23].ToString();
                        xobj.LineaImpresion = row[12].ToString();
                        xobj.LineaImpresionNombre = row[13].ToString();
                        xobj.CategoriaClave = Int32.Parse(row[49].ToString());
                        xobj.CategoriaNombre = row[50].ToString();
                        xobj.Moneda = row[53].ToString();
                        // Costo keeps the unrounded base price from column 2, while the derived
                        // prices below use that price rounded to cents.
                        xobj.Costo = Decimal.Parse(row[2].ToString());

                            // A text of exactly 0.00 counts as no utility. Any other value is read
                            // as comma-separated factors, one per price slot.
                            if (listasPorUtilidad != "" && listasPorUtilidad != "0.00")
                            {
                                // Factor i fills price slot i+1 as the rounded base price divided
                                // by the factor. For example, base 80.00 with factors 0.8,0.5
                                // gives Precio 100.00 and Precio2 160.00. Factors after the fifth
                                // are ignored, and an empty entry leaves its slot unset.
                                for (int i = 0; i < listasPorUtilidad.Split(',').Count(); i++)
                                {
                                    switch (i)
                                    {
                                        case 0:
                                            if(!string.IsNullOrEmpty(listasPorUtilidad.Split(',')[i].ToString()))
                                                xobj.Precio = Decimal.Parse(Decimal.Parse(row[2].ToString()).ToString("#,##0.00")) / Decimal.Parse(listasPorUtilidad.Split(',')[i]);
                                            break;
                                        case 1:
                                            if (!string.IsNullOrEmpty(listasPorUtilidad.Split(',')[i].ToString()))
                                                xobj.Precio2 = Decimal.Parse(Decimal.Parse(row[2].ToString()).ToString("#,##0.00")) / Decimal.Parse(listasPorUtilidad.Split(',')[i]);
                                            break;
                                        case 2:
                                            if (!string.IsNullOrEmpty(listasPorUtilidad.Split(',')[i].ToString()))
                                                xobj.Precio3 = Decimal.Parse(Decimal.Parse(row[2].ToString()).ToString("#,##0.00")) / Decimal.Parse(listasPorUtilidad.Split(',')[i]);
                                            break;
                                        case 3:
                                            if (!string.IsNullOrEmpty(listasPorUtilidad.Split(',')[i].ToString()))
                                                xobj.Precio4 = Decimal.Parse(Decimal.Parse(row[2].ToString()).ToString("#,##0.00")) / Decimal.Parse(listasPorUtilidad.Split(',')[i]);
                                            break;
                                        case 4:
                                            if (!string.IsNullOrEmpty(listasPorUtilidad.Split(',')[i].ToString()))
                                                xobj.Precio5 = Decimal.Parse(Decimal.Parse(row[2].ToString()).ToString("#,##0.00")) / Decimal.Parse(listasPorUtilidad.Split(',')[i]);
                                            break;
                                    }
                                }
                            }
                        // The slot names come from the list's five price-name columns, so slot n
                        // pairs with nombrePrecio n.
                        xobj.NombrePrecio1 = row[56].ToString();
                        xobj.NombrePrecio2 = row[57].ToString();
                        xobj.NombrePrecio3 = row[58].ToString();
                        xobj.NombrePrecio4 = row[59].ToString();
                        xobj.NombrePrecio5 = row[60].ToString();
                        // Weight, lock and divisor are set on every item in this branch, from the
                        // ISNULL-defaulted columns 63 to 65.
                        xobj.PesoEnKilos = Decimal.Parse(row[63].ToString());
                        xobj.Candado = Decimal.Parse(row[64].ToString());
                        xobj.Divisor = Decimal.Parse(row[65].ToString());
                        listapt.Add(xobj);
                    }
                }
            }
            return listapt;
        }
        /// <summary>
        /// Returns only the key and name of articles whose baja is NULL and that have no price-list
        /// detail row. When clavesListas is given, only detail rows of the list with that key are
        /// counted. Company and branch key lists, when given, narrow the articles to those keys.
        /// </summary>
        public SuperADMINISTRADOR.Core.ListarptClaseListaDePrecio ObtenerListasDeArticulosSinLP(string where, string orderby, Boolean manejoPrecioPorUtilidad, string clavesEmp, string clavesSuc, string clavesCuenta, string clavesListas)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos baseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction miTransaccionSQL = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            SuperADMINISTRADOR.Core.ListarptClaseListaDePrecio listapt = new SuperADMINISTRADOR.Core.ListarptClaseListaDePrecio();
            IServiciosUsuario usuario = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
            String opcionesUsuario = usuario.ObtenerOpcionesEspecialesUsuario(Int32.Parse(sm.idUsuario));
            Boolean manejoCostoUEPS = Boolean.Parse(opcionesUsuario.Split('|')[8]);
            string query = string.Empty;

            // The no-detail-row condition is always added. It opens the where clause when the
            // caller gave none and is joined with and otherwise, so a caller's where text must
            // begin with the where keyword. A sum of 0 over the matching detail ids is the test
            // for no row, and clavesListas is compared with =, so it holds one key.
            if (string.IsNullOrEmpty(where))
            {
                where = " where a.baja is null and " +
                           "  (select isnull(sum(ml.id),0) from tblMantenimientoDetalleDeListaDePrecio as ml inner join tblListaDePrecios as lp on lp.id = ml.idListaDePrecio where idArticulo = a.id "+(string.IsNullOrEmpty(clavesListas) ? "" :" and lp.clave = "+clavesListas)+") = 0 ";
            }
            else
            {
                where = where + 
                        "  and a.baja is null and " +
                        "  (select isnull(sum(ml.id),0) from tblMantenimientoDetalleDeListaDePrecio as ml inner join tblListaDePrecios as lp on lp.id = ml.idListaDePrecio where ml.idArticulo = a.id " + (string.IsNullOrEmpty(clavesListas) ? "" : " and lp.clave = " + clavesListas) + ") = 0 ";
            }
            query = string.Format(@"select a.Clave,a.Nombre,um.nombre
                                                    from tblArticulos as a 
                                                    inner join tblEmpresas as e on e.id  = a.idEmpresa
                                                    inner join tblSucursales as s on s.id  = a.idSucursal 
                                                    left join tblMonedas as m on m.id = a.idMonedaDelPrecio 
                                                    inner join tblCategoriasArticulos as ca on ca.id = a.idCategoria 
                                                    left join tblUnidadesMedida as um on um.id = a.idUnidadMedidaUno 
                                                    left join tblNiveles n on n.id = a.idLinea 
                                                    left join tblLineas li on li.idNivel = n.id 
                                                    left join tblNiveles pa on pa.id = li.idPadreNivel 
                                                    left join tblLineas lipa on lipa.idNivel = pa.id
                                                    left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel 
                                                    left join tblLineas lipa1 on lipa1.idNivel = pa1.id
                                                    left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel 
                                                    left join tblLineas lipa2 on lipa2.idNivel = pa2.id 
                                                    left join tblTiposArticulo ta on ta.id = a.idTipo 
                                                    left join tblProveedores as p on p.id = a.proveedorAsignado ");
            // The company and branch filters come after the built where text, which is never empty
            // at this point, so the leading and is always valid.
            query +=  where + (string.IsNullOrEmpty(clavesEmp)?"":" and e.clave in ( "+clavesEmp+") ") + (string.IsNullOrEmpty(clavesSuc) ? "" : " and s.clave in ( " + clavesSuc + ") ");

            // No tie-breaker is added, so orderby alone sets the order and must be non-empty.
            query = query + " order by " + orderby;
            DataTable dt = baseDatos.ObtenerDataTable(miTransaccionSQL, query);
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                        // Only columns 0 and 1 are mapped, so prices, stock and line data stay
                        // unset on these items.
                        SuperADMINISTRADOR.Core.rptClaseListaDePrecio xobj = new SuperADMINISTRADOR.Core.rptClaseListaDePrecio();
                        xobj.ArticuloClave = row[0].ToString();
                        xobj.ArticuloNombre = row[1].ToString();
                        listapt.Add(xobj);
                }
            }
            return listapt;
        }
    }
}

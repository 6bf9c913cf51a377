/*
 * Builds report lists of discounted and net-priced articles by assembling SQL text, running it
 * through the database service and turning each DataTable row into a report object. Each method
 * gets its collaborators from the Spring application context by name and reads through the
 * NHibernate transaction returned for this.sm.currentDataBase. Callers pass a filter fragment and
 * an order-by expression, and both are spliced as text into the generated SQL.
 * ObtenerArticulosOfertadosCosto runs one query per price list, company and branch, and adds a
 * cost column to each row. The other two methods each run a single query.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Web;
    using VelleLio.Base.Data;
    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using NHibernate.Linq;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using Spring.Context;
    using Spring.Context.Support;

    public partial class ServiciosMantenimientoDetalleDeListaDePrecio :
        ServiciosBarraBotones<MantenimientoDetalleDeListaDePrecio, int>, IServiciosMantenimientoDetalleDeListaDePrecio
    {
        /// <summary>
        /// Returns one row per discount-policy detail for every combination of price list, company
        /// and branch, each with a unit cost from the inventory account given by claveCuenta. An
        /// empty claveListas, clavesEmp or clavesSuc means "all" and is filled from the database.
        /// So a call with two lists, one company and three branches runs six report queries.
        /// </summary>
        public ListarptProductosOfertados ObtenerArticulosOfertadosCosto(string where, string orderby, string claveListas, string clavesEmp, string clavesSuc, string claveCuenta)
        {
            // Collaborators come from the Spring container by object name rather than through
            // fields, so each call resolves them again.
            IApplicationContext cont = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)cont.GetObject("ServiciosBaseDatos");
            IServiciosEmpresa servicioEmpresas = (IServiciosEmpresa)cont.GetObject("ServiciosEmpresa");
            IServiciosSucursal servSucursal = (IServiciosSucursal)cont.GetObject("ServiciosSucursal");
            // All queries in this method go through this one transaction, including the ones that
            // expand empty key lists.
            var trans = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());
            IServiciosCuentaInventario servCuentaInventario = (IServiciosCuentaInventario)cont.GetObject("ServiciosCuentaInventario");
            ListarptProductosOfertados listaOfertada = new ListarptProductosOfertados();
            IServiciosListaDePrecio servListaDePrecios = (IServiciosListaDePrecio)cont.GetObject("ServiciosListaDePrecio");
            DataTable dt;
            string sql = string.Empty;

            // With no list keys given, every clave in tblListaDePrecios is joined into a comma
            // list, for example rows 1, 2, 5 become "1,2,5". The trailing comma is cut off
            // afterwards.
            if (string.IsNullOrEmpty(claveListas))
            {
                dt = servBaseDatos.ObtenerDataTable(trans, "Select clave from tblListaDePrecios");
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow drl in dt.Rows)
                    {
                        claveListas += int.Parse(drl[0].ToString()) + ",";
                    }
                }
                claveListas = !string.IsNullOrEmpty(claveListas) ? claveListas.Substring(0, claveListas.Length - 1) : "";
            }

            // If the database had no price lists, claveListas stays empty, nothing runs, and the
            // empty result list is returned.
            if (!string.IsNullOrEmpty(claveListas))
            {
                // The comma list is split again on each pass, and every element must parse as an
                // int, or int.Parse throws.
                for (int p = 0; p < claveListas.Split(',').Count(); p++)
                {
                    ListaDePrecio listaPrecio = servListaDePrecios.FindByProperties(new String[] { "Clave" }, new object[] { int.Parse(claveListas.Split(',')[p].ToString()) });

                    // clavesEmp is filled inside the list loop, but only on the first pass. After
                    // that it is no longer empty, so the same company keys are reused for every
                    // price list.
                    if (string.IsNullOrEmpty(clavesEmp))
                    {
                        dt = servBaseDatos.ObtenerDataTable(trans, "Select clave from tblEmpresas");
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dre in dt.Rows)
                            {
                                clavesEmp += int.Parse(dre[0].ToString()) + ",";
                            }
                        }
                        clavesEmp = clavesEmp.Substring(0, clavesEmp.Length - 1);
                    }

                    // For each company key the Empresa entity is looked up by Clave. Its Id limits
                    // the branch lookup and its Clave and Nombre are copied onto every output row.
                    for (int nemp = 0; nemp < clavesEmp.Split(',').Count(); nemp++)
                    {
                        Empresa valEmpresa = servicioEmpresas.FindByProperties(new String[] { "Clave" }, new object[] { int.Parse(clavesEmp.Split(',')[nemp].ToString()) });

                        // Branch keys are copied into a local so that, when clavesSuc is empty,
                        // the set of branches is rebuilt for each company instead of carrying one
                        // company's branches over to the next.
                        string selectClaveSucursales = clavesSuc;
                        if (string.IsNullOrEmpty(selectClaveSucursales))
                        {
                            dt = servBaseDatos.ObtenerDataTable(trans, "Select clave from tblSucursales where idEmpresa = " + valEmpresa.Id);
                            if (dt.Rows.Count > 0)
                            {
                                foreach (DataRow dres in dt.Rows)
                                {
                                    selectClaveSucursales += int.Parse(dres[0].ToString()) + ",";
                                }
                            }
                            selectClaveSucursales = selectClaveSucursales.Substring(0, selectClaveSucursales.Length - 1);
                        }

                        // Each branch is looked up by both Clave and Empresa.Id, because branch
                        // keys only identify a branch within a company.
                        for (int nsu = 0; nsu < selectClaveSucursales.Split(',').Count(); nsu++)
                        {
                            Sucursal valSucursales = servSucursal.FindByProperties(new String[] { "Clave", "Empresa.Id" }, new object[] { int.Parse(selectClaveSucursales.Split(',')[nsu].ToString()), valEmpresa.Id });

                            string selectCosteo = "";
                            // The costing method depends only on claveCuenta, yet it is fetched
                            // again for every branch.
                            enumTipoCosteoArticulo tipoCosteo = servCuentaInventario.ObtenerCosteoCuentaInventario(int.Parse(claveCuenta));
                            // For monthly or daily average costing, the cost column is a
                            // correlated subquery. It takes the Costo of the most recent
                            // non-cancelled tblArticuloCosteo row with a nonzero CantidadCargo for
                            // this article, company, branch and account.
                            if (tipoCosteo == enumTipoCosteoArticulo.PromedioMensual || tipoCosteo == enumTipoCosteoArticulo.PromedioDiario)
                            {
                                selectCosteo = " (select top 1 ac.Costo from tblArticuloCosteo ac where ac.IdEmpresa in (select id from tblEmpresas where clave in(" + clavesEmp.Split(',')[nemp].ToString() + ")) and ac.IdSucursal in (select id from tblSucursales as suc where suc.idEmpresa in (" + clavesEmp.Split(',')[nemp].ToString() + ") and suc.clave in (" + selectClaveSucursales.Split(',')[nsu].ToString() + ")) and ac.IdCuentaInventario = " + claveCuenta + " and ac.idArticuloServicio = a.id and ac.FechaCancelado is null and CantidadCargo!=0 order by ac.Fecha desc ), ";
                            }
                            else
                            {
                                // For any other costing type, the text collects entry rows (cargo
                                // not zero, abono zero) with the sum of abonos that reference each
                                // one into #temEntradas. It then picks the cost of the oldest
                                // entry whose charged quantity is not fully offset, for example
                                // cargo 10 with abonos 10 is skipped and cargo 10 with abonos 4 is
                                // chosen.
                                selectCosteo = "SET NOCOUNT ON select  ac.*,(select SUM(cantidadAbono) cantidad from tblArticuloCosteo AC1 where ac1.idAfecta =  ac.id) as totalAbonos into #temEntradas from tblArticuloCosteo AC where fechaCancelado is null and AC.cantidadCargo <> 0 and AC.cantidadAbono = 0 and  ac.IdEmpresa in (select id from tblEmpresas where clave in(" + clavesEmp.Split(',')[nemp].ToString() + ")) and ac.IdSucursal in (select id from tblSucursales as suc where suc.idEmpresa in (" + clavesEmp.Split(',')[nemp].ToString() + ") and suc.clave in (" + selectClaveSucursales.Split(',')[nsu].ToString() + ")) and ac.IdCuentaInventario = " + claveCuenta + " and ac.idArticuloServicio  = a.id  order by fecha SET NOCOUNT OFF select top 1 isnull(costo,0) from #temEntradas where cantidadCargo - isnull(totalAbonos,0) <> 0 order by fecha asc drop table #temEntradas ";
                            }

                            // The cost expression sits between pdd.porcentaje and pdd.fechaInicio,
                            // so the row mapping below reads the cost at index 7. The query keeps
                            // the article prices of the current list and the policies tied to the
                            // current branch through tblPoliticasSucursales.
                            sql = string.Format("select pdd.id, a.clave,a.nombre,pd.clave,pd.nombre,mlp.precio, pdd.porcentaje, " + selectCosteo + " pdd.fechaInicio, pdd.fechaFin, pd.activo, pdd.activo, pd.listasAsignadas,pd.id " +
                                            " from tblPoliticasDescuentosDetalle as pdd " +
                                            " inner join tblPoliticasDescuentos as pd on " +
                                            " pd.id= pdd.idPoliticasDescuentos " +
                                            " inner join tblArticulos as a on " +
                                            " a.idPoliticaDescuento = pd.id " +
                                                " inner join tblMantenimientoDetalleDeListaDePrecio as mlp on mlp.idArticulo = a.id " +
                                                " inner join tblPoliticasSucursales ps on ps.idPolitica = pd.id " +
                                                " inner join tblCategoriasArticulos as ca on a.idCategoria =  ca.id where idPoliticaDescuento is not null and mlp.idListaDePrecio = "
                                                + listaPrecio.Id + " and ps.idSucursal = " + servSucursal.FindByProperties(new String[] { "Clave", "Empresa.Id" }, new object[] { int.Parse(selectClaveSucursales.Split(',')[nsu].ToString()), int.Parse(clavesEmp.Split(',')[nemp].ToString()) }).Id.ToString());

                            where = where.Replace("where", " and ");
                            // The caller's filter is expected to begin with "where"; rewriting it
                            // to " and " lets it follow the query's own WHERE clause. After the
                            // first rewrite the text has no "where" left, so later passes leave it
                            // unchanged.
                            sql = sql + where;

                            // orderby is required: an empty value leaves a bare "order by" in the
                            // SQL text.
                            sql = sql + " order by " + orderby;
                            dt = servBaseDatos.ObtenerDataTable(trans, sql);

                            if (dt.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dt.Rows)
                                {
                                    rptProductosOfertados listaPrecios = new rptProductosOfertados();
                                    // Id is the policy-detail id from column 0. Company, branch
                                    // and price-list data come from the entities found in the
                                    // loops, not from the result row.
                                    listaPrecios.Id = int.Parse(dr[0].ToString());
                                    listaPrecios.EmpresaClave = valEmpresa.Clave;
                                    listaPrecios.EmpresaNombre = valEmpresa.Nombre;
                                    listaPrecios.SucursalClave = valSucursales.Clave;
                                    listaPrecios.SucursalNombre = valSucursales.Nombre;
                                    listaPrecios.ArticuloClave = int.Parse(dr[1].ToString());
                                    listaPrecios.ArticuloNombre = dr[2].ToString();
                                    listaPrecios.PoliticaClave = int.Parse(dr[3].ToString());
                                    listaPrecios.PoliticaNombre = dr[4].ToString();
                                    // Formatting to "#,##0.00" and parsing back rounds the price
                                    // to two decimals, for example 1234.567 becomes 1234.57.
                                    listaPrecios.Precio = decimal.Parse(decimal.Parse(dr[5].ToString()).ToString("#,##0.00"));
                                    listaPrecios.PorcDescInc = decimal.Parse(decimal.Parse(dr[6].ToString()).ToString("0.00"));
                                    // The discounted price is Precio minus Precio times
                                    // PorcDescInc/100, rounded to two decimals. For example, price
                                    // 200 with 15 percent gives 200 - 30 = 170.00.
                                    listaPrecios.PrecioConDescInc = decimal.Parse((listaPrecios.Precio - (listaPrecios.Precio * (listaPrecios.PorcDescInc / 100))).ToString("#,##0.00"));
                                    // A NULL cost, for example when the subquery finds no matching
                                    // costing row, reads as an empty string and becomes 0.
                                    if (string.IsNullOrEmpty(dr[7].ToString())) listaPrecios.Costo = new Decimal(0); else listaPrecios.Costo = decimal.Parse(decimal.Parse(dr[7].ToString()).ToString("#,##0.00"));
                                    // NULL policy dates stay null in the report instead of failing
                                    // in DateTime.Parse.
                                    if (string.IsNullOrEmpty(dr[8].ToString())) listaPrecios.FechaInicio = null; else listaPrecios.FechaInicio = DateTime.Parse(dr[8].ToString());
                                    if (string.IsNullOrEmpty(dr[9].ToString())) listaPrecios.FechaFin = null; else listaPrecios.FechaFin = DateTime.Parse(dr[9].ToString());
                                    listaPrecios.ListaActiva = bool.Parse(dr[10].ToString());
                                    listaPrecios.DetalleActivo = bool.Parse(dr[11].ToString());
                                    // Assigned lists are stored with '-' separators in the table
                                    // and shown with commas, for example "1-3-4" becomes "1,3,4".
                                    listaPrecios.ListasAsignadas = dr[12].ToString().Replace('-', ',');
                                    listaPrecios.ListaPrecioClave = listaPrecio.Clave;
                                    listaPrecios.ListaPrecioNombre = listaPrecio.Nombre;
                                    listaOfertada.Add(listaPrecios);
                                }
                            }
                        }
                    }
                }
            }
            // Rows from every list, company and branch combination are added to one flat list in
            // loop order, and are not sorted again after the queries.
            return listaOfertada;
        }

        /// <summary>
        /// Returns discount-policy rows per article without company, branch or cost data,
        /// optionally limited to the price lists named in claveListas. Here Id holds the article
        /// id, not the policy-detail id.
        /// </summary>
        public ListarptProductosOfertados ObtenerArticulosOfertados(string where, string orderby, string claveListas)
        {

            IApplicationContext cont = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)cont.GetObject("ServiciosBaseDatos");

            var trans = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());
            DataTable dt;
            ListarptProductosOfertados listaOfertada = new ListarptProductosOfertados();

            IServiciosListaDePrecio servListaDePrecios = (IServiciosListaDePrecio)cont.GetObject("ServiciosListaDePrecio");

            string selectClaveListas = "";
            // Each list clave is turned into the list's database Id through the price-list
            // service. The Id text is appended to selectClaveListas, which then becomes the value
            // of the mlp.idListaDePrecio filter.
            if (!string.IsNullOrEmpty(claveListas))
            {
                for (int p = 0; p < claveListas.Split(',').Count(); p++)
                {
                    selectClaveListas += servListaDePrecios.FindByProperties(new String[] { "Clave" }, new object[] { int.Parse(claveListas.Split(',')[p].ToString()) }).Id.ToString();
                }
            }

            string sql = string.Empty;

            // The list filter is added only when claveListas is not the empty string. ca.Clave is
            // selected as column 10 but not read by the mapping below.
            sql = string.Format("select a.id,a.clave,a.nombre,mlp.precio,pdd.porcentaje,pdd.fechaInicio,pdd.fechaFin,pd.activo,pdd.activo,pd.listasAsignadas,ca.Clave " +
                                                      " from tblPoliticasDescuentosDetalle as pdd " +
                                                      " inner join tblPoliticasDescuentos as pd on " +
                                                      " pd.id= pdd.idPoliticasDescuentos " +
                                                      " inner join tblArticulos as a on " +
                                                      " a.idPoliticaDescuento = pd.id " +
                                                          " inner join tblMantenimientoDetalleDeListaDePrecio as mlp on mlp.idArticulo = a.id " +
                                                          " inner join tblCategoriasArticulos as ca on a.idCategoria =  ca.id where idPoliticaDescuento is not null " + (claveListas != "" ? (" and mlp.idListaDePrecio = " + selectClaveListas) : ""));
            where = where.Replace("where", " and ");
            // As in the costed variant, a leading "where" in the caller's filter is turned into "
            // and " so it extends the fixed condition on idPoliticaDescuento.
            sql = sql + where;

            sql = sql + " order by " + orderby;


            dt = servBaseDatos.ObtenerDataTable(trans, sql);

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    rptProductosOfertados listaPrecios = new rptProductosOfertados();
                    listaPrecios.Id = int.Parse(dr[0].ToString());
                    listaPrecios.ArticuloClave = int.Parse(dr[1].ToString());
                    listaPrecios.ArticuloNombre = dr[2].ToString();
                    // Price and percentage are rounded to two decimals by format-and-parse. The
                    // discounted price is computed the same way as in
                    // ObtenerArticulosOfertadosCosto.
                    listaPrecios.Precio = decimal.Parse(decimal.Parse(dr[3].ToString()).ToString("#,##0.00"));
                    listaPrecios.PorcDescInc = decimal.Parse(decimal.Parse(dr[4].ToString()).ToString("0.00"));
                    listaPrecios.PrecioConDescInc = decimal.Parse((listaPrecios.Precio - (listaPrecios.Precio * (listaPrecios.PorcDescInc / 100))).ToString("#,##0.00"));
                    if (string.IsNullOrEmpty(dr[5].ToString())) listaPrecios.FechaInicio = null; else listaPrecios.FechaInicio = DateTime.Parse(dr[5].ToString());
                    if (string.IsNullOrEmpty(dr[6].ToString())) listaPrecios.FechaFin = null; else listaPrecios.FechaFin = DateTime.Parse(dr[6].ToString());
                    listaPrecios.ListaActiva = bool.Parse(dr[7].ToString());
                    listaPrecios.DetalleActivo = bool.Parse(dr[8].ToString());
                    // Column 9 holds pd.listasAsignadas, with dashes shown as commas.
                    listaPrecios.ListasAsignadas = dr[9].ToString().Replace('-', ',');
                    listaOfertada.Add(listaPrecios);
                }
            }
            return listaOfertada;
        }

        /// <summary>
        /// Returns net prices per article and price list, with category, currency and product-line
        /// data. Where several detail rows share the same list and article next to each other, only
        /// the first is kept.
        /// </summary>
        public ListarptClaseListaDePrecio ObtenerListasDePreciosNetos(string where, string orderby)
        {

            IApplicationContext cont = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)cont.GetObject("ServiciosBaseDatos");

            var trans = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());
            ListarptClaseListaDePrecio listaOfertada = new ListarptClaseListaDePrecio();

            DataTable dt;

            IServiciosUsuario servUsuario = (IServiciosUsuario)cont.GetObject("ServiciosUsuario");
            string valorConfiguracion = servUsuario.ObtenerOpcionesEspecialesUsuario(int.Parse(this.sm.idUsuario));
            bool mostrarArticulosInactivos = bool.Parse(valorConfiguracion.Split('|')[8]); 

            string sql = string.Empty;

            // The column order is fixed and the mapping reads by position: 0–8 article, unit and
            // list data; 9–48 four levels of tblNiveles/tblLineas (the article's line n, then
            // parents pa, pa1, pa2); 49–50 category; 51–52 article type; 53 currency; 54–60 profit
            // and price names; 61 the net price.
            sql = string.Format("select a.Clave,a.Nombre,precio,imp.tasa,um.nombre,um.abreviacion,mdlp.id,lp.Clave,lp.Nombre, " +
" ISNULL(n.id,0), ISNULL(n.clave,0), ISNULL(n.numeroNivel,0), ISNULL(n.lineaImpresion,''), ISNULL(n.nombre,''), ISNULL(li.idNivel,0), ISNULL(li.idPadreNivel,0), ISNULL(li.idClaseLinea,0), ISNULL(li.idCentroCosto,0), ISNULL(li.SubCuenta,''), " +
" ISNULL(pa.id,0), ISNULL(pa.clave,0), ISNULL(pa.numeroNivel,0), ISNULL(pa.lineaImpresion,''), ISNULL(pa.nombre,''), ISNULL(lipa.idNivel,0), ISNULL(lipa.idPadreNivel,0), ISNULL(lipa.idClaseLinea,0), ISNULL(lipa.idCentroCosto,0), ISNULL(lipa.SubCuenta,''), ISNULL (pa1.id,0), ISNULL(pa1.clave,0), ISNULL(pa1.numeroNivel,0), ISNULL(pa1.lineaImpresion,''), ISNULL(pa1.nombre,''), ISNULL(lipa1.idNivel,0), ISNULL(lipa1.idPadreNivel,0), ISNULL(lipa1.idClaseLinea,0), ISNULL(lipa1.idCentroCosto,0), ISNULL(lipa1.SubCuenta,''), ISNULL(pa2.id,0), ISNULL(pa2.clave,0), ISNULL(pa2.numeroNivel,0), ISNULL(pa2.lineaImpresion,''), ISNULL(pa2.nombre,''), ISNULL(lipa2.idNivel,0), ISNULL(lipa2.idPadreNivel,0), ISNULL(lipa2.idClaseLinea,0), ISNULL(lipa2.idCentroCosto,0), ISNULL(lipa2.SubCuenta,''), ca.Clave, ca.Nombre, ta.Clave, " +
" ta.Nombre, " +
" m.nombrePlural, (select lpcu2.utilidad from tblListaDePreciosCategoriaUtilidad as lpcu2 inner join tblListaDePrecios as lp2 on lp2.id = lpcu2.idListaPrecio where lp2.id = lp.id and lpcu2.idCategoria = ca.id), " +
" a.porcentageUtilidad, " +
" lp.nombrePrecio1, lp.nombrePrecio2, lp.nombrePrecio3, lp.nombrePrecio4, lp.nombrePrecio5, " +
" (select case " +
" when impAP.clave =0 then " +
" (mdlp.precio * (100 - isnull(a.descuentoPreviamenteAsignado,0))/100) " +
" when impAP.clave =1 then " +
" ((mdlp.precio * (100 - isnull(a.descuentoPreviamenteAsignado,0))/100) * (1 + iva.tasa / 100)) " +
" when impAP.clave =2 then " +
" ((mdlp.precio * (100 - isnull(a.descuentoPreviamenteAsignado,0))/100)* (1 + ieps.tasa / 100)) " +
" when impAP.clave =10 then " +
" (mdlp.precio)  " +
" END) as precioconIVA " +
" from tblMantenimientoDetalleDeListaDePrecio as mdlp " +
" inner join tblArticulos as a on a.id = mdlp.idArticulo " +
        " left join tblMonedas as m on m.id = a.idMonedaDelPrecio " +
        " inner join tblCategoriasArticulos as ca on ca.id = a.idCategoria " +
        " inner join tblUnidadesMedida as um on um.id = a.idUnidadMedidaUno " +
        " inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio " +
        " left join tblImpuestosVentasCompras as imp on imp.id = lp.impuesto " +
        " left join tblNiveles n on n.id = a.idLinea " +
        " left join tblLineas li on li.idNivel = n.id " +
        " left join tblNiveles pa on pa.id = li.idPadreNivel " +
        " left join tblLineas lipa on lipa.idNivel = pa.id " +
    " left join tblNiveles pa1 on pa1.id = lipa.idPadreNivel " +
      " left join tblLineas lipa1 on lipa1.idNivel = pa1.id " +
        " left join tblNiveles pa2 on pa2.id = lipa1.idPadreNivel " +
        " left join tblLineas lipa2 on lipa2.idNivel = pa2.id " +
        " left join tblTiposArticulo ta on ta.id = a.idTipo " +
        " left join tblProveedores as p on p.id = a.proveedorAsignado " +
        " inner join tblArticuloImpuestosAplicables impAp on impAP.id = a.idImpuestoLista  left join tblImpuestosTipos impTipo on impTipo.id = impAP.id  left join tblImpuestosVentasCompras iva on iva.id = impAP.IdIVATrasladado  left join tblImpuestosVentasCompras ieps on ieps.id = impAP.IdIEPSTrasladado");
            // The caller's filter is appended with no rewriting, because this query has no WHERE
            // clause of its own, so the fragment must bring its own "where".
            sql = sql + where;

            // mdlp.fechaModificacion desc comes after the caller's ordering. Among rows that tie
            // on the caller's keys, the most recently modified detail comes first and survives the
            // de-duplication below.
            sql = sql + " order by " + orderby + ", mdlp.fechaModificacion desc";


            dt = servBaseDatos.ObtenerDataTable(trans, sql);
            if (dt.Rows.Count > 0)
            {
                string listaClaveAnterior = "";
                string articuloClaveAnterior = "";

                foreach (DataRow dr in dt.Rows)
                {
                    rptClaseListaDePrecio listaPrecios = new rptClaseListaDePrecio();
                    listaPrecios.ArticuloClave = dr[0].ToString();
                    listaPrecios.ArticuloNombre = dr[1].ToString();
                    // Column 61 depends on impAP.clave: 0 applies the previously assigned
                    // discount; 1 also adds IVA; 2 adds IEPS; 10 uses the raw price. For example,
                    // price 100, discount 10, IVA 16 gives 90 × 1.16 = 104.40. Any other clave
                    // yields NULL, and Precio keeps its default.
                    if (!string.IsNullOrEmpty(dr[61].ToString())) listaPrecios.Precio = decimal.Parse(decimal.Parse(dr[61].ToString()).ToString("#,##0.00"));
                    
                    // UnidadMedida takes the unit abbreviation (column 5), not the unit name in
                    // column 4.
                    listaPrecios.UnidadMedida = dr[5].ToString();
                    listaPrecios.Id = int.Parse(dr[6].ToString());
                    listaPrecios.ListaClave = dr[7].ToString();

                    listaPrecios.ListaNombre = dr[8].ToString();
                    // LineaClave and LineaNombre come from the parent level pa (columns 20 and
                    // 23). LineaImpresion and LineaImpresionNombre come from the article's own
                    // level n (columns 12 and 13).
                    listaPrecios.LineaClave = int.Parse(dr[20].ToString());

                    listaPrecios.LineaNombre = dr[23].ToString();
                    listaPrecios.LineaImpresion = dr[12].ToString();

                    listaPrecios.LineaImpresionNombre = dr[13].ToString();
                    // int.Parse needs a category clave, which the inner join on
                    // tblCategoriasArticulos provides.
                    listaPrecios.CategoriaClave = int.Parse(dr[49].ToString());

                    listaPrecios.CategoriaNombre = dr[50].ToString();
                    // The currency is the plural name from a left join, so articles without a
                    // currency get an empty string.
                    listaPrecios.Moneda = dr[53].ToString();

                    // A row is added only when its list clave or article clave differs from the
                    // previous row. This removes duplicates only when the ordering puts rows for
                    // the same list and article next to each other.
                    if (listaClaveAnterior != listaPrecios.ListaClave || articuloClaveAnterior != listaPrecios.ArticuloClave) listaOfertada.Add(listaPrecios);

                    articuloClaveAnterior = listaPrecios.ArticuloClave;
                    listaClaveAnterior = listaPrecios.ListaClave;
                }
            }

            // The result may be empty when the query returns no rows. Only one object per adjacent
            // list and article pair is returned.
            return listaOfertada;
        }
    }
}

/*
 * Report queries for sales, transfers, ticket lookup and vehicle expenses, built as HQL text and
 * run through the NHibernate helpers inherited from GenericNHibernateDAO. The report methods share
 * one pattern. Each one builds a select and join block, then a WHERE block that starts from the
 * caller's StrWhere or a bare " where ", then grouping and ordering. Dates are limited by
 * comparing convert(varchar, …, 112) day strings against yyyyMMdd text. Row arrays from
 * FindObjectsByQuery are then turned into named objects by Tools.GetDynamicObjects, using a
 * pipe-separated column list that mirrors the select list position by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, IVentaDAO
    {
        #region Metodos_Consultas_para_Reportes
        /// <summary>
        /// Metodo para obtener el analisis de venta del dia por vendedor.
        /// </summary>
        /// <returns></returns>
        public IList<object> ObtenerAnalisisVentaDiaVendedor(rptAnalisisVentaDiaUI rptParametros)
        {
            StringBuilder stbConsulta = new StringBuilder();
            StringBuilder stbWhere = new StringBuilder();
            StringBuilder stbOrdenado = new StringBuilder();
            Venta ventaEntidad = new Venta();
            VentaDetalle ventaDetalleEntidad = new VentaDetalle();
            TipoComprobanteVenta tipoComprobanteVentaEntidad = new TipoComprobanteVenta();
            TipoDocumento tipoDocumentoEntidad = new TipoDocumento();
            Sucursal sucursalEntidad = new Sucursal();
            Usuario usuarioEntidad = new Usuario();
            AsignacionPresupuestoVendedorDetalle asignacionPresupuestoVendedorDetalle = new AsignacionPresupuestoVendedorDetalle();

            // The seller columns come from correlated subselects wrapped in COALESCE. A sale with
            // no seller yields Id 0, Clave 0 and the name 'SIN VENDEDOR' instead of nulls.
            stbConsulta.Append(" Select ");
            stbConsulta.Append("cv.PagoA ");
            stbConsulta.Append(",td.Id ,td.Clave ,td.Nombre ,COALESCE((Select usuario.Id from Usuario usuario where usuario.Id = vd.Venta.Vendedor.Id),0) ,COALESCE((Select usuario.Clave from Usuario usuario where usuario.Id = vd.Venta.Vendedor.Id),0) ,COALESCE((Select usuario.Nombre from Usuario usuario where usuario.Id = vd.Venta.Vendedor.Id),'SIN VENDEDOR') ");
            stbConsulta.Append("FROM ");
            stbConsulta.Append("VentaDetalle as vd");
            stbConsulta.Append(" inner join vd.Venta v ");
            stbConsulta.Append(" inner join v.CuentaVenta as cv ");
            stbConsulta.Append(" inner join v.TipoComprobanteVenta as tcv ");
            stbConsulta.Append(" inner join tcv.Tipo as td ");

            // --- CONDICIONES WHERE --- //
            if (rptParametros.StrWhere.Trim() != "") { stbWhere.Append(rptParametros.StrWhere + " and "); }
            else { stbWhere.Append(" where "); }
            // Only document types whose Clave is 30 or 50 are kept. When the caller's StrWhere is
            // non-empty, it is appended before this with a trailing " and ", so it must already
            // contain its own where keyword.
            stbWhere.Append("td.Clave in (30,50) ");
            // The company id is concatenated into the text rather than bound as a parameter.
            stbWhere.Append("and vd.Venta.Empresa.Id = " + rptParametros.IdEmpresa.ToString() + " ");
            stbWhere.Append(" and (vd.Venta.Serie is not null or vd.Venta.Serie is null) ");
            // SQL Server style 112 renders the emission timestamp as a fixed-width yyyymmdd
            // string, so comparing it as text orders the same way as comparing days. Both bounds
            // are inclusive, and a sale late in the day of FechaFin still matches because the time
            // of day is dropped.
            stbWhere.Append(" and ( convert(varchar,vd.Venta.HoraEmision,112)>='" + rptParametros.FechaInicio.ToString("yyyyMMdd") + "' ");
            stbWhere.Append(" and convert(varchar,vd.Venta.HoraEmision,112)<='" + rptParametros.FechaFin.ToString("yyyyMMdd") + "' ) ");
            // An article whose EsAnticipo is null is treated like false, so only articles
            // explicitly flagged as anticipo are left out.
            stbWhere.Append(" and (vd.Articulo.EsAnticipo = false or vd.Articulo.EsAnticipo is null) ");


            // --- AGRUPA LOS RESULTADOS --- //
            StringBuilder stbGrupo = new StringBuilder(" GROUP BY cv.PagoA, td.Id, td.Clave, td.Nombre, v.Vendedor.Id");

            // --- OBTENER SQL FINAL CON CONDICIONES --- //
            stbConsulta.Append(stbWhere.ToString() + stbOrdenado.ToString() + stbGrupo.ToString());

            ArrayList arrLista = (ArrayList)FindObjectsByQuery(stbConsulta.ToString(), 1);

            if (rptParametros.IdVendedor > 0)
            {
                ArrayList arrListaFiltroVendedor = (ArrayList)FindObjectsByQuery(stbConsulta.ToString().Replace("and vd.Venta.Vendedor.Id <> ", "and vd.Venta.Vendedor.Id = "), 1);
            }

            string strGrupo = "";
            // The extra column names added after Presupuesto depend on the report type. Both
            // ParAlta variants add eight Grupo columns, Lineas adds three, PorVendedor adds three,
            // and any other type adds none.
            switch (rptParametros.TipoReporte)
            {
                case enumTipoReporteAnalisisVentaDia.ParAltaVentaDia:
                case enumTipoReporteAnalisisVentaDia.ParAltaVentaMes:
                    strGrupo = "|GrupoId|GrupoClave|GrupoNombre|GrupoTipoId|GrupoTipoClave|GrupoTipoNombre|GrupoTipoOrden|GrupoMostrarDetalle";
                    break;
                case enumTipoReporteAnalisisVentaDia.Lineas:
                    strGrupo = "|LineaId|LineaClave|LineaNombre";
                    break;
                case enumTipoReporteAnalisisVentaDia.PorVendedor:
                    strGrupo = "|VendedorId|VendedorClave|VendedorNombre";
                    break;
            }
            StringBuilder stbColumnas = new StringBuilder();
            stbColumnas.Append("EmpresaId|EmpresaClave|EmpresaNombre|SucursalId|SucursalClave|SucursalNombre|PagoA|TipoComprobanteId|TipoComprobanteClave|TipoComprobanteNombre|TipoDocumentoId|TipoDocumentoClave|TipoDocumentoNombre|HoraEmision|Cantidad|PrecioBase|Subtotal|DescuentoGlobalProrrateado|Total|TipoCambio|MonedaId|MonedaClave|MonedaNombre|TipoMoneda|Presupuesto" + strGrupo);

            // With ParAltaVentaMes, for example, the split yields the 25 base names plus 8 group
            // names, 33 entries in all.
            string[] arrColumnias = stbColumnas.ToString().Split('|');




            String gruposeleccion = "";
            String grupowhere = "";
            String grupoorden = "";
            String grupocondicion = "";

            // Each report type supplies matching HQL fragments. These are the select columns for
            // its grouping entity, the entity added to the FROM list, an optional extra condition
            // and an extra sort key. The fragments must stay consistent with the strGrupo names
            // chosen above.
            switch (rptParametros.TipoReporte)
            {
                case enumTipoReporteAnalisisVentaDia.ParAltaVentaDia:
                case enumTipoReporteAnalisisVentaDia.ParAltaVentaMes:
                    gruposeleccion = "grp.Id, grp.Clave, grp.Nombre, grp.GrupoTipo.Id, grp.GrupoTipo.Clave, grp.GrupoTipo.Nombre, grp.GrupoTipo.Orden, grp.MostrarDetalle, ";
                    grupowhere = ",Grupo as grp ";
                    grupoorden = ", grp.Clave asc ";
                    break;

                case enumTipoReporteAnalisisVentaDia.Lineas:
                    gruposeleccion = "ln.Id, ln.Clave, ln.Nombre, ";
                    grupowhere = ",Linea as ln ";
                    // Only top-level lines, those without a parent line, take part in the Lineas
                    // report.
                    grupocondicion = "and ln.Padre.Id is null ";
                    grupoorden = ", ln.Clave asc ";
                    break;
                case enumTipoReporteAnalisisVentaDia.PorVendedor:
                    Usuario usuario = new Usuario();
                    gruposeleccion = "usu.Id, usu.Clave, usu.Nombre, ";
                    grupowhere = ",Usuario as usu " ;
                    grupoorden = ", usu.Clave asc ";
                    break;
          
            }

            stbConsulta = new StringBuilder();

            stbConsulta.Append("Select ");
            // Seven literal zeros close the select list, after the group columns and the currency
            // columns.
            stbConsulta.Append("distinct cv.PagoA, suc.Empresa.Id, suc.Empresa.Clave, suc.Empresa.Nombre, suc.Id, suc.Clave, suc.Nombre, moneda.Id, moneda.Clave, moneda.NombrePlural, moneda.TipoMoneda.Clave, " + gruposeleccion + "0,0,0,0,0,0,0 ");
            stbConsulta.Append("FROM ");
            // Sucursal, CuentaVenta, Moneda and the optional group entity are listed with no join
            // conditions, so the query pairs every row with every other. For example, 3 branches,
            // 2 PagoA values and 2 currencies give 12 rows for each group row.
            stbConsulta.Append("Sucursal as suc, CuentaVenta as cv, Moneda moneda " + grupowhere);
            stbConsulta.Append("WHERE ");
            stbConsulta.Append("suc.Empresa.Id = "+ rptParametros.IdEmpresa + " ");
            // The monthly ParAlta report takes PagoA values 1, 2 and 3, while every other type
            // takes only 1 and 2.
            if (rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.ParAltaVentaMes)
            {
                stbConsulta.Append("and cv.PagoA in (1,2,3) ");
            }
            else
            {
                stbConsulta.Append("and cv.PagoA in (1,2) ");
            }
            // The branch whose name is exactly 'CATÁLOGOS' is excluded by name, so renaming that
            // branch changes the result.
            stbConsulta.Append("and suc.Nombre <> 'CATÁLOGOS' ");
            stbConsulta.Append(grupocondicion);
            stbConsulta.Append("ORDER BY cv.PagoA asc, suc.Empresa.Clave asc, suc.Clave asc, moneda.Clave asc " + grupoorden);

            List<object> listaAnalitico = new List<object>();
            return listaAnalitico;
        }

        /// <summary>
        /// Metodo para obtener el listado de traspasos propiedad para poliza.
        /// </summary>
        /// <returns></returns>

        public IList<object> ObtenerListadoTraspasosParaPoliza(rptListadoTraspasosUT rptParametros)
        {
            StringBuilder stbConsulta = new StringBuilder();
            StringBuilder stbWhere = new StringBuilder();
            StringBuilder stbGrupoBy = new StringBuilder();
            StringBuilder stbOrdenado = new StringBuilder();
            string direccionOrden = "asc";
            bool poliza = false;
            // Contenido equal to 2 selects the detailed layout, where Serie and Folio are added to
            // the select, the grouping, the ordering and the column names. Any other value gives
            // the summary layout.
            if (rptParametros.Contenido == 2) poliza = true;

            VentaDetalle ventaDetalle = new VentaDetalle();
            ArticuloServicio articuloServicioEntidad = new ArticuloServicio();
            CategoriaArticulo categoriaArticuloEntidad = new CategoriaArticulo();
            Venta ventaEntidad = new Venta();

            //--------------------------------
            if (poliza)
            {
                // The company and branch of the transfer are inner joins, so sales without both
                // transfer targets never appear. The category is a left join, so articles without
                // a category still appear, with null category columns.
                stbConsulta.Append(" Select ");
                stbConsulta.Append("ca.Clave ");
                stbConsulta.Append(",ca.Nombre ");
                stbConsulta.Append(",emp.Clave ");
                stbConsulta.Append(",emp.Nombre ");
                stbConsulta.Append(",suc.Clave ");
                stbConsulta.Append(",suc.Nombre ");
                stbConsulta.Append(",empTras.Clave ");
                stbConsulta.Append(",empTras.Nombre ");
                stbConsulta.Append(",sucTras.Clave ");
                stbConsulta.Append(",sucTras.Nombre ");
                stbConsulta.Append(",v.Serie ");
                stbConsulta.Append(",v.Folio ");
                stbConsulta.Append(",Sum(vd.Cantidad1) ");
                stbConsulta.Append(",Sum(vd.PrecioBase) ");
                stbConsulta.Append(",Sum(vd.Subtotal) ");
                stbConsulta.Append("FROM ");
                stbConsulta.Append("VentaDetalle as vd");
                stbConsulta.Append(" inner join vd.Venta as v ");
                stbConsulta.Append(" inner join v.Empresa as emp ");
                stbConsulta.Append(" inner join v.Sucursal as suc ");
                stbConsulta.Append(" inner join vd.Articulo as tblA ");
                stbConsulta.Append(" inner join v.EmpresaTraspaso as empTras ");
                stbConsulta.Append(" inner join v.SucursalTraspaso as sucTras ");
                stbConsulta.Append(" inner join v.TipoComprobanteVenta as tc ");
                stbConsulta.Append(" inner join tc.Tipo as tcTipo ");
                stbConsulta.Append(" left join tblA.Categoria as ca ");
            }
            else
            {
                stbConsulta.Append(" Select ");
                stbConsulta.Append("ca.Clave ");
                stbConsulta.Append(",ca.Nombre ");
                stbConsulta.Append(",emp.Clave ");
                stbConsulta.Append(",emp.Nombre ");
                stbConsulta.Append(",suc.Clave ");
                stbConsulta.Append(",suc.Nombre ");
                stbConsulta.Append(",empTras.Clave ");
                stbConsulta.Append(",empTras.Nombre ");
                stbConsulta.Append(",sucTras.Clave ");
                stbConsulta.Append(",sucTras.Nombre ");
                stbConsulta.Append(",Sum(vd.Cantidad1) ");
                stbConsulta.Append(",Sum(vd.PrecioBase) ");
                stbConsulta.Append(",Sum(vd.Subtotal) ");
                stbConsulta.Append("FROM ");
                stbConsulta.Append("VentaDetalle as vd");
                stbConsulta.Append(" inner join vd.Venta as v ");
                stbConsulta.Append(" inner join v.Empresa as emp ");
                stbConsulta.Append(" inner join v.Sucursal as suc ");
                stbConsulta.Append(" inner join vd.Articulo as tblA ");
                stbConsulta.Append(" inner join v.EmpresaTraspaso as empTras ");
                stbConsulta.Append(" inner join v.SucursalTraspaso as sucTras ");
                stbConsulta.Append(" inner join v.TipoComprobanteVenta as tc ");
                stbConsulta.Append(" inner join tc.Tipo as tcTipo ");
                stbConsulta.Append(" left join tblA.Categoria as ca ");
            }

            // --- CONDICIONES WHERE --- //
            if (rptParametros.StrWhere.Trim() != "") { stbWhere.Append(rptParametros.StrWhere + " and "); }
            else { stbWhere.Append(" where "); }
            // Only sales whose comprobante type has Clave 23 are counted, within the same
            // inclusive day range used by the other reports.
            stbWhere.Append(" (v.Serie is not null or v.Serie is null) and tcTipo.Clave = 23 ");
            stbWhere.Append(" and ( convert(varchar,v.HoraEmision,112)>='" + rptParametros.FechaInicio.ToString("yyyyMMdd") + "' ");
            stbWhere.Append(" and convert(varchar,v.HoraEmision,112)<='" + rptParametros.FechaFin.ToString("yyyyMMdd") + "' ) ");

            
            // --- AGRUPA LOS RESULTADOS --- //
            if (poliza)
            {
                // This string must list every non-aggregated select column, including Serie and
                // Folio here.
                stbGrupoBy.Append(" group by ");
                string strGrupoEmpSuc = String.Format("{0},{1} ", "emp.Clave,emp.Nombre", "suc.Clave,suc.Nombre ");
                string strGrupoArt = String.Format("{0}", ",ca.Clave,ca.Nombre,");
                string strGrupoEmpSucTras = String.Format("{0}, {1} ", "empTras.Clave,empTras.Nombre", "sucTras.Clave,sucTras.Nombre,v.Serie,v.Folio");

                // The leading and trailing commas in strGrupoArt join the two halves. With
                // OrdenadoPor 1 this yields "emp.Clave,emp.Nombre,suc.Clave,suc.Nombre
                // ,ca.Clave,ca.Nombre,empTras.Clave,…,v.Folio". Any other value puts the
                // transfer-target block first and the origin block last.
                stbGrupoBy.Append(rptParametros.OrdenadoPor == 1 ? strGrupoEmpSuc + strGrupoArt + strGrupoEmpSucTras : strGrupoEmpSucTras + strGrupoArt + strGrupoEmpSuc);
            }
            else
            {
                // The summary layout groups only by origin, category and transfer target, so the
                // sums in Cantidad, Costo and Importe cover every sale in each combination.
                stbGrupoBy.Append(" group by ");
                string strGrupoEmpSuc = String.Format("{0},{1} ", "emp.Clave,emp.Nombre", "suc.Clave,suc.Nombre");
                string strGrupoArt = String.Format("{0}", ",ca.Clave,ca.Nombre,");
                string strGrupoEmpSucTras = String.Format("{0}, {1} ", "empTras.Clave,empTras.Nombre", "sucTras.Clave,sucTras.Nombre");

                stbGrupoBy.Append(rptParametros.OrdenadoPor == 1 ? strGrupoEmpSuc + strGrupoArt + strGrupoEmpSucTras : strGrupoEmpSucTras + strGrupoArt + strGrupoEmpSuc);
            }
            

            // --- CONSTRUYE ORDENADO --- //
            stbOrdenado.Append(" order by ");
            // The sort direction is always "asc", because direccionOrden is never changed in this
            // method.
            if (poliza)
            {
                string strOrderEmpSuc = String.Format("{0} {1}, {2} {1} ", "emp.Clave", direccionOrden, "suc.Clave");
                string strOrderArt = String.Format(",{0},", "ca.Clave,ca.Nombre");
                string strOrderTipoComprobante = String.Format("{0}", ",v.Serie,v.Folio");
                string strOrderEmpTras = String.Format("{0} {1}, {2} {1} ", "empTras.Clave", direccionOrden, "sucTras.Clave");

                // OrdenadoPor 1 sorts by origin company and branch, then category, then transfer
                // target. Otherwise the transfer target comes first and the origin after the
                // category. In the detailed layout, Serie and Folio are the last keys in both
                // cases.
                stbOrdenado.Append(rptParametros.OrdenadoPor == 1 ? strOrderEmpSuc + strOrderArt + strOrderEmpTras + strOrderTipoComprobante : strOrderEmpTras + strOrderArt + strOrderEmpSuc + strOrderTipoComprobante);
            }
            else
            {
                string strOrderEmpSuc = String.Format("{0} {1}, {2} {1} ", "emp.Clave", direccionOrden, "suc.Clave");
                string strOrderArt = String.Format(",{0},", "ca.Clave,ca.Nombre");
                string strOrderEmpTras = String.Format("{0} {1}, {2} {1} ", "empTras.Clave", direccionOrden, "sucTras.Clave");

                stbOrdenado.Append(rptParametros.OrdenadoPor == 1 ? strOrderEmpSuc + strOrderArt + strOrderEmpTras : strOrderEmpTras + strOrderArt + strOrderEmpSuc );
            }
            
            // --- OBTENER SQL FINAL CON CONDICIONES --- //
            stbConsulta.Append(stbWhere.ToString() + stbGrupoBy.ToString() + stbOrdenado.ToString());

            //--------------------------------
            ArrayList arrLista = (ArrayList)FindObjectsByQuery(stbConsulta.ToString(), 1);
            StringBuilder stbColumnas = new StringBuilder();
            if (poliza)
            {
                // There are 15 names for the detailed select and 13 for the summary one. Each list
                // must match its select list in count and position.
                stbColumnas.Append("CategoriaClave|CategoriaNombre|EmpresaClave|EmpresaNombre|SucursalClave|SucursalNombre|EmpresaClaveTraspaso|EmpresaNombreTraspaso|SucursalClaveTraspaso|SucursalNombreTraspaso|VentaSerie|VentaFolio|Cantidad|Costo|Importe");
            }
            else 
            { 
                stbColumnas.Append("CategoriaClave|CategoriaNombre|EmpresaClave|EmpresaNombre|SucursalClave|SucursalNombre|EmpresaClaveTraspaso|EmpresaNombreTraspaso|SucursalClaveTraspaso|SucursalNombreTraspaso|Cantidad|Costo|Importe");
            }
            string[] arrColumnias = stbColumnas.ToString().Split('|');
            // The rows come back as ArrayList from FindObjectsByQuery and are paired with the
            // column names under the type name "ListaTraspasoPoliza". The result is cast to
            // List<object>.
            List<object> listaDevuelta = (List<object>)Tools.GetDynamicObjects(arrLista, arrColumnias, "ListaTraspasoPoliza");
            return listaDevuelta;
        }

        /// <summary>
        /// Adds up the Subtotal of every sale detail charged to the given project budget detail,
        /// skipping details whose sale has a cancellation date.
        /// </summary>
        public decimal ObtenerRealPorCuentaProyecto(long idAsignacionPresupuestoDetalle)
        {
            decimal monto = 0;
            VentaDetalle ventaDetalle = new VentaDetalle();

            // The id is formatted into the query text, which is why FindObjectByQuery receives
            // empty name and value arrays.
            string strHQL = string.Format("SELECT sum(vd.Subtotal) from VentaDetalle vd where vd.AsignacionPresupuestoProyectoDetalle.Id = {0} and vd.Venta.FechaCancelacion is null ",idAsignacionPresupuestoDetalle);
            Object suma = FindObjectByQuery(strHQL, new string[0], new object[0]);

            // SQL sum over no rows gives null, so a budget detail with no matching sales returns 0
            // rather than failing in Convert.ToDecimal.
            if (suma != null)
            {
                monto = Convert.ToDecimal(suma);
            }
            return monto;
        }
        #endregion

        /// <summary>
        /// Finds sales by emission day and folio number only. Several sales sharing a folio on that
        /// day all come back, and no match gives an empty list.
        /// </summary>
        public List<Venta> ConsultarTicket(ConsultaTicket ct)
        {
            // Comparing style 112 strings ignores the time of day, so any sale issued on ct.Fecha
            // with that folio matches.
            string strHQL = "from Venta v where convert(varchar,v.FechaEmision,112) = '" + ct.Fecha.ToString("yyyyMMdd") + "' and v.Folio = " + ct.NumeroTicket + " ";

            // Cast<Venta> throws if a returned row is not a Venta, because the query selects whole
            // entities with no projection.
            List<Venta> ventas = FindObjectsByQuery(strHQL, 1).Cast<Venta>().ToList();

            return ventas;
        }

        /// <summary>
        /// Lists each recorded expense of vehicle entries whose exit was marked as out-of-town,
        /// within the entry-date range. Rows are turned into "GastoSalidaForanea" objects.
        /// </summary>
        public IList<object> ObtenerGastosSalidasForaneas(rptGastosSalidasForaneas rptParametros)
        {
            List<object> listaDevuelta = new List<object>();
            StringBuilder stbConsulta = new StringBuilder();
            StringBuilder stbWhere = new StringBuilder();
            StringBuilder stbOrdenado = new StringBuilder();
            string direccionOrden = "asc";

            StringBuilder stbConsulta1 = new StringBuilder();
            StringBuilder stbColumnas = new StringBuilder();

            EntradaVehiculoGasto evg = new EntradaVehiculoGasto();

            // --- CONSTRUYE CONSULTA --- //

            stbConsulta.Append("SELECT evg.IdEntradaVehiculo.Empresa.Id, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.Empresa.Clave, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.Empresa.Nombre, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.Sucursal.Id, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.Sucursal.Clave, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.Sucursal.Nombre, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.SalidaVehiculo.Id, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.SalidaVehiculo.Folio, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.SalidaVehiculo.FechayHora, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.SalidaVehiculo.SalidaForanea, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.SalidaVehiculo.PresupuestoImporte, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.Id, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.Folio, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.Fecha, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.SalidaVehiculo.Chofer.Id, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.SalidaVehiculo.Chofer.Clave, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.SalidaVehiculo.Chofer.Nombre, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.SalidaVehiculo.IdDestinoForaneoDetalle.Id, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.SalidaVehiculo.IdDestinoForaneoDetalle.Clave, ");
            stbConsulta.Append("evg.IdEntradaVehiculo.SalidaVehiculo.IdDestinoForaneoDetalle.Nombre, ");
            stbConsulta.Append("evg.IdConceptoGastoEntradaVehiculo.Id, ");
            stbConsulta.Append("evg.IdConceptoGastoEntradaVehiculo.Clave, ");
            stbConsulta.Append("evg.IdConceptoGastoEntradaVehiculo.Nombre, ");
            stbConsulta.Append("evg.Importe ");
            stbConsulta.Append("FROM EntradaVehiculoGasto as evg ");

            // --- CONDICIONES WHERE --- //
            if (rptParametros.StrWhere.Trim() != "") { stbWhere.Append(rptParametros.StrWhere + " and "); }
            else { stbWhere.Append(" where "); }

            // Only exits flagged with SalidaForanea true are kept. This makes the SalidaForanea
            // column of every returned row true.
            stbWhere.Append("evg.IdEntradaVehiculo.SalidaVehiculo.SalidaForanea = true ");
            stbWhere.Append(" and ( convert(varchar,evg.IdEntradaVehiculo.Fecha,112)>='" + rptParametros.FechaInicio.ToString("yyyyMMdd") + "' ");
            // The day range applies to the entry date (EntradaVehiculo.Fecha), not to the exit's
            // FechayHora.
            stbWhere.Append(" and convert(varchar,evg.IdEntradaVehiculo.Fecha,112)<='" + rptParametros.FechaFin.ToString("yyyyMMdd") + "' ) ");

            // --- CONSTRUYE ORDENADO --- //
            stbOrdenado.Append(" order by ");
            // Ordenado 1 puts company and branch ahead of the other keys. The trailing comma is
            // needed because the folio and concept keys are always appended after it.
            if (rptParametros.Ordenado == 1)
            {
                stbOrdenado.Append(string.Format("{0} {1}, {2} {1}, ", "evg.IdEntradaVehiculo.Empresa.Clave", direccionOrden, "evg.IdEntradaVehiculo.Sucursal.Clave"));
            }

            // With Ordenado 1 the final clause reads "order by Empresa.Clave asc, Sucursal.Clave
            // asc, SalidaVehiculo.Folio asc, Concepto.Clave asc". Any other value keeps only the
            // last two keys.
            stbOrdenado.Append(string.Format("{0} {1}, {2} {1} ", "evg.IdEntradaVehiculo.SalidaVehiculo.Folio", direccionOrden, "evg.IdConceptoGastoEntradaVehiculo.Clave"));

            // --- OBTENER SQL FINAL CON CONDICIONES --- //
            stbConsulta.Append(stbWhere.ToString() + stbOrdenado.ToString());

            ArrayList arrLista = (ArrayList)FindObjectsByQuery(stbConsulta.ToString(), 1);

            // These 24 names follow the select list in order, so adding or moving a selected path
            // requires the same change here.
            stbColumnas.Append("EmpresaId|EmpresaClave|EmpresaNombre|SucursalId|SucursalClave|SucursalNombre|SalidaId|SalidaFolio|SalidaFecha|SalidaForanea|SalidaPresupuesto|EntradaId|EntradaFolio|EntradaFecha|ChoferId|ChoferClave|ChoferNombre|DestinoId|DestinoClave|DestinoNombre|ConceptoId|ConceptoClave|ConceptoNombre|Importe");

            string[] arrColumnias = stbColumnas.ToString().Split('|');
            listaDevuelta = (List<object>)Tools.GetDynamicObjects(arrLista, arrColumnias, "GastoSalidaForanea");

            return listaDevuelta;
        }

    }
}

/*
 * Builds and runs an HQL report query over sale detail lines (VentaDetalle) for a daily sales
 * report grouped by customer group, and returns one dynamic object per line. The filter and sort
 * order come from the report parameters, and the date range is always applied. After the query
 * runs, each row's Subtotal is recomputed from the pre-discount subtotal and the prorated global
 * discount, and its emission time is cut to the date.
 */
using System;
using System.Linq;
using VelleLio.Infraestructure.Data;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using System.Text;
using System.Collections;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Utils;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, SuperADMINISTRADOR.Core.DataInterfaces.IVentaDAO
    {
        public List<object> ObtenerDiarioVentasGrupoCliente(rptDiariodeVentasUI rptParametros)
        {
            #region Declaracion
            StringBuilder query = new StringBuilder();
            StringBuilder where = new StringBuilder();
            StringBuilder orden = new StringBuilder();
            List<Object> lstResult = new List<object>();
            string strOpOrden = "asc";
            // Content code 15 is the only case that adds the emission date to the sort order.
            bool bFechaEmision = (rptParametros.Contenido == 15);
            var vd = new VentaDetalle();

            #endregion
            #region QUERY

            // Each COALESCE subquery looks up the client's group data, so a client with no group
            // still yields a row, filled with 0, false or the "SIN" text. The literal 0 is the
            // placeholder for Subtotal, which is filled in after the query.
            query.Append(" Select "
            + " vd.Venta.Empresa.Id, "
            + " vd.Venta.Empresa.Clave, "
            + " vd.Venta.Empresa.Nombre, "
            + " vd.Venta.Sucursal.Id, "
            + " vd.Venta.Sucursal.Clave, "
            + " vd.Venta.Sucursal.Nombre, "
            + " vd.Venta.CuentaVenta.PagoA, "
            + " vd.Venta.CuentaVenta.Abreviacion, "
            + " vd.Venta.Id, "
            + " vd.Venta.Serie, "
            + " vd.Venta.Folio, "
            + " vd.Venta.TipoComprobanteVenta.Id, "
            + " vd.Venta.TipoComprobanteVenta.Clave, "
            + " vd.Venta.TipoComprobanteVenta.Nombre, "
            + " vd.Venta.TipoComprobanteVenta.Tipo.Id, "
            + " vd.Venta.TipoComprobanteVenta.Tipo.Clave, "
            + " vd.Venta.TipoComprobanteVenta.Tipo.Nombre, "
            + " vd.Venta.HoraEmision, "
            + " vd.Cantidad1, "
            + " coalesce(vd.PrecioBase,0), "
            + " coalesce(vd.Subtotal,0), "
            + " 0, "
            + " coalesce(vd.PorcentajeDescuentoPrometio,0), "
            + " coalesce(vd.DescuentoGlobalProrrateado,0), "
            + " coalesce(vd.TotalDetalleIvaTrasladado,0), "
            + " vd.Total, "
            + " vd.Venta.Cliente.Id, "
            + " vd.Venta.Cliente.Clave, "
            + " vd.Venta.Cliente.Nombre, "
            + " COALESCE((select _cli.Grupo.Id from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),0), "
            + " COALESCE((select _cli.Grupo.Clave from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),0), "
            + " COALESCE((select _cli.Grupo.Nombre from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),'SIN GRUPO'), "
            + " COALESCE((select _cli.Grupo.GrupoTipo.Id from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),0), "
            + " COALESCE((select _cli.Grupo.GrupoTipo.Clave from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),0), "
            + " COALESCE((select _cli.Grupo.GrupoTipo.Nombre from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),'SIN GRUPO TIPO'), "
            + " COALESCE((select _cli.Grupo.GrupoTipo.Orden from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),0), "
            + " COALESCE((select _cli.Grupo.MostrarDetalle from Cliente as _cli where _cli.Id = vd.Venta.Cliente.Id),false) "
            + " FROM VentaDetalle as vd ");

            #region WHERE

            // A non-blank StrWhere is used as given and joined with "and", so it must already
            // start with its own "where". Otherwise the where clause is started here.
            if (rptParametros.StrWhere.Trim() != "")
            {
                where.Append(rptParametros.StrWhere + " and ");
            }
            else
            {
                where.Append(" where ");
            }

            where.Append(" (vd.Venta.Serie is not null or vd.Venta.Serie is null) "
            + string.Format(" and ( convert(varchar,vd.Venta.HoraEmision,112)>='{0}' ", rptParametros.FechaInicio.ToString("yyyyMMdd"))
            + string.Format(" and convert(varchar,vd.Venta.HoraEmision,112)<='{0}' ) ", rptParametros.FechaFin.ToString("yyyyMMdd")));
            #endregion
            #region ORDER BY
            orden.Append(" Order BY ");

            // Orden 1 sorts by company and branch before the voucher type.
            if (rptParametros.Orden == 1)
            {
                orden.Append(
                    string.Format("{0} {1}, ", "vd.Venta.Empresa.Clave", strOpOrden)
                    + string.Format("{0} {1}, ", "vd.Venta.Sucursal.Clave", strOpOrden)
                    );


            }

            orden.Append(
                string.Format("{0} {1}, ", "vd.Venta.TipoComprobanteVenta.Clave", strOpOrden));

            if (bFechaEmision)
            {
                // Sorting by the emission day, rather than the full time, keeps sales from the
                // same date together.
                orden.Append(string.Format("{0} {1}, ", "convert(varchar,vd.Venta.HoraEmision,112)", strOpOrden));
            }

            // This part ends without a trailing comma, so each tie-breaker below starts with its
            // own ", ".
            orden.Append(string.Format("{0} {1}, {2} {1} ", "vd.Venta.Cliente.Grupo.GrupoTipo.Clave", strOpOrden, "vd.Venta.Cliente.Grupo.Clave"));

            // The last sort key is the sale total: 1 sorts it ascending and 2 descending. Any
            // other value sorts by sale Id.
            if (rptParametros.TercerPor == 1)
            {
                orden.Append(string.Format(", {0} {1} ", "vd.Venta.Total", "asc"));
            }
            else if (rptParametros.TercerPor == 2)
            {
                orden.Append(string.Format(", {0} {1} ", "vd.Venta.Total", "desc"));
            }
            else
            {
                orden.Append(string.Format(", {0} {1} ", "vd.Venta.Id", "asc"));
            }

            #endregion

            #endregion

            // The where clause has to come before the order by clause for the query to be valid.
            query.Append((where.ToString() + orden.ToString()));

            ArrayList arrList = (ArrayList)FindObjectsByQuery(query.ToString(), 1);

            StringBuilder sb = new StringBuilder();
            // These 37 names follow the order of the select columns. SubtotalAntesDescuento pairs
            // with vd.Subtotal, and Subtotal pairs with the literal 0.
            sb.Append("EmpresaId|EmpresaClave|EmpresaNombre|"
                + "SucursalId|SucursalClave|SucursalNombre|"
                + "PagoA|CuentaVentaAbreviacion|"
                + "VentaId|Serie|Folio|TipoComprobanteId|TipoComprobanteClave|"
                + "TipoComprobanteNombre|TipoDocumentoId|TipoDocumentoClave|"
                + "TipoDocumentoNombre|HoraEmision|Cantidad|PrecioBase|SubtotalAntesDescuento|"
                + "Subtotal|PorcentajeDescuentoPrometio|DescuentoGlobalProrrateado|IVA|Total|"
                + "ClienteId|ClienteClave|ClienteNombre|" +
                "GrupoId|GrupoClave|GrupoNombre|GrupoTipoId|GrupoTipoClave|GrupoTipoNombre|GrupoTipoOrden|GrupoMostrarDetalle");

            string[] columnas = sb.ToString().Split(new char[] { '|' });
            lstResult = (List<object>)Tools.GetDynamicObjects(arrList, columnas, "DiarioVentasGrupoCliente");
            foreach (dynamic item in lstResult)
            {
                // Each branch takes the size of the discount off the subtotal, moving it toward
                // zero whatever the signs. For example, 100 with a discount of 10 or -10 gives 90,
                // and -100 with a discount of 10 or -10 gives -90.
                if (item.DescuentoGlobalProrrateado != 0)
                {
                    if (item.SubtotalAntesDescuento < 0)
                    {
                        item.Subtotal = item.DescuentoGlobalProrrateado < 0
                            ? item.SubtotalAntesDescuento - item.DescuentoGlobalProrrateado
                            : item.SubtotalAntesDescuento + item.DescuentoGlobalProrrateado;
                    }
                    else
                    {
                        item.Subtotal = item.DescuentoGlobalProrrateado > 0
                            ? item.SubtotalAntesDescuento - item.DescuentoGlobalProrrateado
                            : item.SubtotalAntesDescuento + item.DescuentoGlobalProrrateado;
                    }
                }
                else
                {
                    // With no discount, the subtotal is the pre-discount subtotal.
                    item.Subtotal = item.SubtotalAntesDescuento;
                }
                // Setting the time to midnight makes rows from the same day carry equal
                // HoraEmision values.
                item.HoraEmision = new DateTime(((DateTime)item.HoraEmision).Year, ((DateTime)item.HoraEmision).Month, ((DateTime)item.HoraEmision).Day);
            }
            return lstResult;
        }
    }
}

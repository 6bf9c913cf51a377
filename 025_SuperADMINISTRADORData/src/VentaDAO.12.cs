/*
 * Lists the product lines of transfer documents (origin and destination company and branch,
 * document, article, quantities and amounts) within an emission date range. It builds one query
 * string from a select, a filter and an ordering part, runs it, and maps each result row onto a
 * dynamic object whose property names come from a pipe-separated column list, then cleans each
 * comment text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using VelleLio.Base.Utils;
using System.Data.SqlClient;
using System.Collections;
using System.Linq.Expressions;
using NHibernate.Criterion;
using Microsoft.CSharp.RuntimeBinder;

namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, IVentaDAO
    {

        #region Traspasos

        public IList<object> ObtenerListadoTraspasos(rptListadoTraspasosUT rptParametros)
        {
            StringBuilder consulta = new StringBuilder();
            StringBuilder filtro = new StringBuilder();
            StringBuilder orden = new StringBuilder();
            // Every ascending sort key below uses this value, so changing it reverses all of them
            // together.
            string direccion = "asc";

            consulta.Append("Select vd.Id, vd.Venta.Empresa.Id, vd.Venta.Empresa.Clave, vd.Venta.Empresa.Nombre, vd.Venta.Sucursal.Id, vd.Venta.Sucursal.Clave, vd.Venta.Sucursal.Nombre, vd.Venta.EmpresaTraspaso.Id, vd.Venta.EmpresaTraspaso.Clave, vd.Venta.EmpresaTraspaso.Nombre, vd.Venta.SucursalTraspaso.Id, vd.Venta.SucursalTraspaso.Clave, vd.Venta.SucursalTraspaso.Nombre, vd.Venta.Id, coalesce(vd.Venta.Serie,''), vd.Venta.Folio, vd.Venta.FechaEmision, vd.Venta.SeHizoEntradaMercanciaTraspaso, vd.Articulo.Id, vd.Articulo.Clave, vd.Descripcion, vd.Cantidad1, vd.PrecioBase, vd.Subtotal, vd.Venta.TextoComentario, vd.Venta.RequisicionesCopiadas, vd.Venta.FechaCancelacion, vd.TotalKilos FROM VentaDetalle as vd, ArticuloServicio as tblA ");

            // A non-empty StrWhere gets only " and " appended, so it has to carry its own "where"
            // keyword; otherwise the filter opens one here.
            if (rptParametros.StrWhere.Trim() != "")
                filtro.Append(rptParametros.StrWhere + " and ");
            else
                filtro.Append(" where ");

            // TipoReporte 1 selects document type clave 23, and any other value selects 24.
            filtro.Append(" 1=1 and vd.Articulo.Id = tblA.Id and (vd.Venta.Serie is not null or vd.Venta.Serie is null) and vd.Venta.TipoComprobanteVenta.Tipo.Clave = " + (rptParametros.TipoReporte == 1 ? "23" : "24"));
            // Style 112 turns HoraEmision into yyyyMMdd text, so both bounds are inclusive whole
            // days and the time of day is ignored.
            filtro.Append(string.Format(" and ( convert(varchar,vd.Venta.HoraEmision,112)>='{0}' ", rptParametros.FechaInicio.ToString("yyyyMMdd")));
            filtro.Append(string.Format(" and convert(varchar,vd.Venta.HoraEmision,112)<='{0}' ) ", rptParametros.FechaFin.ToString("yyyyMMdd")));

            orden.Append(" order by ");
            // This flag is always the first sort key, descending, ahead of any choice in
            // OrdenadoPor.
            orden.Append(string.Format("{0} {1}, ", "vd.Venta.SeHizoEntradaMercanciaTraspaso", "desc"));

            string ordenOrigen = string.Format("{0} {1}, {2} {1}, ", "vd.Venta.Empresa.Clave", direccion, "vd.Venta.Sucursal.Clave");
            string ordenDestino = string.Format("{0} {1}, {2} {1}, ", "vd.Venta.EmpresaTraspaso.Clave", direccion, "vd.Venta.SucursalTraspaso.Clave");

            // OrdenadoPor 1 sorts origin then destination, 2 destination then origin, 3 origin
            // only, 4 destination only; any other value adds neither. Each fragment ends in ", "
            // so the trailing keys can follow.
            switch (rptParametros.OrdenadoPor)
            {
                case 1:
                    orden.Append(ordenOrigen + ordenDestino);
                    break;
                case 2:
                    orden.Append(ordenDestino + ordenOrigen);
                    break;
                case 3:
                    orden.Append(ordenOrigen);
                    break;
                case 4:
                    orden.Append(ordenDestino);
                    break;
            }

            orden.Append(string.Format("vd.Venta.id, {0} {1}, {2} {1}, {3} {1} ", "vd.Venta.Serie", direccion, "vd.Venta.Folio", "vd.Articulo.Clave"));

            consulta.Append(filtro.ToString() + orden.ToString());

            ArrayList resultado = (ArrayList)FindObjectsByQuery(consulta.ToString(), 1);

            StringBuilder columnas = new StringBuilder();
            // These 28 names pair by position with the 28 selected columns, so both lists must
            // change together; PrecioBase is exposed as Costo and Subtotal as Importe.
            columnas.Append("VentaDetalleId|EmpresaId|EmpresaClave|EmpresaNombre|SucursalId|SucursalClave|SucursalNombre|EmpresaIdTraspaso|EmpresaClaveTraspaso|EmpresaNombreTraspaso|SucursalIdTraspaso|SucursalClaveTraspaso|SucursalNombreTraspaso|IdVenta|Serie|Folio|Fecha|SeHizoEntradaMercanciaTraspaso|ArticuloId|ArticuloClave|ArticuloDescripcion|Cantidad|Costo|Importe|TextoComentario|RequisicionesCopiadas|FechaCancelacion|TotalKilos");
            string[] nombresColumnas = columnas.ToString().Split('|');

            List<object> lista = (List<object>)Tools.GetDynamicObjects(resultado, nombresColumnas, "ListaTraspaso");

            foreach (dynamic traspaso in lista)
            {
                // Trim runs before the &nbsp; replacement, so spaces produced from entities at
                // either end are kept.
                traspaso.TextoComentario = StripTagsRegex(traspaso.TextoComentario).Trim().Replace("&nbsp;", " ");
            }

            return lista;
        }

        #endregion
        
      
    }
}

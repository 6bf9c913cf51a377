/*
 * Builds an HQL-style forecast query from a caller-supplied fragment and an optional closing-date
 * range, then runs it through the opportunity service. Each returned row is then enriched with
 * consignee and contact text, recomputed cost and profit, and, when totales is 2, activity data.
 * The rows and the report parameters are stored in session; the JSON reply only signals success.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using NHibernate.Criterion;
using NHibernate.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Text;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CrmController : SuperAdminController
    {
        #region Forecast

        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosForecast(string fechaInicio, string fechaFin, string where,int totales)
        {
            // Each service is looked up by name from the Spring context on every call, and the
            // cast fails if a name maps to a different type.
            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosOportunidad = (IServiciosOportunidad)ctx.GetObject("ServiciosOportunidad");
            var serviciosLlamada = (IServiciosLlamada)ctx.GetObject("ServiciosLlamada");
            var serviciosReunion = (IServiciosReunion)ctx.GetObject("ServiciosReunion");
            var serviciosTerea = (IServiciosTarea)ctx.GetObject("ServiciosTarea");
            var sb = new StringBuilder();
            var parametros = new ParametrosReporteDTO();
            sb.Append("select o.Id, ");
            sb.Append("o.Empresa.Clave,");
            sb.Append("o.Empresa.Nombre,");
            sb.Append("o.Sucursal.Clave,");
            sb.Append("o.Sucursal.Nombre,");
            sb.Append("coalesce(con.Nombre,''),");
            sb.Append("coalesce(cliente.NombreCorto,''),");
            sb.Append("coalesce(agrupador.Clave,''),");
            sb.Append("coalesce(agrupador.Nombre,''),");
            sb.Append("o.FechaEstimadaCierre,");
            sb.Append("o.Monto,");
            sb.Append("0,");
            sb.Append("o.PorcentajeUtilidadEstimada,");
            sb.Append("o.PorcentajeAvance, ");
            sb.Append("o.Estado.Nombre,");
            sb.Append("o.Nombre,");
            sb.Append("con, ");
            sb.Append("'', ");
            sb.Append("'', ");
            sb.Append("'',");
            sb.Append("'', ");
            sb.Append("'' ");
      

            // The fragment follows the select list with no separator. The list uses the aliases
            // con, cliente and agrupador, which are not declared here, so the fragment must supply
            // what comes after the select.
            if (!string.IsNullOrEmpty(where))
            {
                sb.Append(where);
            }

            // The date filter applies only when both dates are present. One missing date means no
            // date filter at all.
            if (!string.IsNullOrEmpty(fechaInicio) && !string.IsNullOrEmpty(fechaFin))
            {
                // Quotes are doubled because the dates go straight into string literals. Style 112
                // turns the closing date into yyyymmdd text, so the bounds must use that format,
                // e.g. '20240101' and '20241231'.
                var inicio = fechaInicio.Replace("'", "''");
                var fin = fechaFin.Replace("'", "''");
                // This case-sensitive search covers the whole query so far. If the fragment
                // contains " where ", the date condition is joined with " and " instead.
                if (sb.ToString().IndexOf(" where ") == -1)
                {
                    sb.Append(string.Format(" where convert(varchar,o.FechaEstimadaCierre,112) between '{0}' and '{1}'", inicio, fin));
                }
                else
                {
                    sb.Append(string.Format(" and convert(varchar,o.FechaEstimadaCierre,112) between '{0}' and '{1}'", inicio, fin));
                }
            }
            sb.Append(" order by o.Empresa.Clave, o.Sucursal.Clave ");

            parametros.Titulo = "SEGUIMIENTO DE OPORTUNIDADES";
            parametros.TipoReporte = "true";
            parametros.Entidad = "Forecast";
            parametros.Reporte = "Forecast";
            parametros.Hql = "";
            // The totales value goes to the report as text.
            parametros.ExtraParams = totales.ToString();
            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.OcultarEncabezados = false;
 
            System.Collections.Generic.IList<dynamic> lista = serviciosOportunidad.ObtenerOportunidadesForecast(sb.ToString());

            foreach (var row in lista)
            {

                // Only totales equal to 2 triggers three extra service calls per row.
                if (totales == 2)
                {
                    row.Llamadas = serviciosLlamada.ObtenerLlamadasPorEtapaOportunidad(row.Id, 0);
                    row.Reuniones = serviciosReunion.ObtenerReunionesPorEtapaOportunidad(row.Id, 0);
                    row.Tareas = serviciosTerea.ObtenerTareasPorEtapaOportunidad(row.Id, 0);
                }

                if (row.Consignado != null)

                    {
                         row.ConsignadoInfo = string.Format("{0} - Dirección: {1}", row.Consignado.Nombre, row.Consignado.Direccion.DireccionFormatoReporte);

                         // Each contact adds one line ending in CRLF to ContactosInfo.
                         if (row.Consignado.Contactos != null)
                         {
                             foreach (var contacto in row.Consignado.Contactos)
                             {
                                 var info = string.Format("{0} {1} {2} {3} {4}\r\n", contacto.Nombre, contacto.Correo, contacto.Celular, contacto.Tel_casa, contacto.Tel_trabajo);
                                 row.ContactosInfo += info;
                             }
                         }
                    }

                // Utilidad enters as a percentage and leaves as an amount. With decimal values,
                // Monto 1000 and Utilidad 20 give Costo 800 and Utilidad 200. Rows with zero or
                // negative values keep their original figures.
                if (row.Monto > 0 && row.Utilidad > 0)
                {
                    row.Costo = row.Monto - (row.Monto * (row.Utilidad / 100));
                    row.Utilidad = row.Monto - row.Costo;
                }
            }

            lista.GroupBy(P => P.EmpresaClave);
            lista.GroupBy(P => P.SucursalClave);
            lista.GroupBy(P => P.AgrupadorNombre);

            // Session.Add replaces any earlier value under the same key.
            Session.Add("ImpresionParametros", parametros);
            Session.Add("ImpresionListObject", lista);

            
            return new JsonDataResult("{success:true}");
        }
        #endregion
      
    }
}

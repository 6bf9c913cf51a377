// The receivables prints whose screens (015 CuentasPorCobrar) send their parameters by position: the income of the
// period by line (IngresosdelPerdiodoCxC) and the paid documents still with a balance (FacturasConSaldo), through
// ServiciosMovimientoCXC, left in the session for Reportes/Visualizador.
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        /// <summary>The screen's array as the action receives it: its items, or the one string they were joined into with '|'.</summary>
        private static string[] Posiciones(string[] parametros)
        {
            return parametros.Length == 1 ? parametros[0].Split('|') : parametros;
        }

        /// <summary>
        /// The income of the period (as CuentasPorPagar/GuardarParametrosEgresosSL for the payables): from [0] to [1]
        /// (dd/MM/yyyy; [1] may be empty), accumulated [2] (1 week, 2 month, 3 year), title [3], the filter [5], the lines
        /// [10] ('*' between conditions), headings hidden [11], line [12] and subline [13]; report "INGRESO PERIODO".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosIngresosSL(string[] parametrosSL)
        {
            string[] p = Posiciones(parametrosSL);
            string fechaFin = p[1];
            string lineas = p[10].Replace('*', ',');
            Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = p[3],
                TipoReporte = "true",
                Entidad = "INGRESO PERIODO",
                Hql = "",
                IsTotalesDetalles = "",
                OcultarEncabezados = bool.Parse(p[11]),
                NombrePantalla = "",
                NumeroCeros = "",
                Rango = "Del " + p[0] + (fechaFin == "" ? "" : " al " + fechaFin),
                ExtraParams = p[2] + "|" + fechaFin + "|" + p[4]
            });
            IServiciosLinea serviciosLinea = (IServiciosLinea)ContextRegistry.GetContext().GetObject("ServiciosLinea");
            IList<Linea> listaLineas = serviciosLinea.ObtenerLineasReporte(lineas != "" ? " where " + lineas : "");
            Session.Add("ImpresionListObject", new List<object>(ServiciosEstadoCuenta().ObtenerIngresosPeriodo(listaLineas, p[0], fechaFin, p[5], int.Parse(p[2]),
                p.Length > 12 ? p[12] : "", p.Length > 13 ? p[13] : "").Cast<object>()));
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// The documents paid by customer payments that still keep a balance, issued from [1] to [2] (dd/MM/yyyy), title
        /// [0], content [3] (2 each document), order [4] (the screen's columns for 1 and 2; 3 customer and date, 5 concept,
        /// 6 payment method), a page a branch [8], the filter [9] (on mpd, mp, c, cxc, metp); report FacturasConSaldo.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosFacturasConSaldo(string[] parametrosSL)
        {
            string[] p = Posiciones(parametrosSL);
            string orden;
            switch (p[4])
            {
                case "3": orden = "c.nombre,mpd.fechaEmision,mpd.serie,mpd.folio"; break;
                case "5": orden = "mp.idConcepto,mpd.serie,mpd.folio"; break;
                case "6": orden = "metp.nombre,c.nombre,mpd.serie,mpd.folio"; break;
                default: orden = p[4]; break;
            }
            List<rptFacturasConSaldoEnt> lista = ServiciosEstadoCuenta().ObtenerFacturasConSaldo(p[1], p[2], p[9] ?? "", " order by e.clave,s.clave," + orden, p[3] == "2");
            Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = p[0],
                TipoReporte = "true",
                Entidad = "FacturasConSaldo",
                Hql = "",
                IsTotalesDetalles = "",
                OcultarEncabezados = false,
                NombrePantalla = "",
                NumeroCeros = "",
                Rango = p[10],
                ExtraParams = p[3] + "|3|" + p[8].ToLower()
            });
            Session.Add("ImpresionListObject", lista);
            return new JsonDataResult("{success:true}");
        }
    }
}

using System;
using System.Collections.Generic;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorPagarController
    {
        /// <summary>
        /// The payables movements verifier (VerificadorMovimientosCuentasXPagar): its values joined by '|' (title, from and
        /// to as yyyy/MM/dd, content 1 totals / 2 detail, order, account grouping, company-branch grouping, page breaks by
        /// account and by company-branch, the filters' "from VerificaMovtosCxP where ...", the range text, ..., national
        /// currency); the movements' lines go to the session for Reportes/Visualizador (MovimientoCXPDetalle, VERIFICADOR
        /// DE MOVIMIENTOS: rptMovimientosCxp).
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosVerificadorMovimientosCXPSL(string parametrosSL)
        {
            string[] parametros = parametrosSL.Split('|');
            var entParametr = new ParametrosReporteDTO
            {
                Titulo = parametros[0],
                TipoReporte = "true",
                Entidad = "MovimientoCXPDetalle",
                Hql = "",
                IsTotalesDetalles = parametros[3] == "1" ? "true" : "false",
                NombrePantalla = "",
                NumeroCeros = "",
                OcultarEncabezados = bool.Parse(parametros[12]),
                Seleccion = parametros[4] + "|" + parametros[5] + "|" + parametros[6] + "|" + parametros[7] + "|" + parametros[8],
                Reporte = "VERIFICADOR DE MOVIMIENTOS",
                Rango = parametros[10]
            };
            // The groups first (company and branch, account), then the order chosen; the screen's orders copied from the
            // receivables' verifier name its aliases (mc, mcd, c), the payables' query names m, md and p.
            var orden = new List<string>();
            if (parametros[6].ToUpper() != "NINGUNO")
                orden.Add(parametros[6]);
            if (parametros[5].ToUpper() != "NINGUNO")
                orden.Add(parametros[5]);
            orden.Add(parametros[4].Replace("mcd.", "md.").Replace("mc.", "m.").Replace("c.Nombre", "p.Nombre"));
            var servicio = (IServiciosMovimientoCXP)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXP");
            IList<RptVerificadorCXPEnt> lista = servicio.ObtenerMovimientosCxpVerificador(DateTime.Parse(parametros[1]).ToString("dd/MM/yyyy"),
                DateTime.Parse(parametros[2]).ToString("dd/MM/yyyy"), DondeDeFiltros(parametros[9]), " order by " + string.Join(",", orden), bool.Parse(parametros[13]));
            return ParaImprimir(lista, entParametr);
        }

        /// <summary>
        /// The prompt payment discounts print (ComprobanteProntoPago): title, date (dd/MM/yyyy), order, company-branch
        /// grouping, page break and the filters' "from VerificaMovtosCxP where ...", joined by '|'; the invoices whose prompt
        /// payment date is not past and that still have a balance go to the session for Reportes/Visualizador (rptProntoPago).
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosProntoPagoCXPSL(string parametrosSL)
        {
            string[] parametros = parametrosSL.Split('|');
            var entParametr = new ParametrosReporteDTO
            {
                Titulo = parametros[0],
                TipoReporte = "true",
                Entidad = "ProntoPago",
                Hql = "",
                NombrePantalla = "",
                NumeroCeros = "",
                ExtraParams = parametros[2] + "|" + parametros[3] + "|" + parametros[4],
                Rango = "Al " + parametros[1]
            };
            string orden = " order by " + (parametros[3].ToUpper() != "NINGUNO" ? parametros[3] + "," : "") + parametros[2];
            var servicio = (IServiciosMovimientoCXP)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXP");
            IList<rptProntoPagos> lista = servicio.ObtenerMovimientosVencidosPorVencer(DondeDeFiltros(parametros[5]), orden, DateTime.Parse(parametros[1]).ToString("yyyyMMdd"));
            return ParaImprimir(lista, entParametr);
        }

        /// <summary>The generic filter's "from VerificaMovtosCxP where (...)": the where that the payables queries take.</summary>
        private static string DondeDeFiltros(string filtros)
        {
            int donde = filtros.IndexOf(" where ", StringComparison.OrdinalIgnoreCase);
            return donde < 0 ? "" : filtros.Substring(donde);
        }

        /// <summary>Leaves the rows and the report's parameters in the session for Reportes/Visualizador.</summary>
        private ActionResult ParaImprimir(object lista, ParametrosReporteDTO parametros)
        {
            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", parametros);
            return new JsonDataResult("{success:true}");
        }
    }
}

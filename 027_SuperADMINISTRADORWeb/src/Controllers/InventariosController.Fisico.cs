using System;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The physical counts verifier (015 VerificadordeMovimientosdeInventarioFisico), the print of a count, the listing
    /// for taking a count (015 ListadoParaTomadeInventarioFisico).
    /// </summary>
    public partial class InventariosController
    {
        /// <summary>
        /// Keeps in the session the report (key MovimientoInventarioFisicoDetalle) of the count lines of the period that
        /// parametrosSL selects, by position: 0 name, 1 and 2 dates, 3 content (1 totals), 4 first order, 5 and 6 the
        /// account and company/branch orders ("ninguno" for none), 8 and 9 page breaks, 10 the filters' where, 11 the
        /// dates' text, 13 rounding, 16 break by folio, 17 the line levels, 18 uncounted articles with stock, 19 the
        /// optional filters, 23 the decimals.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosVerificadorMovimientosInventarioFisicoSL(string parametrosSL)
        {
            string[] p = parametrosSL.Split('|');
            string orden = " order by ";
            foreach (string campos in new[] { p[6], p[5] })
            {
                if (!string.Equals(campos, "ninguno", StringComparison.OrdinalIgnoreCase))
                {
                    orden += campos + ",";
                }
            }
            orden += p[4];

            var parametros = new ParametrosReporteDTO
            {
                Titulo = p[0] + p[11],
                TipoReporte = "true",
                Entidad = "MovimientoInventarioFisicoDetalle",
                Reporte = "VERIFICADOR DE CAPTURAS DE INVENTARIO FISICO " + p[11],
                Hql = "",
                IsTotalesDetalles = p[3] == "1" ? "true" : "false",
                NombrePantalla = "",
                NumeroCeros = "",
                Seleccion = p[4] + "|" + p[8] + "|" + p[9] + "|" + p[5] + "|" + p[6] + "|" + p[16] + "|" + p[13] + "|" + p[23],
            };

            IServiciosMovimientosInventarioFisico servicio = (IServiciosMovimientosInventarioFisico)ContextRegistry.GetContext().GetObject("ServiciosMovimientosInventarioFisico");
            var lista = servicio.ObtenerMovimientosInventarioFisicoVerificador(p[1], p[2], p[10], orden, bool.Parse(p[18]), p[17], p[19], bool.Parse(p[13]));
            if (lista.Count == 0)
            {
                return new JsonDataResult("succes:false");
            }
            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", parametros);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Keeps in the session the listing for taking a physical count (report rptListadoParaTomaInventarioFisico, or
        /// its special format) of parametrosSL, by position: 0 title, 1 to 3 company, branch and account keys, 4 the five
        /// line levels (a~b~c~d~e), 6 article keys, 7 to 10 page breaks by line, account, company and branch, 12 no stock
        /// and cost, 13 to 15 orders, 16 categories, 17 supplier, 18 only the branch's articles, 19 special format, 20 only
        /// articles with stock, 21 bar codes, 22 long descriptions.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarImpresiondeListadoParaTomadeInventarioFisico(string[] parametrosSL)
        {
            string[] p = parametrosSL;
            var produccion = new ProduccionController();
            int empresa = int.Parse(sm.idEmpresa.ToString()), sucursal = int.Parse(sm.idSucursal.ToString());
            IServiciosArticuloCosteo servicio = (IServiciosArticuloCosteo)ContextRegistry.GetContext().GetObject("ServiciosArticuloCosteo");
            var lista = servicio.ObtenerListadoParaTomadeInventarioFisicoConExistenciayCostoPorParametros(0, produccion.ExtraeClaves(p[1], 1), produccion.ExtraeClaves(p[2], 2),
                produccion.ExtraeClaves(p[3], 3), p[4], p[5], ExtraeClaves(p[6], 4, empresa, sucursal), p[16], int.Parse(p[13]), int.Parse(p[14]), int.Parse(p[15]), p[17],
                bool.Parse(p[18]), bool.Parse(p[20]));
            var parametros = new ParametrosReporteDTO
            {
                Titulo = p[0],
                TipoReporte = "true",
                Entidad = bool.Parse(p[19]) ? "ArticuloConteoFisico" : "ListadoParaTomaInventarioFisico",
                Reporte = p[0],
                Hql = "",
                IsTotalesDetalles = "true",
                NombrePantalla = "",
                NumeroCeros = "",
                // As the audit listings send them: 0 to 3 the page breaks, 5 no stock and cost, 6 to 8 the orders, 10 bar
                // codes, 11 long descriptions.
                ExtraParams = string.Join("|", p[7], p[8], p[9], p[10], "true", p[12], p[13], p[14], p[15], "", p[21], p[22]),
            };
            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", parametros);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Undoes the application of a count (015 CapturadeInventarioFisico): the adjustments with serie and folio of the
        /// company, branch and account keys on the application day fecha (yyyyMMdd) go, and the count is no longer
        /// applied. Answers the service's text ("Ocurrio un Error..." on failure).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AnularAplicaciondeInventarioFisico(int empresa, int sucursal, string fecha, string serie, int folio, bool esGlobal, int cuentaInv)
        {
            IServiciosMovimientosInventarioFisico servicio = (IServiciosMovimientosInventarioFisico)ContextRegistry.GetContext().GetObject("ServiciosMovimientosInventarioFisico");
            return new JsonDataResult(servicio.DesAplicarInventarioFisico(empresa, sucursal, fecha, serie, folio.ToString(), esGlobal, cuentaInv));
        }
    }
}

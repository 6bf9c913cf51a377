/*
 * Builds a monthly balance sheet grouped by SAT grouping code and leaves it in session for a later
 * print request. The request carries company, year and month as Base64-encoded JSON. Per-account
 * balances for that month are summed onto their SAT codes, with the sign set by code range. Code
 * 305 receives the net of codes between 400 and 800, and parent codes then add up their dotted
 * children. Codes below 400 with a non-zero balance are kept and stored with the report settings
 * under a session key, and the method returns only a success flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {

        #region Agrupador SAT

        /// <summary>
        /// Turns the encoded month selection into SAT balance-sheet rows and saves them under
        /// Session["ImpresionParametros"] instead of returning them.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerBalanceCodigoSAT(string objParametros)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCapturaPoliza servCP = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");
            IServiciosCodigoAgrupadorSATCuentaContable servCodSAT = (IServiciosCodigoAgrupadorSATCuentaContable)ctx.GetObject("ServiciosCodigoAgrupadorSATCuentaContable");
            GenerarXMLBalanzaMensual balanzaMensual = (GenerarXMLBalanzaMensual)JsonManager.ConvertJsonToObject(typeof(GenerarXMLBalanzaMensual), EncryptionHelper.Base64Decode(objParametros));

            // Every Clave must parse as a decimal, dotted sub-codes included, or the ordering
            // throws.
            List<CodigoAgrupadorSATCuentaContable> lst = servCodSAT.FindAll().OrderBy(f => Convert.ToDecimal(f.Clave)).ToList();
            DateTime dtInicio = new DateTime(balanzaMensual.Anio, balanzaMensual.Mes, 1);
            // The range covers the whole month, so a February in a leap year ends on day 29.
            DateTime dtFin = new DateTime(balanzaMensual.Anio, balanzaMensual.Mes, DateTime.DaysInMonth(balanzaMensual.Anio, balanzaMensual.Mes));
            rptRelacionesAnaliticasUI reporteParam = new rptRelacionesAnaliticasUI()
            {
                Contenido = 1,
                FechaInicio = dtInicio,
                FechaFin = dtFin,
                StrWhere = string.Format(" and emp.id={0} ", Convert.ToInt64(balanzaMensual.Empresa))
            };

            List<RelacionAnaliticaContabilidad> relACCs = servCP.ObtenerRelacionesAnaliticasCentroCosto(reporteParam);
            // Rows with no SAT code are dropped before matching.
            relACCs = relACCs.Where(f => f.CodigoSAT != null && f.CodigoSAT != "").OrderBy(f => Convert.ToDecimal(f.CodigoSAT)).ToList();

            decimal deCodigoSAT = 0;
            decimal totalActivo = 0;

            foreach (var item in lst)
            {
                deCodigoSAT = Convert.ToDecimal(item.Clave);
                // Codes with no matching account row keep whatever balances they already carried.
                if (relACCs.Where(f => f.CodigoSAT == item.Clave).ToList().Count > 0)
                {
                    // Nature "1" rows feed the debtor total and nature "2" rows the creditor
                    // total. Rows with any other nature count in neither.
                    item.SaldoFinalDeudor = relACCs.Where(f => f.CodigoSAT == item.Clave && f.CuentaContableNaturaleza == "1").Sum(f => f.SaldoActual);
                    item.SaldoFinalAcreedor = relACCs.Where(f => f.CodigoSAT == item.Clave && f.CuentaContableNaturaleza == "2").Sum(f => f.SaldoActual);

                    AgregarRubroSAT(item);

                    // Bounds are exclusive, so codes exactly 150, 200, 250, 300 or 400 match no
                    // range and keep SaldoFinal unset here.
                    if (deCodigoSAT > 101 && deCodigoSAT < 150)
                    {
                        item.SaldoFinal = item.SaldoFinalDeudor - item.SaldoFinalAcreedor;
                        item.SaldoFinalTotales = item.SaldoFinal;
                    }
                    if (deCodigoSAT > 150 && deCodigoSAT < 200)
                    {
                        item.SaldoFinal = item.SaldoFinalDeudor - item.SaldoFinalAcreedor;
                        item.SaldoFinalTotales = item.SaldoFinal;
                    }
                    // From 200 up to 400 the balance is creditor minus debtor and is also copied
                    // to SaldoFinalPC.
                    if (deCodigoSAT > 200 && deCodigoSAT < 250)
                    {
                        item.SaldoFinal = item.SaldoFinalAcreedor - item.SaldoFinalDeudor;
                        item.SaldoFinalTotales = item.SaldoFinal;
                        item.SaldoFinalPC = item.SaldoFinal;
                    }
                    if (deCodigoSAT > 250 && deCodigoSAT < 300)
                    {
                        item.SaldoFinal = item.SaldoFinalAcreedor - item.SaldoFinalDeudor;
                        item.SaldoFinalTotales = item.SaldoFinal;
                        item.SaldoFinalPC = item.SaldoFinal;
                    }
                    if (deCodigoSAT > 300 && deCodigoSAT < 400)
                    {
                        item.SaldoFinal = item.SaldoFinalAcreedor - item.SaldoFinalDeudor;
                        item.SaldoFinalTotales = item.SaldoFinal;
                        item.SaldoFinalPC = item.SaldoFinal;
                    }
                    // Codes between 400 and 800 are not reported themselves. Their creditor minus
                    // debtor adds to totalActivo, so creditor 1000 and debtor 400 add 600.
                    if (deCodigoSAT > 400 && deCodigoSAT < 800)
                    {
                        totalActivo += item.SaldoFinalAcreedor - item.SaldoFinalDeudor;
                    }
                }
            }


            // Code 305 always takes totalActivo, replacing anything the 300–400 branch set for it.
            if (lst.Where(f => f.Clave == "305").ToList().Count > 0)
            {
                CodigoAgrupadorSATCuentaContable itemtmp = lst.Where(f => f.Clave == "305").ToList()[0];
                AgregarRubroSAT(itemtmp);
                itemtmp.SaldoFinal = totalActivo;
                itemtmp.SaldoFinalTotales = itemtmp.SaldoFinal;
                itemtmp.SaldoFinalPC = itemtmp.SaldoFinal;
            }

            // This pass runs after 305 is set, so its parent code includes that total.
            foreach (var item in lst)
            {
                if (!item.Clave.Contains(".") &
                    item.Clave != "100" &
                    item.Clave != "200" &
                    item.Clave != "300" &
                    item.Clave != "400" &
                    item.Clave != "500" &
                    item.Clave != "600" &
                    item.Clave != "700" &
                    item.Clave != "800" &
                    item.Clave != "900")
                {
                    AgregarRubroSAT(item);
                    // Children are matched by containing the parent code plus a dot and are added
                    // to the parent's own balance. For "102" with children at 500 and 300,
                    // SaldoFinal grows by 800.
                    item.SaldoFinal += lst.Where(f => f.Clave.Contains(item.Clave + ".")).Sum(f => f.SaldoFinal);
                }

            }
            // Only codes below 400 with a non-zero balance remain, so the 400–800 rows count only
            // through code 305.
            lst = lst.Where(f =>
                (
                f.SaldoFinal != 0 &&
                Convert.ToDecimal(f.Clave) < 400
                )).OrderBy(f => Convert.ToDecimal(f.Clave)).ToList();

            ParametrosReporteDTO reporteParametros = new ParametrosReporteDTO();
            // The title and Rango use the last day of the month padded to two digits.
            reporteParametros.Titulo = "BALANCE GENERAL POR AGRUPADOR SAT " + string.Format("AL {0} DE {1} DEL {2}", dtFin.Day.ToString("0#"), Tools.ObtenerMesNombre(dtFin.Month, true), dtFin.Year);
            reporteParametros.TipoReporte = "true";
            reporteParametros.Entidad = "rptBalanceSAT";
            reporteParametros.Hql = "";
            reporteParametros.OcultarEncabezados = false;
            reporteParametros.IsTotalesDetalles = "1";
            reporteParametros.NombrePantalla = "";
            reporteParametros.NumeroCeros = "";
            // The original selection is stored back as JSON alongside the rows.
            reporteParametros.Seleccion = JsonManager.ConvertObjectToJSON(balanzaMensual, null);
            reporteParametros.Rango = string.Format("AL {0} DE {1} DEL {2}", dtFin.Day.ToString("0#"), Tools.ObtenerMesNombre(dtFin.Month, true), dtFin.Year);
            reporteParametros.ListObject = lst;
            // The report data goes to session, not the response, so a later request must read this
            // key.
            Session["ImpresionParametros"] = reporteParametros;
            return new JsonDataResult("{success:true}");
        }

        #endregion
    }
}

using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The treasury's prints whose parameters the screens send before Reportes/Visualizador.</summary>
    public partial class TesoreriaController
    {
        /// <summary>The treasury journal (DiariodeTesoreria): parametrosSL is the screen's '|'-joined array.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosDiarioTesoreriaSL(string parametrosSL)
        {
            ((IServiciosCheque)ContextRegistry.GetContext().GetObject("ServiciosCheque")).ObtenerDiarioTesoreriaSL(parametrosSL);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>The treasury movements' verifier (VerificadorMovimientosTesoreria): parametrosSL is the screen's '|'-joined array.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosVerificadorMovimientosTesoreria(string parametrosSL)
        {
            ((IServiciosMovimientoTesoreria)ContextRegistry.GetContext().GetObject("ServiciosMovimientoTesoreria")).ObtenerVerificadorMovimientosTesoreriaSL(parametrosSL);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>The cheque verifier (VerificadordeCheques): strObjParametros is Base64 JSON of its choices.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVerificadorCheques(string strObjParametros)
        {
            var parametros = (Core.rptVerificadorComprobantesTesoreria)JsonManager.ConvertJsonToObject(typeof(Core.rptVerificadorComprobantesTesoreria),
                VelleLio.Base.Security.EncryptionHelper.Base64Decode(strObjParametros));
            ((IServiciosCheque)ContextRegistry.GetContext().GetObject("ServiciosCheque")).ObtenerVerificadorChequesSL(parametros);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// The petty-cash verifier (VerificadorCajaChica, and the capture's print of its day): parametrosSL is the
        /// screen's '|'-joined array (0 title, 1 and 2 the dates yyyyMMdd, 3 content: 1 lines, 4 the ordering, 5 the
        /// company/branch break, 7 the filter, 8 the range's text, 9 authorized); printed by rptVerificadorCajaChica.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosVerificadorCajaChica(string parametrosSL)
        {
            string[] p = parametrosSL.Split('|');
            var filas = ServiciosCaja.ObtenerVerificadorCajaChica(p[1], p[2], p[7], p[4], p[3] == "1", p.Length > 9 ? p[9] : "");
            Session["ImpresionParametros"] = new Core.ParametrosReporteDTO
            {
                Titulo = p[0].ToUpper(), TipoReporte = "true", Entidad = "rptVerificadorCajaChica", Hql = "", OcultarEncabezados = false,
                IsTotalesDetalles = p[3], NombrePantalla = "", NumeroCeros = "", ExtraParams = p[3] + "|" + p[6] + "|" + p[4] + "|" + p[5], Rango = p[8], ListObject = filas
            };
            return new JsonDataResult("{success:true}");
        }
    }
}

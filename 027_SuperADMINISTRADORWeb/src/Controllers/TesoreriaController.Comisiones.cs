using System.Collections;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The bank fees' screen (ComisionesBancarias): a fee found by its key; the settings that the fees', cheques' and
    /// payment programmes' screens read by position.
    /// </summary>
    public partial class TesoreriaController
    {
        /// <summary>The fee of the company's branch with that key, as JSON (Id 0 when there is none).</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarComision(int idEmpresa, int idSucursal, int clave)
        {
            var servicios = (IServiciosComisionBancaria)ContextRegistry.GetContext().GetObject("ServiciosComisionBancaria");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.BuscarComision(idEmpresa, idSucursal, clave)));
        }

        /// <summary>
        /// The settings of the company's branch that the fees', interests' and vouchers' screens read, "two treasury
        /// records|rate kind|supplier id|treasury account id": DiversosComisionesDosRegistrosTesoreria (false when not
        /// set), DiversosComisionesTipoTasa (1, as the screen starts), DiversosComisionesProveedor and
        /// DiversosComisionesCuentaTesoreria (the supplier and treasury account a new fee proposes; 0 none).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionesComisiones(int iEmpresa, int iSucursal)
        {
            Hashtable conf = ((IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos")).ObtenerDiversos(iEmpresa, iSucursal);
            return Diversos(iEmpresa, iSucursal, "DiversosComisionesDosRegistrosTesoreria", "false", "DiversosComisionesTipoTasa", "1",
                "DiversosComisionesProveedor", "0", "DiversosComisionesCuentaTesoreria", "0");
        }

        /// <summary>The values of the settings (each name followed by its default) of the company's branch, joined by '|'.</summary>
        static ActionResult Diversos(int iEmpresa, int iSucursal, params string[] camposYOmisiones)
        {
            Hashtable conf = ((IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos")).ObtenerDiversos(iEmpresa, iSucursal);
            var valores = new string[camposYOmisiones.Length / 2];
            for (int i = 0; i < valores.Length; i++)
                valores[i] = Diverso(conf, camposYOmisiones[2 * i], camposYOmisiones[2 * i + 1]);
            return Respuesta(string.Join("|", valores));
        }

        /// <summary>
        /// The cheque screen's 29 settings, in the order it reads them: the replenishment's currency, concept and
        /// supplier key; the payables account and concept; whether the entry takes the last number; the expense's
        /// currency and concept; the origin/destination combo; no consolidation; the alerts and what the screen hides;
        /// monthly numbering (DiversosChequesConsecutivoMensual) and the saved year's entry (...PolizaEjercicioGuardar),
        /// which the cheque's save reads too; the least number of vouchers; the filter by cheque kind; the beneficiary.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionesCheque(int iEmpresa, int iSucursal)
        {
            return Diversos(iEmpresa, iSucursal,
            "DiversosChequesReposicionMoneda", "0",
            "DiversosChequesReposicionConcepto", "0",
            "DiversosChequesReposicionProveedor", "",
            "DiversosChequesCuentaCXP", "0",
            "DiversosChequesConceptoAplicaCXP", "0",
            "DiversosChequesUltimoNumeroPoliza", "false",
            "DiversosChequesGastoMoneda", "0",
            "DiversosChequesGastoConcepto", "0",
            "DiversosChequesOrigenDestino", "false",
            "DiversosChequesNoConsolidado", "false",
            "DiversosChequesAlertaPagoVariasEmpresas", "false",
            "DiversosChequesPolizaEjercicioGuardar", "false",
            "DiversosChequesNoAlertaSinSaldo", "false",
            "DiversosChequesNoTxt", "false",
            "DiversosChequesOcultarEtiqPagoGastos", "false",
            "DiversosChequesOcultarEtiqRepCajaChica", "false",
            "DiversosChequesOcultarEtiqPagosProgramados", "false",
            "DiversosChequesOcultarTipo", "false",
            "DiversosChequesOcultarVerAnticipos", "false",
            "DiversosChequesOcultarImpVariosCheques", "false",
            "DiversosChequesOcultarDatosParaDiot", "false",
            "DiversosChequesConsecutivoMensual", "false",
            "DiversosChequesNoMostrarNoSeleccionFactura", "false",
            "DiversosChequesNoBuscarComprobantesCXP", "false",
            "DiversosChequesAlertarVariasHojas", "false",
            "DiversosChequesVerificarComprobantes", "false",
            "DiversosChequesNoComprobantesMinimo", "0",
            "DiversosChequesFiltrarDetallePorTipoCheque", "false",
            "DiversosChequesOcultarIndicarNomBeneficiario", "false");
        }

        /// <summary>The payment programme's settings: the payment kind it proposes (DiversosProgramacionChequeTipoPago; 0 none).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguracionesProgramacionCheque(int iEmpresa, int iSucursal)
        {
            return Diversos(iEmpresa, iSucursal, "DiversosProgramacionChequeTipoPago", "0");
        }
    }
}

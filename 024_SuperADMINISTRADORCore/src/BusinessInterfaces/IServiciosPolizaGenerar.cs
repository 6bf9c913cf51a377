/*
 * Declares services over PolizaGenerar entities keyed by int. The IList<Poliza> that the
 * GenerarPoliza family returns is the type GenerarPolizaLayout takes, together with the same
 * rptGenerarPolizaBaseUI parameters.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosPolizaGenerar : IGenericServices<PolizaGenerar, int>
    {
        string PolizaGenerarNombre(int idPoliza);

        PolizaGenerar ObtenerPolizaGenerar(int idPoliza);

        void EliminarPolizasDetalle(int idPoliza);

        /// <summary>
        /// Only _parametros is required: exportar defaults to true, contPolizas to 0, _parametrosUI
        /// to null and ConsecutivoPoliza to 1. The three specialised variants below require
        /// _parametrosUI.
        /// </summary>
        IList<Poliza> GenerarPoliza(rptGenerarPolizaBaseUI _parametros, bool exportar = true, int contPolizas = 0, rptGenerarPolizaUI _parametrosUI = null, int ConsecutivoPoliza=1);

        IList<Poliza> GenerarPolizaGastos(rptGenerarPolizaBaseUI _parametros, rptGenerarPolizaUI _parametrosUI);

        IList<Poliza> GenerarPolizaComisionesBancarias(rptGenerarPolizaBaseUI _parametros, rptGenerarPolizaUI _parametrosUI);

        IList<Poliza> GenerarPolizaComplementoCombustibles(rptGenerarPolizaBaseUI _parametros, rptGenerarPolizaUI _parametrosUI);

        string GenerarPolizaLayout(IList<Poliza> polizas, rptGenerarPolizaBaseUI _parametros);

        string GenerarPolizaCostoVentasLayout(IList<ArticuloCostoVentaAcumulado> listaCostos, string fechaPoliza);

        List<ItemNivel> ObtenerItemsNivel(bool esCheque);

        void GuardarBitacora(CapturaPoliza cp, rptGenerarPolizaBaseUI parametros, rptGenerarPolizaUI _parametrosUI, PolizaGenerar poliza = null);
    }
}

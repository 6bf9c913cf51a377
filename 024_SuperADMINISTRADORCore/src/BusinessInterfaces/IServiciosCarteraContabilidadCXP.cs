/*
 * Declares the contract for CarteraContabilidadCXP services keyed by Int64. It adds the amount
 * paid on one supplier invoice, table locking, removal of automatic cartera records with no
 * poliza, and three antiguedad de saldos reports that take the same UI parameter object and return
 * void.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCarteraContabilidadCXP : IGenericServices<CarteraContabilidadCXP, Int64>
    {
        decimal ObtenerImportePagadoFactura(int idEmpresa, int idSucusal, int idProveedor, string factura);
        void BloquearTablas();
        void EliminarCarteraAutomaticaSinPoliza();
        void ObtenerAntiguedadSaldos(rptContabilidadAntiguedadSaldosUI parametros);
        void ObtenerAntiguedadSaldosDetalle(rptContabilidadAntiguedadSaldosUI parametros);
        void ObtenerAntiguedadSaldosProntoPago(rptContabilidadAntiguedadSaldosUI parametros);
    }
}

/*
 * Extends the fiscal document save flow for payments: after the base post-save work runs, it sets
 * the document's status from seven validity flags on _oDatosExternos.
 */
using VelleLio.CFD.Utils;
using VelleLio.CFD.Core;

namespace VelleLio.CFD.Documentos
{
    public class Pago : ComprobanteFiscalBase
    {
        protected override void PreGuardaDocumento()
        {
            base.PreGuardaDocumento();
        }

        /// <summary>
        /// The status is Vigente with "OK" only when all seven checks are true; a single false flag
        /// marks the document Rechazado. CambiarEstatus receives the class's _sqlTrans object.
        /// </summary>
        protected override void PostGuardaDocumento()
        {
            base.PostGuardaDocumento();
            if (_oDatosExternos.TieneCadenaOriginalValida && _oDatosExternos.TieneCertificadoValido && _oDatosExternos.TieneEncabezadoValido && _oDatosExternos.TieneEstandarCodificacionValida && _oDatosExternos.TieneEstructuraValida && _oDatosExternos.TieneFechaCertificadoValida && _oDatosExternos.TieneSerieFolioValido)
            {
                CambiarEstatus(_oComprobante.Id, EstatusDoc.Vigente, "OK", _oDatosExternos, _sqlTrans);
            }
            else
            {
                CambiarEstatus(_oComprobante.Id, EstatusDoc.Rechazado, "Documento rechazado.", _oDatosExternos, _sqlTrans);
            }
        }
    }
}

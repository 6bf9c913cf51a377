/*
 * Transfer document type. After the base save, it sets the status to Vigente when all validation
 * flags pass and to Rechazado otherwise.
 */
using VelleLio.CFD.Core;


namespace VelleLio.CFD.Documentos
{
    public class Traslado : ComprobanteFiscalBase
    {

        #region Construccion

        protected override void PreGuardaDocumento()
        {
            base.PreGuardaDocumento();
        }

        protected override void PostGuardaDocumento()
        {
            base.PostGuardaDocumento();

            // All seven flags must be true; any single false one rejects the document, and the
            // status change uses the save's _sqlTrans.
            if (_oDatosExternos.TieneCadenaOriginalValida && _oDatosExternos.TieneCertificadoValido &&
                _oDatosExternos.TieneEncabezadoValido && 
                _oDatosExternos.TieneEstandarCodificacionValida && _oDatosExternos.TieneEstructuraValida &&
                _oDatosExternos.TieneFechaCertificadoValida && _oDatosExternos.TieneSerieFolioValido)
            {
                CambiarEstatus(_oComprobante.Id, EstatusDoc.Vigente, "OK", _oDatosExternos, _sqlTrans);
            }
            else
            {
                CambiarEstatus(_oComprobante.Id, EstatusDoc.Rechazado, "Documento rechazado.", _oDatosExternos, _sqlTrans);
            }
        }

        #endregion


    }
}

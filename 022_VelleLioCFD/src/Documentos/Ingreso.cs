/*
 * Income document type. After the base class saves it, the document is marked Vigente when every
 * validation flag in _oDatosExternos is true and Rechazado otherwise.
 */
using VelleLio.CFD.Core;


namespace VelleLio.CFD.Documentos
{
    public class Ingreso : ComprobanteFiscalBase
    {

        #region Construccion

        protected override void PreGuardaDocumento()
        {
            // Adds nothing to the base pre-save step.
            base.PreGuardaDocumento();            
        }

        protected override void PostGuardaDocumento()
        {
            base.PostGuardaDocumento();



            // All seven checks must pass, and a single false flag rejects the document; the status
            // change runs in the same _sqlTrans as the save.
            if (_oDatosExternos.TieneCadenaOriginalValida && _oDatosExternos.TieneCertificadoValido &&
                _oDatosExternos.TieneEncabezadoValido && 
                _oDatosExternos.TieneEstandarCodificacionValida && _oDatosExternos.TieneEstructuraValida &&
                _oDatosExternos.TieneFechaCertificadoValida && _oDatosExternos.TieneSerieFolioValido)
            {

                CambiarEstatus(_oComprobante.Id, EstatusDoc.Vigente, "OK", 
                     _oDatosExternos, _sqlTrans);
            }
            else
            {                
                CambiarEstatus(_oComprobante.Id, EstatusDoc.Rechazado, "Documento rechazado.",
                               _oDatosExternos, _sqlTrans);
            }
        }
        #endregion
        


    }
}

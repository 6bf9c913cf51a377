


/*
 * Hooks the save steps of ComprobanteFiscalBase for this document type. The pre-save hook only
 * defers to the base. The post-save hook first lets the base finish, then sets the stored
 * document's status from seven validation flags.
 */
namespace VelleLio.CFD.Documentos
{
    public class Egreso : ComprobanteFiscalBase
    {

        protected override void PreGuardaDocumento()
        {
            base.PreGuardaDocumento();
        }


        protected override void PostGuardaDocumento()
        {
            base.PostGuardaDocumento();

            // All seven flags must be true to get Vigente with message OK; any single false flag
            // gives Rechazado. Both calls pass the same _oDatosExternos and the shared _sqlTrans
            // field.
            if (_oDatosExternos.TieneCadenaOriginalValida
                    && _oDatosExternos.TieneCertificadoValido
                    && _oDatosExternos.TieneEncabezadoValido
                    && _oDatosExternos.TieneEstandarCodificacionValida
                    && _oDatosExternos.TieneEstructuraValida
                    && _oDatosExternos.TieneFechaCertificadoValida
                    && _oDatosExternos.TieneSerieFolioValido)
            {
                DocumentoBase.CambiarEstatus(_oComprobante.Id, EstatusDoc.Vigente, "OK", _oDatosExternos, _sqlTrans);
            }
            else
            {
                DocumentoBase.CambiarEstatus(_oComprobante.Id, EstatusDoc.Rechazado, "Documento rechazado.", _oDatosExternos, _sqlTrans);
            }
        }

    }
}

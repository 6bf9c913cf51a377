using System.Collections;

namespace VelleLio.CFD
{
    /// <summary>
    /// Clase que mantiene los valores que identifican la validez de un Documento
    /// </summary>
    public class DatosExternos : Hashtable
    {
        /// <summary>
        /// Devuelve true si el archivos trae una firma digital.
        /// </summary>
        public bool TieneFirma { get { return ContainsKey("Firma"); } }
        /// <summary>
        /// Devuelve true si el XML no contiene errores
        /// </summary>
        public bool TieneEstructuraValida { get { return (!ContainsKey("EstructuraValida") || (bool)this["EstructuraValida"] == true); } }
        /// <summary>
        /// Devuelve true si el archivo tiene un número de serie y folio que corresponden a un registro en el proveedor de certificacion
        /// </summary>
        public bool TieneSerieFolioValido { get { return (!ContainsKey("SerieFolioValido") || (bool)this["SerieFolioValido"] == true); } }
        /// <summary>
        /// Devuelve true si el archivo fue generado cuando el certificado se encontraba vigente
        /// </summary>
        public bool TieneFechaCertificadoValida { get { return (!ContainsKey("FechaCertificadoValida") || (bool)this["FechaCertificadoValida"] == true); } }
        /// <summary>
        /// Devuelve true si el certificado se encontraba activo en el momento de generar el archivo
        /// </summary>
        public bool TieneCertificadoValido { get { return (!ContainsKey("CertificadoValido") || (bool)this["CertificadoValido"] == true); } }
        /// <summary>
        /// Devuelve true si el archivo fue firmado correctamente, la firma digital no puede ser generada si la cadena original es incorrecta
        /// </summary>
        public bool TieneCadenaOriginalValida { get { return (!ContainsKey("CadenaOriginalValida") || (bool)this["CadenaOriginalValida"] == true); } }
        /// <summary>
        /// Devuelve true si el archivo no contienen caracteres especiales
        /// </summary>
        public bool TieneEstandarCodificacionValida
        {
            // The key here is "TieneEstandarCodificacionValida", unlike the other flags, which
            // drop the "Tiene" prefix. Writers must use this exact key.
            get { return (!ContainsKey("TieneEstandarCodificacionValida") || (bool)this["TieneEstandarCodificacionValida"] == true); }
        }
        /// <summary>
        /// Devuelve true si el RFC del emisor trae al receptor
        /// </summary>
        public bool TieneEncabezadoValido { get { return (!ContainsKey("EncabezadoValido") || (bool)this["EncabezadoValido"] == true); } }

        /// <summary>
        /// Indica si el CFD es 100% válido
        /// </summary>
        /// <returns></returns>
        public bool EsCFDValido()
        {
            // Each check passes when its key is absent. A key stored with a non-bool value throws
            // an InvalidCastException.
            if (TieneEstructuraValida && TieneSerieFolioValido && TieneFechaCertificadoValida && 
                TieneCertificadoValido && TieneCadenaOriginalValida && TieneEstandarCodificacionValida && 
                TieneEncabezadoValido)
                return true;
            return false;
        }
    }
}

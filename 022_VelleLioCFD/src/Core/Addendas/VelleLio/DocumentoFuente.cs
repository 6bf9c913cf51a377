namespace VelleLio.CFD.Core.Addendas.VelleLio
{
    #region Namespaces


    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Documento fuente de la addenda
    /// </summary>
    [XmlRoot(ElementName = "The (DI)_DOCUMENTOFUENTE")]
    [System.Serializable]
    public partial class DocumentoFuente
    {
        /// <summary>
        /// Nombre del documento
        /// </summary>
        private string _nombreDocumento;

        /// <summary>
        /// Serie de la Factura u Nota de Cr/Dv
        /// </summary>
        private string _serie;

        /// <summary>
        /// Folio de la Factura u Nota de Cr/Dv
        /// </summary>
        private string _folio;

        /// <summary>
        /// Obtiene o establece NombreDocumento
        /// </summary>
        [XmlAttribute("nombreDocumento")]
        public string NombreDocumento
        {
            // The three values are attributes and are left out when null.
            get { return _nombreDocumento; }
            set { _nombreDocumento = value; }
        }

        /// <summary>
        /// Obtiene o establece Serie de la Factura u Nota de Cr/Dv
        /// </summary>
        [XmlAttribute("serie")]
        public string Serie
        {
            // Serie and folio identify the invoice or credit/return note this source document
            // refers to, so together they should match that document.
            get { return _serie; }
            set { _serie = value; }
        }

        /// <summary>
        /// Obtiene o establece Folio de la Factura u Nota de Cr/Dv
        /// </summary>
        [XmlAttribute("folio")]
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
    }
}

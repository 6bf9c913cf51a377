/*
 * Carries the identifying data of a document as five attributes on a Documento element: tipoDoc,
 * folioUUID, serie, folio and referencia. Each is a string with no default, so any member left
 * null is omitted from the serialized element rather than written as an empty attribute.
 */
using System;
using VelleLio.CFD.Core;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Pepsico
{
    [Serializable]
    [XmlRoot(ElementName = "Documento")]
    public class Documento
    {
        private string _tipoDoc;
        private string _folioUUID;
        private string _serie;
        private string _folio;
        private string _referencia;

        [XmlAttribute("tipoDoc")]
        public string TipoDoc
        {
            get { return _tipoDoc; }
            set { _tipoDoc = value; }
        }

        [XmlAttribute("folioUUID")]
        public string FolioUUID
        {
            get { return _folioUUID; }
            set { _folioUUID = value; }
        }

        [XmlAttribute("serie")]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [XmlAttribute("folio")]
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [XmlAttribute("referencia")]
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }
    }
}

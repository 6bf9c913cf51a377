namespace VelleLio.CFD.Core.Complementos
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Impuesto local trasladado del complemento implocal (nodo TrasladosLocales).
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "TrasladosLocales")]
    public class TrasladosLocales
    {
        [XmlAttribute("ImpLocTrasladado")]
        public string ImpLocTrasladado { get; set; }

        [XmlAttribute("TasadeTraslado")]
        public string TasadeTraslado { get; set; }

        [XmlAttribute("Importe")]
        public string Importe { get; set; }
    }
}

/*
 * Holds nine address parts of an Inmueble element as string auto-properties, each written as an
 * attribute named after the property. Any part left null is omitted from the output, so callers
 * set only the parts a given address has.
 */
using System;
using System.Xml.Serialization;
using VelleLio.CFD.Core;

namespace VelleLio.CFD.Core.Complementos.ParcialesConstruccion
{
    [Serializable]
    [XmlRoot(ElementName = "Inmueble")]
    public class InMueble
    {
        [XmlAttribute("CodigoPostal")]
        public string CodigoPostal { get; set; }
        [XmlAttribute("Estado")]
        public string Estado { get; set; }
        [XmlAttribute("Municipio")]
        public string Municipio { get; set; }
        [XmlAttribute("Referencia")]
        public string Referencia { get; set; }
        [XmlAttribute("Localidad")]
        public string Localidad { get; set; }
        [XmlAttribute("Colonia")]
        public string Colonia { get; set; }
        [XmlAttribute("NoInterior")]
        public string NoInterior { get; set; }
        [XmlAttribute("NoExterior")]
        public string NoExterior { get; set; }
        [XmlAttribute("Calle")]
        public string Calle { get; set; }
    }
}

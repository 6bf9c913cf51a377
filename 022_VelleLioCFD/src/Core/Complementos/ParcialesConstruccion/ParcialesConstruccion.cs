using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.ParcialesConstruccion
{
    /// <summary>
    /// Raíz del complemento de servicios parciales de construcción: permiso de construcción y el inmueble.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "parcialesconstruccion", Namespace = "http://www.sat.gob.mx/servicioparcialconstruccion")]
    public class ParcialesConstruccion : BaseEntity
    {
        [XmlAttribute("Version")]
        public string Version { get; set; }

        [XmlAttribute("NumPerLicoAut")]
        public string NumPerLicoAut { get; set; }

        [XmlElement("Inmueble")]
        public InMueble Inmueble { get; set; }
    }
}

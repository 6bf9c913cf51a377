using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.IEDU
{
    /// <summary>
    /// Complemento concepto de instituciones educativas (iedu:instEducativas) que BaseEntity serializa sin
    /// declaraciones xsi/xsd.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "instEducativas", Namespace = "http://www.sat.gob.mx/iedu")]
    public class instEducativas : BaseEntity
    {
        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlAttribute("nombreAlumno")]
        public string NombreAlumno { get; set; }

        [XmlAttribute("CURP")]
        public string CURP { get; set; }

        [XmlAttribute("nivelEducativo")]
        public string NivelEducativo { get; set; }

        [XmlAttribute("autRVOE")]
        public string AutRVOE { get; set; }

        [XmlAttribute("rfcPago")]
        public string RfcPago { get; set; }
    }
}

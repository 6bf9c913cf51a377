using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [GeneratedCode("xsd", "4.0.30319.1")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("SectorFinanciero", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/sectorfinanciero")]
    public class SectorFinanciero
    {
        public SectorFinanciero()
        {
            Version = "1.0";
        }

        [XmlAttribute]
        public string Version { get; set; }

        [XmlAttribute]
        public string IdFideicom { get; set; }

        [XmlAttribute]
        public string NomFideicom { get; set; }

        [XmlAttribute]
        public string DescripFideicom { get; set; }
    }
}

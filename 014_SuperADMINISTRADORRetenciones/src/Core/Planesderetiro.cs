using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [GeneratedCode("xsd", "4.0.30319.1")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("Planesderetiro", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/pagosaextranjeros")]
    [DataContract]
    public class Planesderetiro
    {
        [XmlAttribute]
        [DataMember]
        public string Version { get; set; }

        [XmlAttribute]
        [DataMember]
        public string SistemaFinanc { get; set; }

        [XmlAttribute]
        [DataMember]
        public decimal MontTotAportAnioInmAnterior { get; set; }

        [XmlAttribute]
        [DataMember]
        public decimal MontIntRealesDevengAniooInmAnt { get; set; }

        [XmlAttribute]
        [DataMember]
        public string HuboRetirosAnioInmAntPer { get; set; }

        [XmlAttribute]
        [DataMember]
        public decimal MontTotRetiradoAnioInmAntPer { get; set; }

        [XmlAttribute]
        [DataMember]
        public decimal MontTotExentRetiradoAnioInmAnt { get; set; }

        [XmlAttribute]
        [DataMember]
        public decimal MontTotExedenteAnioInmAnt { get; set; }

        [XmlAttribute]
        [DataMember]
        public string HuboRetirosAnioInmAnt { get; set; }

        [XmlAttribute]
        [DataMember]
        public decimal MontTotRetiradoAnioInmAnt { get; set; }

        public Planesderetiro()
        {
            Version = "1.0";
        }
    }
}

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
    [XmlRoot("Dividendos", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/dividendos")]
    [DataContract]
    public class Dividendos
    {
        [XmlAttribute]
        [DataMember]
        public string Version { get; set; }

        [XmlElement("DividOUtil")]
        [DataMember]
        public DividOUtil DividOUtil { get; set; }

        [XmlElement("Remanente")]
        [DataMember]
        public Remanente Remanente { get; set; }

        public Dividendos()
        {
            Version = "1.0";
        }
    }
}

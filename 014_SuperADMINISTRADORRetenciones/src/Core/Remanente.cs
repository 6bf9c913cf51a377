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
    [XmlRoot("Remanente", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/dividendos")]
    [DataContract]
    public class Remanente
    {
        [XmlIgnore]
        [DataMember]
        public decimal ProporcionRem { get; set; }

        [XmlAttribute("ProporcionRem")]
        public string ProporcionRemSTR
        {
            get => ProporcionRem.ToString("0.00");
            set { }
        }
    }
}

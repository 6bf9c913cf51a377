using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Periodo", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/2")]
    [DataContract]
    public class Periodo {

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public int MesIni { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("MesIni")]
        [DataMember]
        public string MesIniStr { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember]
        public int MesFin { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("MesFin")]
        [DataMember]
        public string MesFinStr { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("Ejercicio")]
        [DataMember]
        public int Ejerc { get; set; }
    }
}

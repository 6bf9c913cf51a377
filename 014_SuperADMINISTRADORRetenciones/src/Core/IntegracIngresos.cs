using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("IntegracIngresos", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/fideicomisonoempresarial")]
    [DataContract]
    public class IntegracIngresos {

        [DataMember]
        [XmlAttribute]
        public string Concepto { get; set; }
    }
}

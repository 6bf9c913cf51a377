using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Fideicomisonoempresarial", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/fideicomisonoempresarial")]
    [DataContract]
    public class Fideicomisonoempresarial {

        public Fideicomisonoempresarial()
        {
            this.Version = "1.0";
        }

        [DataMember]
        [XmlAttribute]
        public string Version { get; set; }

        [DataMember]
        [XmlAttribute]
        public decimal MontTotEntradasPeriodo { get; set; }

        [DataMember]
        [XmlAttribute]
        public decimal PartPropAcumDelFideicom { get; set; }

        [DataMember]
        [XmlAttribute]
        public decimal PropDelMontTot { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("IntegracIngresos")]
        public IntegracIngresos IntegracIngresos { get; set; }
    }
}

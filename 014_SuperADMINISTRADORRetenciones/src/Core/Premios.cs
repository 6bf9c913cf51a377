using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Premios", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/premios")]
    [DataContract]
    public class Premios {

        public Premios()
        {
            this.Version = "1.0";
        }

        [DataMember]
        [XmlAttribute]
        public string Version { get; set; }

        [DataMember]
        [XmlAttribute]
        public string EntidadFederativa { get; set; }

        [DataMember]
        [XmlAttribute]
        public decimal MontTotPago { get; set; }

        [DataMember]
        [XmlAttribute]
        public decimal MontTotPagoGrav { get; set; }

        [DataMember]
        [XmlAttribute]
        public decimal MontTotPagoExent { get; set; }
    }
}

using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("EnajenaciondeAcciones", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/enajenaciondeacciones")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract()]
    public class EnajenaciondeAcciones
    {
        public EnajenaciondeAcciones()
        {
            // Como la propiedad Version del atributo fija el documento, se inicializa
            Version = "1.0";
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public string Version { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public string ContratoIntermediacion { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [DataMember()]
        public decimal Ganancia { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("Ganancia")]
        public string GananciaSTR { get { return this.Ganancia.ToString("0.00"); } set { } }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
         [DataMember()]
        public decimal Perdida { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("Perdida")]
        public string PerdidaSTR { get { return this.Perdida.ToString("0.00"); } set { } }
    }
}

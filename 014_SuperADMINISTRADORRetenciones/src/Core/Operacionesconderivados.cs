using System;
using System.Runtime.Serialization;

using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Operacionesconderivados", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/operacionesconderivados")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract()]
    public class Operacionesconderivados
    {
        public Operacionesconderivados()
        {

            // Como la propiedad Version del atributo fija el documento, se inicializa
            Version = "1.0";
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public string Version { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public decimal MontGanAcum { get; set; }

        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public decimal MontPerdDed { get; set; }
    }
}

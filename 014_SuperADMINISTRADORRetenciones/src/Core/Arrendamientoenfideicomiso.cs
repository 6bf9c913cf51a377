using System;
using System.Runtime.Serialization;

using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Arrendamientoenfideicomiso", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/arrendamientoenfideicomiso")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract()]
    public class Arrendamientoenfideicomiso
    {
        public Arrendamientoenfideicomiso()
        {
            // Como la propiedad Version del atributo fija el documento, se inicializa
            Version = "1.0";
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public string Version { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public decimal PagProvEfecPorFiduc { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public decimal RendimFideicom { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public decimal DeduccCorresp { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public decimal MontTotRet { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public decimal MontResFiscDistFibras { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [DataMember()]
        public decimal MontOtrosConceptDistr { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
         [DataMember()]
        public string DescrMontOtrosConceptDistr { get; set; }
    }
}

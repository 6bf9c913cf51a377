using SuperADMINISTRADOR.Retenciones.Core;

namespace SuperADMINISTRADOR.Retenciones.Core {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("Intereseshipotecarios", Namespace="http://www.sat.gob.mx/esquemas/retencionpago/1/intereseshipotecarios")]
    [System.Runtime.Serialization.DataContractAttribute]
    public class Intereseshipotecarios {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CreditoDeInstFinanc {
            get;
            set;
        }
        
        public Intereseshipotecarios() {
            this.Version = "1.0";
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SaldoInsoluto {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PropDeducDelCredit {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MontTotIntNominalesDev {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal MontTotIntNominalesDevYPag {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal MontTotIntRealPagDeduc {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NumContrato {
            get;
            set;
        }
    }
}

using System;
using System.Runtime.Serialization;
using VelleLio.CFDI.Core;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [Serializable()]
    [DataContract]
    [System.Xml.Serialization.XmlRootAttribute("Complemento", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/2")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Complemento
    {
        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Dividendos", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/dividendos")]
        public Dividendos Dividendos
        {
            get;
            set;
        }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("EnajenaciondeAcciones", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/enajenaciondeacciones")]
        public EnajenaciondeAcciones EnajenaciondeAcciones
        {
            get;
            set;
        }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Arrendamientoenfideicomiso", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/arrendamientoenfideicomiso")]
        public Arrendamientoenfideicomiso Arrendamientoenfideicomiso
        {
            get;
            set;
        }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Fideicomisonoempresarial", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/fideicomisonoempresarial")]
        public Fideicomisonoempresarial Fideicomisonoempresarial
        {
            get;
            set;
        }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Intereses", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/intereses")]
        public Intereses Intereses
        {
            get;
            set;
        }
		
        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Intereseshipotecarios", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/intereseshipotecarios")]
        public Intereseshipotecarios Intereseshipotecarios
        {
            get;
            set;
        }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Operacionesconderivados", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/operacionesconderivados")]
        public Operacionesconderivados Operacionesconderivados
        {
            get;
            set;
        }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Pagosaextranjeros", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/pagosaextranjeros")]
        public Pagosaextranjeros Pagosaextranjeros
        {
            get;
            set;
        }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Planesderetiro", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/planesderetiro")]
        public Planesderetiro Planesderetiro
        {
            get;
            set;
        }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("Premios", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/premios")]
        public Premios Premios
        {
            get;
            set;
        }

        [DataMember]
        [System.Xml.Serialization.XmlElementAttribute("SectorFinanciero", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/sectorfinanciero")]
        public SectorFinanciero SectorFinanciero
        {
            get;
            set;
        }
    }
}

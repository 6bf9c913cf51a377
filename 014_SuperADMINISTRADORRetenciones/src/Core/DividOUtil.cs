using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using global::SuperADMINISTRADOR.Retenciones.Core;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    [GeneratedCode("xsd", "4.0.30319.1")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlRoot("DividOUtil", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1/dividendos")]
    [DataContract]
    public class DividOUtil
    {
        [XmlAttribute]
        [DataMember]
        public string CveTipDivOUtil { get; set; }

        [XmlAttribute]
        [DataMember]
        public string TipoSocDistrDiv { get; set; }

        [XmlIgnore]
        [DataMember]
        public decimal MontISRAcredRetMexico { get; set; }

        [XmlAttribute("MontISRAcredRetMexico")]
        public string MontISRAcredRetMexicoSTR
        {
            get => MontISRAcredRetMexico.ToString("0.00");
            set { }
        }
        
        [XmlIgnore]
        [DataMember]
        public decimal MontISRAcredRetExtranjero { get; set; }

        [XmlAttribute("MontISRAcredRetExtranjero")]
        public string MontISRAcredRetExtranjeroSTR
        {
            get => MontISRAcredRetExtranjero.ToString("0.00");
            set { }
        }
        
        [XmlIgnore]
        [DataMember]
        public decimal MontRetExtDivExt { get; set; }

        [XmlAttribute("MontRetExtDivExt")]
        public string MontRetExtDivExtSTR
        {
            get
            {
                if (MontRetExtDivExt == 0)
                    return null;

                return MontRetExtDivExt.ToString("0.00");
            }
            set { }
        }

        [XmlIgnore]
        [DataMember]
        public decimal MontISRAcredNal { get; set; }

        [XmlAttribute("MontISRAcredNal")]
        public string MontISRAcredNalSTR
        {
            get
            {
                if (MontISRAcredNal == 0)
                    return null;

                return MontISRAcredNal.ToString("0.00");
            }
            set { }
        }

        [XmlIgnore]
        [DataMember]
        public decimal MontDivAcumNal { get; set; }

        [XmlAttribute("MontDivAcumNal")]
        public string MontDivAcumNalSTR
        {
            get
            {
                if (MontDivAcumNal == 0)
                    return null;

                return MontDivAcumNal.ToString("0.00");
            }
            set { }
        }
        
        [XmlIgnore]
        [DataMember]
        public decimal MontDivAcumExt { get; set; }

        [XmlAttribute("MontDivAcumExt")]
        public string MontDivAcumExtSTR
        {
            get
            {
                if (MontDivAcumExt == 0)
                    return null;

                return MontDivAcumExt.ToString("0.00");
            }
            set { }
        }
    }
}

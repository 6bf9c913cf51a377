using SuperADMINISTRADOR.Core;
using SUP = SuperADMINISTRADOR.Core;
using System;

namespace SuperADMINISTRADOR.Contabilidad.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BalanzaCtas
    {
        private string numCtaField;

        private decimal saldoIniField;

        private decimal debeField;

        private decimal haberField;

        private decimal saldoFinField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NumCta
        {
            get
            {
                return this.numCtaField;
            }
            set
            {
                this.numCtaField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal SaldoIni
        {
            get
            {
                return this.saldoIniField;
            }
            set
            {
                this.saldoIniField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Debe
        {
            get
            {
                return this.debeField;
            }
            set
            {
                this.debeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Haber
        {
            get
            {
                return this.haberField;
            }
            set
            {
                this.haberField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal SaldoFin
        {
            get
            {
                return this.saldoFinField;
            }
            set
            {
                this.saldoFinField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int NumeroNivel { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Naturaleza { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal SaldoIniDTotales { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal SaldoIniATotales { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal DebeTotales { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal HaberTotales { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal SaldoFinDTotales { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal SaldoFinATotales { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Nombre { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CodigoSAT { get; set; }
    }
}

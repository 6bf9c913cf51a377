using System;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Contabilidad.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PolizasPolizaTransaccionCheque
    {

        private string numField;

        private c_Banco banEmisNalField;

        private string banEmisExtField;

        private string ctaOriField;

        private System.DateTime fechaField;

        private string benefField;

        private string rFCField;

        private decimal montoField;

        private c_Moneda monedaField;

        private bool monedaFieldSpecified;

        private decimal tipCambField;

        private bool tipCambFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Num
        {
            get
            {
                return this.numField;
            }
            set
            {
                this.numField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public c_Banco BanEmisNal
        {
            get
            {
                return this.banEmisNalField;
            }
            set
            {
                this.banEmisNalField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BanEmisExt
        {
            get
            {
                return this.banEmisExtField;
            }
            set
            {
                this.banEmisExtField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CtaOri
        {
            get
            {
                return this.ctaOriField;
            }
            set
            {
                this.ctaOriField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime Fecha
        {
            get
            {
                return this.fechaField;
            }
            set
            {
                this.fechaField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Benef
        {
            get
            {
                return this.benefField;
            }
            set
            {
                this.benefField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RFC
        {
            get
            {
                return this.rFCField;
            }
            set
            {
                this.rFCField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Monto
        {
            get
            {
                return this.montoField;
            }
            set
            {
                this.montoField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public c_Moneda Moneda
        {
            get
            {
                return this.monedaField;
            }
            set
            {
                this.monedaField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonedaSpecified
        {
            get
            {
                return this.monedaFieldSpecified;
            }
            set
            {
                this.monedaFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal TipCamb
        {
            get
            {
                return this.tipCambField;
            }
            set
            {
                this.tipCambField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipCambSpecified
        {
            get
            {
                return this.tipCambFieldSpecified;
            }
            set
            {
                this.tipCambFieldSpecified = value;
            }
        }
    }
}

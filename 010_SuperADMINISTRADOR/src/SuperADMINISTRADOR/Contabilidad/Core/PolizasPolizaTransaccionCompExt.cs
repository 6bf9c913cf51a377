using SuperADMINISTRADOR.Core;
using SUP = SuperADMINISTRADOR.Core;
using System;

namespace SuperADMINISTRADOR.Contabilidad.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PolizasPolizaTransaccionCompExt
    {
        private string numFactExtField;

        private string taxIDField;

        private decimal montoTotalField;

        private c_Moneda monedaField;

        private bool monedaFieldSpecified;

        private decimal tipCambField;

        private bool tipCambFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NumFactExt
        {
            get
            {
                return this.numFactExtField;
            }
            set
            {
                this.numFactExtField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TaxID
        {
            get
            {
                return this.taxIDField;
            }
            set
            {
                this.taxIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal MontoTotal
        {
            get
            {
                return this.montoTotalField;
            }
            set
            {
                this.montoTotalField = value;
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

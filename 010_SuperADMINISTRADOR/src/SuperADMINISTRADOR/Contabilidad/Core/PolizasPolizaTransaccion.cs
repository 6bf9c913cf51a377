using System;
using System.Xml.Serialization;
namespace SuperADMINISTRADOR.Contabilidad.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PolizasPolizaTransaccion
    {
        private PolizasPolizaTransaccionCompNal[] compNalField;

        private PolizasPolizaTransaccionCompNalOtr[] compNalOtrField;

        private PolizasPolizaTransaccionCompExt[] compExtField;

        private PolizasPolizaTransaccionCheque[] chequeField;

        private PolizasPolizaTransaccionTransferencia[] transferenciaField;

        private PolizasPolizaTransaccionOtrMetodoPago[] otrMetodoPagoField;

        private string numCtaField;

        private string desCtaField;

        private string conceptoField;

        private decimal debeField;

        private decimal haberField;

        [System.Xml.Serialization.XmlElementAttribute("CompNal")]
        public PolizasPolizaTransaccionCompNal[] CompNal
        {
            get
            {
                return this.compNalField;
            }
            set
            {
                this.compNalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CompNalOtr")]
        public PolizasPolizaTransaccionCompNalOtr[] CompNalOtr
        {
            get
            {
                return this.compNalOtrField;
            }
            set
            {
                this.compNalOtrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("CompExt")]
        public PolizasPolizaTransaccionCompExt[] CompExt
        {
            get
            {
                return this.compExtField;
            }
            set
            {
                this.compExtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Cheque")]
        public PolizasPolizaTransaccionCheque[] Cheque
        {
            get
            {
                return this.chequeField;
            }
            set
            {
                this.chequeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Transferencia")]
        public PolizasPolizaTransaccionTransferencia[] Transferencia
        {
            get
            {
                return this.transferenciaField;
            }
            set
            {
                this.transferenciaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("OtrMetodoPago")]
        public PolizasPolizaTransaccionOtrMetodoPago[] OtrMetodoPago
        {
            get
            {
                return this.otrMetodoPagoField;
            }
            set
            {
                this.otrMetodoPagoField = value;
            }
        }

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
        public string DesCta
        {
            get
            {
                return this.desCtaField;
            }
            set
            {
                this.desCtaField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Concepto
        {
            get
            {
                return this.conceptoField;
            }
            set
            {
                this.conceptoField = value;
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
    }
}

namespace SuperADMINISTRADOR.Contabilidad.Core {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RepAuxFolDetAuxFolComprNalOtr {
        
        private string cFD_CBB_SerieField;
        
        private string cFD_CBB_NumFolField;
        
        private decimal montoTotalField;
        
        private string rFCField;
        
        private c_MetPagos metPagoAuxField;

        private bool metPagoAuxFieldSpecified;

        private c_Moneda monedaField;

        private bool monedaFieldSpecified;

        private decimal tipCambField;

        private bool tipCambFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CFD_CBB_Serie {
            get {
                return this.cFD_CBB_SerieField;
            }
            set {
                this.cFD_CBB_SerieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string CFD_CBB_NumFol {
            get {
                return this.cFD_CBB_NumFolField;
            }
            set {
                this.cFD_CBB_NumFolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal MontoTotal {
            get {
                return this.montoTotalField;
            }
            set {
                this.montoTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RFC {
            get {
                return this.rFCField;
            }
            set {
                this.rFCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public c_MetPagos MetPagoAux {
            get {
                return this.metPagoAuxField;
            }
            set {
                this.metPagoAuxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MetPagoAuxSpecified {
            get {
                return this.metPagoAuxFieldSpecified;
            }
            set {
                this.metPagoAuxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public c_Moneda Moneda {
            get {
                return this.monedaField;
            }
            set {
                this.monedaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonedaSpecified {
            get {
                return this.monedaFieldSpecified;
            }
            set {
                this.monedaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal TipCamb {
            get {
                return this.tipCambField;
            }
            set {
                this.tipCambField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipCambSpecified {
            get {
                return this.tipCambFieldSpecified;
            }
            set {
                this.tipCambFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RepAuxFolDetAuxFolComprNal {
        
        private string uUID_CFDIField;
        
        private decimal montoTotalField;
        
        private string rFCField;
        
        private c_MetPagos metPagoAuxField;

        private bool metPagoAuxFieldSpecified;

        private c_Moneda monedaField;

        private bool monedaFieldSpecified;

        private decimal tipCambField;

        private bool tipCambFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UUID_CFDI {
            get {
                return this.uUID_CFDIField;
            }
            set {
                this.uUID_CFDIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal MontoTotal {
            get {
                return this.montoTotalField;
            }
            set {
                this.montoTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RFC {
            get {
                return this.rFCField;
            }
            set {
                this.rFCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public c_MetPagos MetPagoAux {
            get {
                return this.metPagoAuxField;
            }
            set {
                this.metPagoAuxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MetPagoAuxSpecified {
            get {
                return this.metPagoAuxFieldSpecified;
            }
            set {
                this.metPagoAuxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public c_Moneda Moneda {
            get {
                return this.monedaField;
            }
            set {
                this.monedaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonedaSpecified {
            get {
                return this.monedaFieldSpecified;
            }
            set {
                this.monedaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal TipCamb {
            get {
                return this.tipCambField;
            }
            set {
                this.tipCambField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipCambSpecified {
            get {
                return this.tipCambFieldSpecified;
            }
            set {
                this.tipCambFieldSpecified = value;
            }
        }
    }
}

using System;
using System.Xml.Serialization;

// Schema classes of the journal-entries document (PolizasPeriodo_1_3.xsd) that the other files of
// Polizas do not hold.
namespace SuperADMINISTRADOR.Contabilidad.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class PolizasPoliza
    {
        [XmlElement("Transaccion")]
        public PolizasPolizaTransaccion[] Transaccion { get; set; }

        [XmlAttribute()]
        public string NumUnIdenPol { get; set; }

        [XmlAttribute(DataType = "date")]
        public DateTime Fecha { get; set; }

        [XmlAttribute()]
        public string Concepto { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class PolizasPolizaTransaccionCompNalOtr
    {
        [XmlAttribute()]
        public string CFD_CBB_Serie { get; set; }

        [XmlAttribute(DataType = "integer")]
        public string CFD_CBB_NumFol { get; set; }

        [XmlAttribute()]
        public string RFC { get; set; }

        [XmlAttribute()]
        public decimal MontoTotal { get; set; }

        [XmlAttribute()]
        public c_Moneda Moneda { get; set; }

        [XmlIgnore()]
        public bool MonedaSpecified { get; set; }

        [XmlAttribute()]
        public decimal TipCamb { get; set; }

        [XmlIgnore()]
        public bool TipCambSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class PolizasPolizaTransaccionOtrMetodoPago
    {
        [XmlAttribute()]
        public c_MetPagos MetPagoPol { get; set; }

        [XmlAttribute(DataType = "date")]
        public DateTime Fecha { get; set; }

        [XmlAttribute()]
        public string Benef { get; set; }

        [XmlAttribute()]
        public string RFC { get; set; }

        [XmlAttribute()]
        public decimal Monto { get; set; }

        [XmlAttribute()]
        public c_Moneda Moneda { get; set; }

        [XmlIgnore()]
        public bool MonedaSpecified { get; set; }

        [XmlAttribute()]
        public decimal TipCamb { get; set; }

        [XmlIgnore()]
        public bool TipCambSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum PolizasMes
    {
        [XmlEnum("01")] Item01,
        [XmlEnum("02")] Item02,
        [XmlEnum("03")] Item03,
        [XmlEnum("04")] Item04,
        [XmlEnum("05")] Item05,
        [XmlEnum("06")] Item06,
        [XmlEnum("07")] Item07,
        [XmlEnum("08")] Item08,
        [XmlEnum("09")] Item09,
        [XmlEnum("10")] Item10,
        [XmlEnum("11")] Item11,
        [XmlEnum("12")] Item12,
    }
}

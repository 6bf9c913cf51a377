using System.Xml.Serialization;

// Schema classes of the account-auxiliary document (AuxiliarCtas_1_3.xsd) and of the folio-auxiliary
// document (AuxiliarFolios_1_3.xsd) that the other files do not hold.
namespace SuperADMINISTRADOR.Contabilidad.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [XmlRoot("AuxiliarCtas", Namespace = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/AuxiliarCtas")]
    public partial class AuxiliarCtas
    {
        [XmlAttribute("schemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiSchemaLocation = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/AuxiliarCtas http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/AuxiliarCtas/AuxiliarCtas_1_3.xsd";

        public AuxiliarCtas()
        {
            this.Version = "1.3";
        }

        [XmlElement("Cuenta")]
        public AuxiliarCtasCuenta[] Cuenta { get; set; }

        [XmlAttribute()]
        public string Version { get; set; }

        [XmlAttribute()]
        public string RFC { get; set; }

        [XmlAttribute()]
        public AuxiliarCtasMes Mes { get; set; }

        [XmlAttribute()]
        public int Anio { get; set; }

        [XmlAttribute()]
        public string TipoSolicitud { get; set; }

        [XmlAttribute()]
        public string NumOrden { get; set; }

        [XmlAttribute()]
        public string NumTramite { get; set; }

        [XmlAttribute()]
        public string Sello { get; set; }

        [XmlAttribute()]
        public string noCertificado { get; set; }

        [XmlAttribute()]
        public string Certificado { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class AuxiliarCtasCuenta
    {
        [XmlElement("DetalleAux")]
        public AuxiliarCtasCuentaDetalleAux[] DetalleAux { get; set; }

        [XmlAttribute()]
        public string NumCta { get; set; }

        [XmlAttribute()]
        public string DesCta { get; set; }

        [XmlAttribute()]
        public decimal SaldoIni { get; set; }

        [XmlAttribute()]
        public decimal SaldoFin { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [XmlRoot("RepAuxFol", Namespace = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/AuxiliarFolios")]
    public partial class RepAuxFol
    {
        [XmlAttribute("schemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiSchemaLocation = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/AuxiliarFolios http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/AuxiliarFolios/AuxiliarFolios_1_3.xsd";

        public RepAuxFol()
        {
            this.Version = "1.3";
        }

        [XmlElement("DetAuxFol")]
        public RepAuxFolDetAuxFol[] DetAuxFol { get; set; }

        [XmlAttribute()]
        public string Version { get; set; }

        [XmlAttribute()]
        public string RFC { get; set; }

        [XmlAttribute()]
        public RepAuxFolMes Mes { get; set; }

        [XmlAttribute()]
        public int Anio { get; set; }

        [XmlAttribute()]
        public string TipoSolicitud { get; set; }

        [XmlAttribute()]
        public string NumOrden { get; set; }

        [XmlAttribute()]
        public string NumTramite { get; set; }

        [XmlAttribute()]
        public string Sello { get; set; }

        [XmlAttribute()]
        public string noCertificado { get; set; }

        [XmlAttribute()]
        public string Certificado { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum AuxiliarCtasMes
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum RepAuxFolMes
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

using System.Xml.Serialization;

// Schema classes of the chart-of-accounts document (CatalogoCuentas_1_3.xsd).
namespace SuperADMINISTRADOR.Contabilidad.Core
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [XmlRoot("Catalogo", Namespace = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas")]
    public partial class Catalogo
    {
        [XmlAttribute("schemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiSchemaLocation = "http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas http://www.sat.gob.mx/esquemas/ContabilidadE/1_3/CatalogoCuentas/CatalogoCuentas_1_3.xsd";

        public Catalogo()
        {
            this.Version = "1.3";
        }

        [XmlElement("Ctas")]
        public CatalogoCtas[] Ctas { get; set; }

        [XmlAttribute()]
        public string Version { get; set; }

        [XmlAttribute()]
        public string RFC { get; set; }

        [XmlAttribute()]
        public CatalogoMes Mes { get; set; }

        [XmlAttribute()]
        public int Anio { get; set; }

        [XmlAttribute()]
        public string Sello { get; set; }

        [XmlAttribute()]
        public string noCertificado { get; set; }

        [XmlAttribute()]
        public string Certificado { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class CatalogoCtas
    {
        [XmlAttribute()]
        public c_CodAgrup CodAgrup { get; set; }

        [XmlAttribute()]
        public string NumCta { get; set; }

        [XmlAttribute()]
        public string Desc { get; set; }

        [XmlAttribute()]
        public string SubCtaDe { get; set; }

        [XmlAttribute()]
        public int Nivel { get; set; }

        [XmlAttribute()]
        public string Natur { get; set; }

        /// <summary>The grouping code as the account holds it (shown by the verification report).</summary>
        [XmlIgnore()]
        public string CodAgrupRender { get; set; }

        [XmlIgnore()]
        public string Advertencia { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum CatalogoMes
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
    public enum BalanzaMes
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
        [XmlEnum("13")] Item13,
    }
}

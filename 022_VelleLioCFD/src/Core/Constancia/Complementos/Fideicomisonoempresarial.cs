namespace VelleLio.CFD.Core.Constancia.Complementos
{
    #region Namespaces


    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Complemento Fideicomiso no empresarial
    /// </summary>
    [XmlRoot(ElementName = "fideicomisonoempresarial:Fideicomisonoempresarial")]
    [System.Serializable]
    public partial class Fideicomisonoempresarial
    {
        /// <summary>
        /// Atributo requerido con la versión del complemento
        /// </summary>
        private string _version;

        /// <summary>
        /// Element requerido
        /// </summary>
        private IngresosOEntradas _ingresosOEntradas;

        /// <summary>
        /// Element requerido
        /// </summary>
        private DeduccOSalidas _deduccOSalidas;

        /// <summary>
        /// Obtiene o establece Version
        /// </summary>
        [XmlAttribute("Version")]
        public string Version
        {
            // Required version attribute; a null string omits it, so the caller must always set it
            // before serializing.
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Obtiene o establece IngresosOEntradas
        /// </summary>
        public IngresosOEntradas IngresosOEntradas
        {
            // Written as an element named IngresosOEntradas after the property; null drops the
            // element even though it is required.
            get { return _ingresosOEntradas; }
            set { _ingresosOEntradas = value; }
        }

        /// <summary>
        /// Obtiene o establece DeduccOSalidas
        /// </summary>
        public DeduccOSalidas DeduccOSalidas
        {
            // Same rule as IngresosOEntradas: the property name becomes the element name, and null
            // means no element.
            get { return _deduccOSalidas; }
            set { _deduccOSalidas = value; }
        }
    }

    /// <summary>
    /// Complemento IngresosOEntradas
    /// </summary>
    [XmlRoot(ElementName = "fideicomisonoempresarial:IngresosOEntradas")]
    [System.Serializable]
    public partial class IngresosOEntradas
    {
        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _montTotEntradasPeriodo;

        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _partPropAcumDelFideicom;

        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _propDelMontTot;

        /// <summary>
        /// Element requerido
        /// </summary>
        private IntegracIngresos _integracIngresos;

        /// <summary>
        /// Obtiene o establece MontTotEntradasPeriodo
        /// </summary>
        [XmlAttribute("MontTotEntradasPeriodo")]
        public string MontTotEntradasPeriodo
        {
            // Totals and proportions in this class are strings written verbatim, so rounding and
            // decimals are the caller's job.
            get { return _montTotEntradasPeriodo; }
            set { _montTotEntradasPeriodo = value; }
        }

        /// <summary>
        /// Obtiene o establece PartPropAcumDelFideicom
        /// </summary>
        [XmlAttribute("PartPropAcumDelFideicom")]
        public string PartPropAcumDelFideicom
        {
            get { return _partPropAcumDelFideicom; }
            set { _partPropAcumDelFideicom = value; }
        }

        /// <summary>
        /// Obtiene o establece PropDelMontTot
        /// </summary>
        [XmlAttribute("PropDelMontTot")]
        public string PropDelMontTot
        {
            // A property of the same name exists on DeduccOSalidas; each belongs to its own
            // element, so setting one does not set the other.
            get { return _propDelMontTot; }
            set { _propDelMontTot = value; }
        }

        /// <summary>
        /// Obtiene o establece IntegracIngresos
        /// </summary>
        public IntegracIngresos IntegracIngresos
        {
            // A single object, not a list, so only one IntegracIngresos element can be written per
            // IngresosOEntradas.
            get { return _integracIngresos; }
            set { _integracIngresos = value; }
        }
    }

    /// <summary>
    /// Complemento IntegracIngresos
    /// </summary>
    [XmlRoot(ElementName = "fideicomisonoempresarial:IntegracIngresos")]
    [System.Serializable]
    public partial class IntegracIngresos
    {
        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _concepto;

        /// <summary>
        /// Obtiene o establece Concepto
        /// </summary>
        [XmlAttribute("Concepto")]
        public string Concepto
        {
            // Required attribute; a null value leaves it out of the element, so no empty attribute
            // is written.
            get { return _concepto; }
            set { _concepto = value; }
        }
    }

    /// <summary>
    /// Complemento DeduccOSalidas
    /// </summary>
    [XmlRoot(ElementName = "fideicomisonoempresarial:DeduccOSalidas")]
    [System.Serializable]
    public partial class DeduccOSalidas
    {
        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _montTotEgresPeriodo;

        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _partPropDelFideicom;

        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _propDelMontTot;

        /// <summary>
        /// Element requerido
        /// </summary>
        private IntegracEgresos _integracEgresos;

        /// <summary>
        /// Element requerido
        /// </summary>
        private RetEfectFideicomiso _retEfectFideicomiso;

        /// <summary>
        /// Obtiene o establece MontTotEgresPeriodo
        /// </summary>
        [XmlAttribute("MontTotEgresPeriodo")]
        public string MontTotEgresPeriodo
        {
            // Strings written verbatim; no sum or proportion check against the IntegracEgresos
            // detail happens here.
            get { return _montTotEgresPeriodo; }
            set { _montTotEgresPeriodo = value; }
        }

        /// <summary>
        /// Obtiene o establece PartPropDelFideicom
        /// </summary>
        [XmlAttribute("PartPropDelFideicom")]
        public string PartPropDelFideicom
        {
            get { return _partPropDelFideicom; }
            set { _partPropDelFideicom = value; }
        }

        /// <summary>
        /// Obtiene o establece PropDelMontTot
        /// </summary>
        [XmlAttribute("PropDelMontTot")]
        public string PropDelMontTot
        {
            get { return _propDelMontTot; }
            set { _propDelMontTot = value; }
        }

        /// <summary>
        /// Obtiene o establece IntegracEgresos
        /// </summary>
        public IntegracEgresos IntegracEgresos
        {
            // Holds one element only; the property name becomes the element name when written.
            get { return _integracEgresos; }
            set { _integracEgresos = value; }
        }

        /// <summary>
        /// Obtiene o establece RetEfectFideicomiso
        /// </summary>
        public RetEfectFideicomiso RetEfectFideicomiso
        {
            // Required child element; a null value omits it from the document.
            get { return _retEfectFideicomiso; }
            set { _retEfectFideicomiso = value; }
        }
    }

    /// <summary>
    /// Complemento IntegracEgresos
    /// </summary>
    [XmlRoot(ElementName = "fideicomisonoempresarial:IntegracEgresos")]
    [System.Serializable]
    public partial class IntegracEgresos
    {
        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _conceptoS;

        /// <summary>
        /// Obtiene o establece ConceptoS
        /// </summary>
        [XmlAttribute("ConceptoS")]
        public string ConceptoS
        {
            // Attribute name is ConceptoS, distinct from Concepto on IntegracIngresos; keep the
            // spellings as they are.
            get { return _conceptoS; }
            set { _conceptoS = value; }
        }
    }

    /// <summary>
    /// Complemento RetEfectFideicomiso
    /// </summary>
    [XmlRoot(ElementName = "fideicomisonoempresarial:RetEfectFideicomiso")]
    [System.Serializable]
    public partial class RetEfectFideicomiso
    {
        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _montRetRelPagFideic;

        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _descRetRelPagFideic;

        /// <summary>
        /// Obtiene o establece MontRetRelPagFideic
        /// </summary>
        [XmlAttribute("MontRetRelPagFideic")]
        public string MontRetRelPagFideic
        {
            // Amount as text, written unformatted.
            get { return _montRetRelPagFideic; }
            set { _montRetRelPagFideic = value; }
        }

        /// <summary>
        /// Obtiene o establece DescRetRelPagFideic
        /// </summary>
        [XmlAttribute("DescRetRelPagFideic")]
        public string DescRetRelPagFideic
        {
            get { return _descRetRelPagFideic; }
            set { _descRetRelPagFideic = value; }
        }
    }
}

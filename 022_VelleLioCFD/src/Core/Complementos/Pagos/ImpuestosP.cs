/*
 * Defines the tax breakdown of the Pagos complement at two levels, P and DR. Each level nests the
 * same way: a container (ImpuestosP or ImpuestosDR) holds optional retention and transfer
 * wrappers. Each wrapper holds an ObservableCollection subclass, and the leaf classes carry only
 * string attributes. ImpuestosP derives from BaseEntity and can be serialized on its own, while
 * the DR classes are reached through DoctoRelacionado.ImpuestosDR. The XmlRoot names here take
 * effect only for an object that is the root of a serialization.
 */
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace VelleLio.CFD.Core.Complementos.Pagos
{
    /// <summary>
    /// Not one of the types SerializeObject tests for, so serializing it directly uses the empty
    /// namespace table.
    /// </summary>
    [XmlRoot(ElementName = "ImpuestosP")]

    public class ImpuestosP : BaseEntity
    {
        public RetencionesP RetencionesP { get; set; }
        public TrasladosP TrasladosP { get; set; }

    }
    [XmlRoot(ElementName = "RetencionesP ")]
    public class RetencionesP
    {
        public ListRetencionP RetencionP { get; set; }
        
    }
    [XmlRoot(ElementName = "TrasladosP")]
    public class TrasladosP
    {
        /// <summary>
        /// A collection property with no attribute is written as a wrapper named after the
        /// property, holding one element per item named after the item type. A nested TrasladosP
        /// therefore comes out as &lt;TrasladosP&gt;&lt;TrasladoP&gt;&lt;TrasladoP BaseP="..."
        /// /&gt;&lt;/TrasladoP&gt;&lt;/TrasladosP&gt;.
        /// </summary>
        public ListTrasladoP TrasladoP { get; set; }
    }

    /// <summary>
    /// These subclasses add no members; each gives a list a named type for the properties above.
    /// </summary>
    public class ListTrasladoP : ObservableCollection<TrasladoP>
    {
    }
    public class ListRetencionP : ObservableCollection<RetencionP>
    {
    }
    [XmlRoot(ElementName = "RetencionP")]
    public class RetencionP
    {
        private string _ImpuestoP;
        [XmlAttribute("ImpuestoP")]
        public string ImpuestoP
        {
            get { return this._ImpuestoP; }
            set { this._ImpuestoP = value; }
        }
        private string _ImporteP;
        [XmlAttribute("ImporteP")]
        public string ImporteP
        {
            get { return this._ImporteP; }
            set { this._ImporteP = value; }
        }
    }
    [XmlRoot(ElementName = "TrasladoP")]
    public class TrasladoP
    {
        /// <summary>
        /// All five values are strings, and any left null is omitted from the element, so
        /// TasaOCuotaP, for example, can simply be left unset.
        /// </summary>
        private string _BaseP;
        [XmlAttribute("BaseP")]
        public string BaseP
        {
            get { return this._BaseP; }
            set { this._BaseP = value; }
        }
        private string _ImpuestoP;
        [XmlAttribute("ImpuestoP")]
        public string ImpuestoP
        {
            get { return this._ImpuestoP; }
            set { this._ImpuestoP = value; }
        }
        private string _TipoFactorP;
        [XmlAttribute("TipoFactorP")]
        public string TipoFactorP
        {
            get { return this._TipoFactorP; }
            set { this._TipoFactorP = value; }
        }
        private string _TasaOCuotaP;
        [XmlAttribute("TasaOCuotaP")]
        public string TasaOCuotaP
        {
            get { return this._TasaOCuotaP; }
            set { this._TasaOCuotaP = value; }
        }
        private string _ImporteP;
        [XmlAttribute("ImporteP")]
        public string ImporteP
        {
            get { return this._ImporteP; }
            set { this._ImporteP = value; }
        }
    }

    /// <summary>
    /// Reached through DoctoRelacionado.ImpuestosDR; unlike ImpuestosP, it does not derive from
    /// BaseEntity.
    /// </summary>
    [XmlRoot(ElementName = "ImpuestosDR")]
    public class ImpuestosDR
    {
        public RetencionesDR RetencionesDR { get; set; }
        public TrasladosDR TrasladosDR { get; set; }
    }
    [XmlRoot(ElementName = "TrasladosDR")]
    public class TrasladosDR
    {
        public ListTrasladoDR TrasladoDR { get; set; }
    }
    [XmlRoot(ElementName = "RetencionesDR ")]
    public class RetencionesDR
    {
        public ListRetencionDR RetencionDR { get; set; }
    }
    public class ListTrasladoDR : ObservableCollection<TrasladoDR>
    {
    }
    public class ListRetencionDR : ObservableCollection<RetencionDR>
    {
    }
    /// <summary>
    /// Has no XmlRoot; as a list item it takes the element name TrasladoDR from the class name.
    /// </summary>
    public class TrasladoDR
    {
        private string _BaseDR;
        [XmlAttribute("BaseDR")]
        public string BaseDR
        {
            get { return this._BaseDR; }
            set { this._BaseDR = value; }
        }
        private string _ImpuestoDR;
        [XmlAttribute("ImpuestoDR")]
        public string ImpuestoDR
        {
            get { return this._ImpuestoDR; }
            set { this._ImpuestoDR = value; }
        }
        private string _TipoFactorDR;
        [XmlAttribute("TipoFactorDR")]
        public string TipoFactorDR
        {
            get { return this._TipoFactorDR; }
            set { this._TipoFactorDR = value; }
        }
        private string _TasaOCuotaDR;
        [XmlAttribute("TasaOCuotaDR")]
        public string TasaOCuotaDR
        {
            get { return this._TasaOCuotaDR; }
            set { this._TasaOCuotaDR = value; }
        }
        private string _ImporteDR;
        [XmlAttribute("ImporteDR")]
        public string ImporteDR
        {
            get { return this._ImporteDR; }
            set { this._ImporteDR = value; }
        }
    }
    /// <summary>
    /// A separate class with the same five attributes as TrasladoDR, so its list items are written
    /// as RetencionDR elements.
    /// </summary>
    public class RetencionDR
    {
        private string _BaseDR;
        [XmlAttribute("BaseDR")]
        public string BaseDR
        {
            get { return this._BaseDR; }
            set { this._BaseDR = value; }
        }
        private string _ImpuestoDR;
        [XmlAttribute("ImpuestoDR")]
        public string ImpuestoDR
        {
            get { return this._ImpuestoDR; }
            set { this._ImpuestoDR = value; }
        }
        private string _TipoFactorDR;
        [XmlAttribute("TipoFactorDR")]
        public string TipoFactorDR
        {
            get { return this._TipoFactorDR; }
            set { this._TipoFactorDR = value; }
        }
        private string _TasaOCuotaDR;
        [XmlAttribute("TasaOCuotaDR")]
        public string TasaOCuotaDR
        {
            get { return this._TasaOCuotaDR; }
            set { this._TasaOCuotaDR = value; }
        }
        private string _ImporteDR;
        [XmlAttribute("ImporteDR")]
        public string ImporteDR
        {
            get { return this._ImporteDR; }
            set { this._ImporteDR = value; }
        }
    }
}

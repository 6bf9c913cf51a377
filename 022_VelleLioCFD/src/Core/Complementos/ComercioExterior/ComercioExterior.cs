using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.ComercioExterior
{
    /// <summary>
    /// Raíz del complemento de comercio exterior: su receptor y sus mercancías.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "ComercioExterior", Namespace = "http://www.sat.gob.mx/ComercioExterior11")]
    public class ComercioExterior : BaseEntity
    {
        [XmlElement("Receptor")]
        public Receptor Receptor { get; set; }

        [XmlArray("Mercancias")]
        [XmlArrayItem("Mercancia")]
        public ListMercancia Mercancias { get; set; }
    }
}

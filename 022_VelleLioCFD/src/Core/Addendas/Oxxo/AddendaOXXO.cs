using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Oxxo
{
    /// <summary>
    /// Raíz de la addenda de OXXO (prefijo oxxo, que BaseEntity declara al serializarla): sus artículos.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "AddendaOXXO", Namespace = "http://www.buzonfiscal.com/schema/xsd/oxxo")]
    public class AddendaOXXO : BaseEntity
    {
        public Articulos Articulos { get; set; }
    }
}

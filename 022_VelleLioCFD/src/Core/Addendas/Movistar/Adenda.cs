using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Movistar
{
    /// <summary>
    /// Raíz de la addenda de Movistar (prefijo tem, que BaseEntity declara al serializarla).
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "Adenda", Namespace = "com.adquira.invoice.cfd.adenda.tmm")]
    public class Adenda : BaseEntity
    {
    }
}

using System;

namespace VelleLio.CFD.Core.Addendas.Cloud
{
    [Serializable]
    [System.Xml.Serialization.XmlRoot("Cloud")]
    public class Cloud : BaseEntity
    {
        /// <summary>
        /// Text for the page footer, serialized as the leyenda element.
        /// </summary>
        private string _leyenda;
        /// <summary>
        /// Leyenda que se mostrar al final de la página
        /// </summary>
        [System.Xml.Serialization.XmlElement("leyenda")]
        public string Leyenda { get { return _leyenda; } set { _leyenda = value; } }
    }
}

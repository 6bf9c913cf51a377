/*
 * Holds four string values written as attributes of a single element with no children. It has no
 * BaseEntity base and so no SerializeObject, and each property is a plain get/set with no checks.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Constancia.Complementos
{
    [Serializable]
    [XmlRoot(ElementName="enajenaciondeacciones:EnajenaciondeAcciones")]
    public class EnajenaciondeAcciones
    {
        private string _version;
        [XmlAttribute("Version")]
        public string Version
        {
            get { return this._version; }
            set { this._version = value; }
        }
        private string _contratoIntermediacion;
        [XmlAttribute("ContratoIntermediacion")]
        public string ContratoIntermediacion
        {
            get { return this._contratoIntermediacion; }
            set { this._contratoIntermediacion = value; }
        }
        /// <summary>
        /// Ganancia and Perdida are independent strings; nothing here stops both being set or
        /// formats their amounts.
        /// </summary>
        private string _ganancia;
        [XmlAttribute("Ganancia")]
        public string Ganancia
        {
            get { return this._ganancia; }
            set { this._ganancia = value; }
        }
        private string _perdida;
        [XmlAttribute("Perdida")]
        public string Perdida
        {
            get { return this._perdida; }
            set { this._perdida = value; }
        }
    }
}

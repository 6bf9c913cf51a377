/*
 * Carries a totalImpuestosTrasladados string attribute and a list of Traslados; because XmlElement
 * sits on the list, each item is written as its own Traslados element with no wrapping container.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.SuperNeto
{
    [Serializable]
    public class Impuesto
    {
        private string _totalImpuestosTrasladados;
        /// <summary>
        /// The list starts null, so one must be assigned before items are added.
        /// </summary>
        private List<Traslados> _traslados;

        [XmlAttribute("totalImpuestosTrasladados")]
        public string TotalImpuestosTrasladados
        {
            get { return _totalImpuestosTrasladados; }
            set { _totalImpuestosTrasladados = value; }
        }

        [XmlElement("Traslados")]
        public List<Traslados> Traslados
        {
            get { return _traslados; }
            set { _traslados = value; }
        }
    }
}

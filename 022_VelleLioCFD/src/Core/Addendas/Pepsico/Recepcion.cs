using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Pepsico
{
    /// <summary>
    /// Recepción de mercancía de la addenda de Pepsico (RequestCFD/Recepciones): su número y sus conceptos.
    /// </summary>
    [Serializable]
    [XmlType("Recepcion")]
    public class Recepcion
    {
        [XmlAttribute("idRecepcion")]
        public string IdRecepcion { get; set; }

        [XmlElement("Concepto")]
        public List<Concepto> Conceptos { get; set; }

        /// <summary>Renglón del comprobante del que viene la recepción, mientras se arman las recepciones (no va en el XML).</summary>
        [XmlIgnore]
        public int Posicion { get; set; }
    }
}

/*
 * Wraps a single Traslado, written as a Traslado child element; it holds one item, not a list.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.SuperNeto
{
    [Serializable]
    public class Traslados
    {
        private Traslado _traslado;

        [XmlElement("Traslado")]
        public Traslado Traslado
        {
            get { return _traslado; }
            set { _traslado = value; }
        }
    }
}

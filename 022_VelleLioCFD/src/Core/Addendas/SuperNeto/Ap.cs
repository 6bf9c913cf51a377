/*
 * Maps the ap addenda element in its own XML namespace. Three string properties become attributes
 * on the element, and a list becomes repeated child elements. A string left null is left out of
 * the output rather than written empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.SuperNeto
{
    [Serializable]
    [XmlRoot(ElementName = "ap", Namespace = "http://www.tiendasneto.com/ap")]
    public class Ap : BaseEntity
    {
        private string _plazoPago;
        private string _tipoComprobante;
        private string _observaciones;
        private List<Detalle> _detalle;

        [XmlAttribute("plazoPago")]
        public string PlazoPago
        {
            get
            {
                return _plazoPago;
            }
            set
            {
                _plazoPago = value;
            }
        }

        [XmlAttribute("tipoComprobante")]
        public string TipoComprobante
        {
            get
            {
                return _tipoComprobante;
            }
            set
            {
                _tipoComprobante = value;
            }
        }

        [XmlAttribute("observaciones")]
        public string Obervaciones
        {
            get
            {
                return _observaciones;
            }
            set
            {
                _observaciones = value;
            }
        }

        /// <summary>
        /// Each list item is written as its own Detalle element directly under ap, with no wrapping
        /// element. A null list writes no Detalle elements.
        /// </summary>
        [XmlElement("Detalle")]
        public List<Detalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}

/*
 * Serializes as a Pagos root that holds a Totales section and the ListPago payment entries as
 * child elements.
 */
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.Pagos
{
    [XmlRoot(ElementName="Pagos")]
    public class Pagos : BaseEntity
    {
        public Totales Totales { get; set; }

        public ListPago Pago { get; set; }
    }

    
}

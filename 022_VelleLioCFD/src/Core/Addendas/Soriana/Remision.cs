using System;
using System.Collections.Generic;
using System.Xml.Serialization;

// Nodos Remision, Articulos y Articulo de la addenda de Soriana (DSCargaRemisionProv), llenados por el API de
// documentos desde la addenda que recibe. Id y RowOrder son atributos; lo demás, elementos con el nombre de la
// propiedad, como en Pedidos.
namespace VelleLio.CFD.Core.Addendas.Soriana
{
    [Serializable]
    [XmlRoot(ElementName = "Remision")]
    public class Remision
    {
        [XmlAttribute("Id")]
        public string Id { get; set; }

        [XmlAttribute("RowOrder")]
        public string RowOrder { get; set; }

        public string Proveedor { get; set; }
        [XmlElement("Remision")]
        public string ClaveRemision { get; set; }
        public string Consecutivo { get; set; }
        public string FechaRemision { get; set; }
        public string Tienda { get; set; }
        public string TipoMoneda { get; set; }
        public string TipoBulto { get; set; }
        public string EntregaMercancia { get; set; }
        public string CumpleReqFiscales { get; set; }
        public string CantidadBultos { get; set; }
        public string Subtotal { get; set; }
        public string Descuentos { get; set; }
        public string IEPS { get; set; }
        public string IVA { get; set; }
        public string OtrosImpuestos { get; set; }
        public string Total { get; set; }
        public string CantidadPedidos { get; set; }
        public string FechaEntregaMercancia { get; set; }
        public string Cita { get; set; }
        public string FolioNotaEntrada { get; set; }
    }

    [Serializable]
    [XmlRoot(ElementName = "Articulos")]
    public class Articulo
    {
        [XmlAttribute("Id")]
        public string Id { get; set; }

        [XmlAttribute("RowOrder")]
        public string RowOrder { get; set; }

        public string Proveedor { get; set; }
        public string Remision { get; set; }
        public string FolioPedido { get; set; }
        public string Tienda { get; set; }
        public string Codigo { get; set; }
        public string CantidadUnidadCompra { get; set; }
        public string CostoNetoUnidadCompra { get; set; }
        public string PorcentajeIEPS { get; set; }
        public string PorcentajeIVA { get; set; }
    }

    [Serializable]
    public class Articulos : List<Articulo>
    {
    }
}

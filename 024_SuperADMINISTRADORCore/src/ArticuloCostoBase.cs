using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// An article's base cost for a purchase line (Compras/ObtenerCostoBaseSL), as the purchase capture reads it (015
    /// EmitirComprobantesCompras.ObtenerImpuestosyPrecioBase): its key and description, the last purchase's cost, the
    /// current sale price and the taxes the line takes.
    /// </summary>
    [DataContract]
    public class ArticuloCostoBase
    {
        [DataMember]
        public string Clave { get; set; }

        [DataMember]
        public string Descripcion { get; set; }

        [DataMember]
        public decimal CostoUltimaCompra { get; set; }

        [DataMember]
        public decimal PrecioVentaActual { get; set; }

        [DataMember]
        public IList<CompraImpuesto> Impuestos { get; set; }
    }
}

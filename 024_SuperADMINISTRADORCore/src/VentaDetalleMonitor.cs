/*
 * Defines a serializable row of per-article figures built from auto-properties with no logic. It
 * covers ordered quantity, delivered amount, stock, difference, percentage and packaging counts.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class VentaDetalleMonitor
    {
        public VentaDetalleMonitor()
        {
        }

        [DataMember]
        public long ArticuloId { get; set; }

        [DataMember]
        public string ArticuloClave { get; set; }

        [DataMember]
        public string ArticuloNombre { get; set; }

        [DataMember]
        public string UnidadMedidaArticulo { get; set; }

        [DataMember]
        public decimal Cantidad { get; set; }

        [DataMember]
        public decimal Entregado { get; set; }

        [DataMember]
        public decimal Existencia { get; set; }

        [DataMember]
        public decimal ExistenciaTKL { get; set; }

        /// <summary>
        /// Diferencia, DiferenciaEmbalaje and PorcentajeExistencia are stored as given. Nothing
        /// here derives them from Cantidad, Entregado or Existencia, so whoever fills the row must
        /// keep them consistent.
        /// </summary>
        [DataMember]
        public decimal Diferencia { get; set; }

        [DataMember]
        public int DiferenciaEmbalaje { get; set; }

        [DataMember]
        public decimal PorcentajeExistencia { get; set; }

        [DataMember]
        public decimal TKL { get; set; }

        [DataMember]
        public int CantidadEmbalaje { get; set; }

        [DataMember]
        public string Embalaje { get; set; }
    }
}

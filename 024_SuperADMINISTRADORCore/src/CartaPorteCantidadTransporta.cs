/*
 * Holds a quantity line with origin and destination ids. Its back-reference to CartaPorteMercancia
 * is not a DataMember, which keeps the serialized parent-child graph free of cycles.
 */
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CartaPorteCantidadTransporta
    {
        [DataMember()]
        public int Id { get; set; }
        [DataMember()]
        public decimal Cantidad { get; set; }
        [DataMember()]
        public string IDOrigen { get; set; }
        [DataMember()]
        public string IDDestino { get; set; }
        [DataMember()]
        public cp_CveTransporte CvesTransporte { get; set; }
        public CartaPorteMercancia CartaPorteMercancia { get; set; }
    }
}

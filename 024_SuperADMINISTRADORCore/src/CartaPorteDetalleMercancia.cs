/*
 * Holds a weight and piece-count record in which PesoBruto, PesoNeto and PesoTara are independent
 * decimals. Nothing here checks how they relate; for example, 120, 100 and 15 would all be
 * accepted as given.
 */
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CartaPorteDetalleMercancia
    {
        [DataMember()]
        public int Id { get; set; }
        [DataMember()]
        public cp_ClaveUnidadPeso UnidadPeso { get; set; }
        [DataMember()]
        public decimal PesoBruto { get; set; }
        [DataMember()]
        public decimal PesoNeto { get; set; }
        [DataMember()]
        public decimal PesoTara { get; set; }
        [DataMember()]
        public int NumPiezas { get; set; }
    }
}

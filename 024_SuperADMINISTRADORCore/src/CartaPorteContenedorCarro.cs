/*
 * Describes one container on a rail car: its type, empty weight and net cargo weight, with a link
 * back to the car.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CartaPorteContenedorCarro
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public cp_Contenedor TipoContenedor { get; set; }
        [DataMember]
        public decimal PesoContenedorVacio { get; set; }
        [DataMember]
        public decimal PesoNetoMercancia { get; set; }

        /// <summary>
        /// Kept out of the contract, so serializing a car does not loop back to it through its
        /// containers.
        /// </summary>
        public CartaPorteCarro CartaPorteCarro { get; set; }
    }
}

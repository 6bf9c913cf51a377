/*
 * Describes a container listed in CartaPorteTransporteMaritimo.Contenedor. FechaCertificacionCCP
 * is nullable, so an absent date stays null instead of reading DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;



namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CartaPorteContenedor
    {
        [DataMember()]
        public int Id { get; set; }
        [DataMember()]
        public string MatriculaContenedor { get; set; }
        [DataMember()]
        public cp_ContenedorMaritimo TipoContenedor { get; set; }
        [DataMember()]
        public string NumPrecinto { get; set; }
        [DataMember()]
        public string IdCCPRelacionado { get; set; }
        [DataMember()]
        public string PlacaVMCCP { get; set; }
        [DataMember()]
        public DateTime? FechaCertificacionCCP { get; set; }

        /// <summary>
        /// This back-reference is excluded from serialization. The parent already lists its
        /// containers, and serializing both sides would form a cycle that the serializer's default
        /// settings reject.
        /// </summary>
        public CartaPorteTransporteMaritimo CartaPorteTransporteMaritimo { get; set; }
    }
}

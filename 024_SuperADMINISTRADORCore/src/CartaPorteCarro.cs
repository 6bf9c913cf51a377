/*
 * Holds one rail car's data-contract fields and the containers it carries. Contenedores stays null
 * until a caller assigns it, and ToneladasNetasCarro is never checked against the containers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CartaPorteCarro
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public cp_TipoCarro TipoCarro { get; set; }
        [DataMember]
        public string MatriculaCarro { get; set; }
        [DataMember]
        public string GuiaCarro { get; set; }
        [DataMember]
        public decimal ToneladasNetasCarro { get; set; }

        [DataMember]
        public IList<CartaPorteContenedorCarro> Contenedores { get; set; }

        /// <summary>
        /// Not a [DataMember], so this link to the parent is skipped on serialization and is left
        /// unset after deserialization.
        /// </summary>
        public CartaPorteTransporteFerroviario CartaPorteTransporteFerroviario { get; set; }
    }
}

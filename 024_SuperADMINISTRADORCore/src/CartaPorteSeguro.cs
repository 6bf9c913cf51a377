/*
 * Holds an entry listed in CartaPorteAutoTransporte.Seguros, with three pairs of insurer and
 * policy strings and a decimal PrimaSeguro. The pairs are independent, and none of them is
 * required here.
 */
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CartaPorteSeguro
    {
        [DataMember()]
        public int Id { get; set; }
        [DataMember()]
        public string AseguraRespCivil { get; set; }
        [DataMember()]
        public string PolizaRespCivil { get; set; }
        [DataMember()]
        public string AseguraMedAmbiente { get; set; }
        [DataMember()]
        public string PolizaMedAmbiente { get; set; }
        [DataMember()]
        public string AseguraCarga { get; set; }
        [DataMember()]
        public string PolizaCarga { get; set; }
        [DataMember()]
        public decimal PrimaSeguro { get; set; }

        /// <summary>
        /// This property is not a DataMember, so the parent link is dropped in serialization.
        /// </summary>
        public CartaPorteAutoTransporte CartaPorteAutoTransporte { get; set; }

    }
}

/*
 * Holds an entry listed in CartaPorteAutoTransporte.Remolques. Its back-reference to that parent
 * is not a DataMember and arrives null.
 */
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CartaPorteRemolque
    {
        [DataMember()]
        public int Id { get; set; }
        [DataMember()]
        public cp_SubTipoRem SubTipoRem { get; set; }
        [DataMember()]
        public string Placa { get; set; }
        public CartaPorteAutoTransporte CartaPorteAutoTransporte { get; set; }
    }
}

/*
 * Groups a permit, a CartaPorteIdentificacionVehicular and lists of CartaPorteSeguro and
 * CartaPorteRemolque entries for serialization. Both lists have no initializer and start null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CartaPorteAutoTransporte
    {
        [DataMember()]
        public int Id { get; set; }
        [DataMember()]
        public cp_TipoPermiso PermSCT { get; set; }
        [DataMember()]
        public string NumPermisoSCT { get; set; }
        [DataMember()]
        public CartaPorteIdentificacionVehicular IdentificacionVehicular { get; set; }
        [DataMember()]
        public IList<CartaPorteSeguro> Seguros { get; set; }
        [DataMember()]
        public IList<CartaPorteRemolque> Remolques { get; set; }
    }
}

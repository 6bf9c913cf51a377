/*
 * Bundles three lists for the caja chica screens, covering detail types, detail subtypes and
 * vehicles, into one serialized object. All three lists start empty, never null, on a constructed
 * instance.
 */
using System.Collections.Generic; 




using System.Runtime.Serialization; 

 

namespace SuperADMINISTRADOR.Core 

{ 
    [DataContract] 

    public class CombosCajaChica 

    { 

        /// <summary>
        /// Deserialization skips this constructor, so a list missing from the payload comes back
        /// null instead of empty.
        /// </summary>
        public CombosCajaChica() 

        { 

            TipoCajaChicaDetalle = new List<TipoCajaChicaDetalle>(); 

            TipoCajaChicaDetalleSubTipo = new List<TipoCajaChicaDetalleSubTipo>(); 

            Vehiculo = new List<Vehiculo>(); 

        } 

 

        [DataMember] 

        public List<TipoCajaChicaDetalle> TipoCajaChicaDetalle { get; set; } 

 

        [DataMember] 

        public List<TipoCajaChicaDetalleSubTipo> TipoCajaChicaDetalleSubTipo { get; set; } 

 

        [DataMember] 

        public List<Vehiculo> Vehiculo { get; set; } 

    } 

} 

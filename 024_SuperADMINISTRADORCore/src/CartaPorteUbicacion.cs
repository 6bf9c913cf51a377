/*
 * Holds one location of a transport document: role flags, identifiers, sender or recipient data,
 * station, time, distance and address, all as serialized members except the link back to the
 * parent complement.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CartaPorteUbicacion
    {
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// The four flags are independent of each other; nothing here stops a location from being
        /// marked as both origin and destination.
        /// </summary>
        [DataMember]
        public Boolean EsOrigen { get; set; }
        [DataMember]
        public Boolean EsDestino { get; set; }
        [DataMember]
        public Boolean EsAltura { get; set; }
        [DataMember]
        public Boolean EsCabotaje { get; set; }
        
        [DataMember]
        public String TipoUbicacion { get; set; }
        [DataMember]
        public String IDUbicacion { get; set; }
        [DataMember]
        public String RFCRemitenteDestinatario { get; set; }
        [DataMember]
        public String NombreRemitenteDestinatario { get; set; }
        [DataMember]
        public String NumRegIdTrib { get; set; }
        [DataMember]
        public c_Pais ResidenciaFiscal { get; set; }
        [DataMember]
        public cp_Estacion NumEstacion { get; set; }
        [DataMember]
        public String NombreEstacion { get; set; }
        [DataMember]
        public String NavegacionTrafico { get; set; }
        /// <summary>
        /// Not nullable, so an unset time stays DateTime.MinValue and is serialized with that
        /// value.
        /// </summary>
        [DataMember]
        public DateTime FechaHoraSalidaLlegada { get; set; }
        [DataMember]
        public cp_TipoEstacion TipoEstacion { get; set; }
        [DataMember]
        public Decimal DistanciaRecorrida { get; set; }
        [DataMember]
        public CartaPorteUbicacionDomicilio Domicilio { get; set; }

        /// <summary>
        /// Without [DataMember] this reference is not serialized, so it is null after
        /// deserialization until a caller sets it again.
        /// </summary>
        public ComplementoCartaPorte CartaPorte { get; set; }
    }
}
